// Stand-ins for the speech devices: the text-to-speech engine (Interop.PROMTTTS) and the agent
// (Interop.PRMAGENTCTLLib), which write what they would say (language id and text) to standard
// output, and the engine's version constants (Interop.PROMTVER).
using System;
using System.Collections.Generic;

namespace Interop.PROMTVER
{
	public static class Rs
	{
		/// <summary>
		/// The registry key of the speech settings.
		/// </summary>
		public const string PRMT9TTS = "SOFTWARE\\PROject MT\\PRMT9\\TTS";
	}
}

namespace Interop.PROMTTTS
{
	public interface IPromt5TextToSpeech
	{
		void Stop();
		void Speak(short LangID, string Text, object Reserved1, object Reserved2);
	}

	public class TextToSpeech : IPromt5TextToSpeech
	{
		public void Initialize(string Client, uint Hive, string Key)
		{
		}

		public void Stop()
		{
		}

		public void Speak(short LangID, string Text, object Reserved1, object Reserved2)
		{
			Console.WriteLine("TTS " + LangID + ": " + Text);
		}
	}
}

namespace Interop.PRMAGENTCTLLib
{
	public enum PrmtAgentID
	{
		ProKey = 1
	}

	public interface IPrmAgent
	{
		int IsSpeaking { get; }
		void Stop(object Reserved);
		void LoadSpeechParams(int LangID);
		void Show(int X, int Y);
		void Speak(int LangID, string Text, int Flags, object Reserved);
		void Hide(int X, int Y);
	}

	public interface PrmAgents
	{
		void Initialize(uint Hive, string Key);
		void Add(PrmtAgentID ID, ref short AgentID);
		object get_Agent(PrmtAgentID ID);
	}

	public class PrmAgentsClass : PrmAgents
	{
		Dictionary<PrmtAgentID, PrmAgent> agents = new Dictionary<PrmtAgentID, PrmAgent>();

		public void Initialize(uint Hive, string Key)
		{
		}

		public void Add(PrmtAgentID ID, ref short AgentID)
		{
			agents[ID] = new PrmAgent();
			AgentID = (short)agents.Count;
		}

		public object get_Agent(PrmtAgentID ID)
		{
			return agents[ID];
		}

		class PrmAgent : IPrmAgent
		{
			public int IsSpeaking { get { return 0; } }
			public void Stop(object Reserved) { }
			public void LoadSpeechParams(int LangID) { }
			public void Show(int X, int Y) { }
			public void Hide(int X, int Y) { }

			public void Speak(int LangID, string Text, int Flags, object Reserved)
			{
				Console.WriteLine("Agent " + LangID + ": " + Text);
			}
		}
	}
}
