// Stand-ins for the engine's other servers: the translation manager (TRANSMANLib), the logon
// (PRMPROXYLib), the about and error boxes (Interop.ABOUTLib), the topic analyzer
// (Interop.PROMTAOTLib) and the smart folders (Interop.SMARTFLDLib). Plain stand-ins: they work on
// the data of data/engine.txt and data/smartfolders.txt; their dialogs are plain message boxes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using FenteTia;
using PRMPROXYLib;

namespace TRANSMANLib
{
	public enum tagIFSTATE
	{
		if_none = 0,
		if_in_progress = 1,
		if_finished = 2,
		if_error = 3
	}

	public interface Manager
	{
		void set_Property(int Id, object Value);
		void Translate(int FormatIn, int FormatOut, string FileIn, string FileOut, bool Sync, IPromtCtlDirection Direction, object RangesIn, object RangesOut);
		tagIFSTATE State { get; }
	}

	/// <summary>
	/// Translates a file's text outside its markup: RTF (20) control words, symbols and braces,
	/// HTML (21) and XML (24) tags stay as they are.
	/// </summary>
	public class ManagerClass : Manager
	{
		static readonly Regex RtfMarkup = new Regex(@"\\[a-zA-Z]+-?\d* ?|\\'[0-9a-fA-F]{2}|\\[^a-zA-Z]|[{}\r\n]");
		static readonly Regex TagMarkup = new Regex(@"<[^>]*>");
		Dictionary<int, object> properties = new Dictionary<int, object>();
		volatile tagIFSTATE state = tagIFSTATE.if_none;

		public void set_Property(int Id, object Value)
		{
			properties[Id] = Value;
		}

		public tagIFSTATE State { get { return state; } }

		/// <summary>
		/// Synchronous, it returns when FileOut is written and throws what fails; else it is in
		/// progress as soon as it returns, and ends finished or in the error state.
		/// </summary>
		public void Translate(int FormatIn, int FormatOut, string FileIn, string FileOut, bool Sync, IPromtCtlDirection Direction, object RangesIn, object RangesOut)
		{
			state = tagIFSTATE.if_in_progress;
			if (Sync)
			{
				Run(FormatIn, FileIn, FileOut, Direction);
				return;
			}
			new Thread(() =>
			{
				try
				{
					Run(FormatIn, FileIn, FileOut, Direction);
				}
				catch
				{
					// Run has set the error state.
				}
			}).Start();
		}

		void Run(int format, string fileIn, string fileOut, IPromtCtlDirection direction)
		{
			try
			{
				Regex markup = (20 == format) ? RtfMarkup : TagMarkup;
				string input = File.ReadAllText(fileIn);
				StringBuilder output = new StringBuilder();
				int last = 0;
				foreach (Match m in markup.Matches(input))
				{
					output.Append(TranslateText(input.Substring(last, m.Index - last), direction));
					output.Append(m.Value);
					last = m.Index + m.Length;
				}
				output.Append(TranslateText(input.Substring(last), direction));
				File.WriteAllText(fileOut, output.ToString(), new UTF8Encoding(false));
				state = tagIFSTATE.if_finished;
			}
			catch
			{
				state = tagIFSTATE.if_error;
				throw;
			}
		}

		static string TranslateText(string text, IPromtCtlDirection direction)
		{
			if (0 == text.Trim().Length)
				return text;
			PRMRANGELib.PromtRangesClass source = new PRMRANGELib.PromtRangesClass();
			PRMRANGELib.PromtRangesClass target = new PRMRANGELib.PromtRangesClass();
			source.Text = text;
			((IPromtCtlDirection2)direction).Translate2(source, target, Type.Missing);
			return target.Text;
		}
	}
}

namespace PRMPROXYLib
{
	public interface IPromt8Logon
	{
		int Level { get; set; }
		int Initialize2(int hWnd, string Client, object Server, object Reserved1, object Reserved2);
		bool IsLocal();
		object GetPromtCtlDocument();
		object GetPromtCtlDirections2(ref int hr);
	}

	public interface IPromt5LogonEx2
	{
		object Logon { get; }
	}

	public interface Promt5LogonEx : IPromt5LogonEx2
	{
	}

	/// <summary>
	/// The logon of the engine's exe server: it hands out a logon of its own.
	/// </summary>
	public class Promt5LogonExClass : Promt5LogonEx
	{
		Promt5LogonClass logon = new Promt5LogonClass();
		public object Logon { get { return logon; } }
	}

	/// <summary>
	/// Local without a server. With one it is in network mode, which only this machine serves:
	/// any other server is refused with 0.
	/// </summary>
	public class Promt5LogonClass : IPromt8Logon
	{
		bool network;
		string client;

		public int Level { get; set; }

		public int Initialize2(int hWnd, string Client, object Server, object Reserved1, object Reserved2)
		{
			string server = Server as string;
			client = Client;
			network = !string.IsNullOrEmpty(server);
			if (network && "localhost" != server.ToLowerInvariant()
				&& !string.Equals(server, Environment.MachineName, StringComparison.OrdinalIgnoreCase)
				&& !string.Equals(server, Dns.GetHostName(), StringComparison.OrdinalIgnoreCase))
				return 0;
			return 1;
		}

		public bool IsLocal()
		{
			return !network;
		}

		public object GetPromtCtlDocument()
		{
			PromtCtlDocumentClass doc = new PromtCtlDocumentClass();
			doc.Initialize(client, 0, Type.Missing);
			return doc;
		}

		public object GetPromtCtlDirections2(ref int hr)
		{
			PromtCtlDirectionsClass dirs = new PromtCtlDirectionsClass();
			hr = dirs.Initialize2(client, Type.Missing);
			return dirs;
		}
	}
}

namespace Interop.ABOUTLib
{
	public interface IPromtAbout3
	{
		void InitErrorNet(int hr, string Title);
	}

	public interface IPromtAbout7
	{
		void SetMsgBoxOwner(int Type, int hWnd);
		bool TrialModalDlg2(int hr, string Title);
		void ErrorMsgBox(int hr, string Title, object Reserved);
		void InitErrorNet(int hr, string Title);
	}

	public class PromtAboutClass : IPromtAbout3, IPromtAbout7
	{
		public void SetMsgBoxOwner(int Type, int hWnd)
		{
		}

		/// <summary>
		/// The trial dialog handles no error here.
		/// </summary>
		public bool TrialModalDlg2(int hr, string Title)
		{
			return false;
		}

		public void ErrorMsgBox(int hr, string Title, object Reserved)
		{
			MessageBox.Show("Error 0x" + hr.ToString("X8"), Title);
		}

		public void InitErrorNet(int hr, string Title)
		{
			MessageBox.Show("Network error 0x" + hr.ToString("X8"), Title);
		}
	}
}

namespace Interop.PROMTAOTLib
{
	public enum tagTEMPLANALYZERTYPE
	{
		TEMPLANALYZER_NONE = 0,
		TEMPLANALYZER_SEMIAUTOMATIC = 1,
		TEMPLANALYZER_AUTOMATIC = 2,
		TEMPLANALYZER_SFREGRULES = 3
	}

	public interface IPromt5TemplateAnalyzer
	{
		void Initialize(string Client, int DirID);
		void Initialize2(string Client, IPromt8Logon Logon, int DirID);
		void Analyze(string Text, object Reserved);
		string Template { get; }
	}

	public interface IPromt5TemplateAnalyzerProvider
	{
		int IsAnalyzerAvailable(tagTEMPLANALYZERTYPE Type);
		IPromt5TemplateAnalyzer GetAnalyzer(tagTEMPLANALYZERTYPE Type);
	}

	/// <summary>
	/// Serves the semi-automatic and the automatic analyzer.
	/// </summary>
	public class Promt5TemplateAnalyzerProviderClass : IPromt5TemplateAnalyzerProvider
	{
		public int IsAnalyzerAvailable(tagTEMPLANALYZERTYPE Type)
		{
			return (tagTEMPLANALYZERTYPE.TEMPLANALYZER_SEMIAUTOMATIC == Type || tagTEMPLANALYZERTYPE.TEMPLANALYZER_AUTOMATIC == Type) ? 1 : 0;
		}

		public IPromt5TemplateAnalyzer GetAnalyzer(tagTEMPLANALYZERTYPE Type)
		{
			return new TemplateAnalyzer();
		}
	}

	/// <summary>
	/// Picks the template of the direction whose glossary holds most words of the text; none
	/// when no word is held.
	/// </summary>
	internal class TemplateAnalyzer : IPromt5TemplateAnalyzer
	{
		int dirId;

		public void Initialize(string Client, int DirID)
		{
			dirId = DirID;
		}

		public void Initialize2(string Client, IPromt8Logon Logon, int DirID)
		{
			dirId = DirID;
		}

		public string Template { get; private set; }

		public void Analyze(string Text, object Reserved)
		{
			DirectionData dir = EngineData.Load().Find(d => d.Id == dirId);
			int best = 0;
			Template = "";
			foreach (TemplateData tpl in dir.Templates)
			{
				int count = 0;
				foreach (Match m in EngineData.Word.Matches(Text))
					if (tpl.Glossary.ContainsKey(m.Value.ToLowerInvariant()))
						count++;
				if (count > best)
				{
					best = count;
					Template = tpl.Name;
				}
			}
		}
	}
}

namespace Interop.SMARTFLDLib
{
	public interface IPromtSmartFolder
	{
		int DirID { get; }
		string Template { get; }
	}

	public interface IPromtSmartFolders
	{
		IPromtSmartFolder FolderFromPath(string Path);
	}

	public interface PromtSmartFolders
	{
		void DlgEditFolders();
		void DlgEditFolders2(IPromt8Logon Logon);
	}

	/// <summary>
	/// The folders of data/smartfolders.txt: a path, a direction and a template each.
	/// </summary>
	public class PromtSmartFoldersClass : PromtSmartFolders, IPromtSmartFolders
	{
		class Folder : IPromtSmartFolder
		{
			public string Path;
			public int DirID { get; set; }
			public string Template { get; set; }
		}

		List<Folder> Load()
		{
			List<Folder> folders = new List<Folder>();
			foreach (string line in File.ReadAllLines(EngineData.DataFile("smartfolders.txt")))
			{
				string[] f = line.Split('\t');
				if (3 == f.Length)
					folders.Add(new Folder { Path = System.IO.Path.GetFullPath(f[0]), DirID = int.Parse(f[1]), Template = f[2] });
			}
			return folders;
		}

		/// <summary>
		/// The innermost folder that holds the file, else null.
		/// </summary>
		public IPromtSmartFolder FolderFromPath(string Path)
		{
			string dir = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path));
			Folder found = null;
			foreach (Folder folder in Load())
				if ((dir == folder.Path || dir.StartsWith(folder.Path + System.IO.Path.DirectorySeparatorChar))
					&& (null == found || folder.Path.Length > found.Path.Length))
					found = folder;
			return found;
		}

		public void DlgEditFolders()
		{
			EngineData.Dialog("Smart folders", Load().Count.ToString(), MessageBoxButtons.OK);
		}

		public void DlgEditFolders2(IPromt8Logon Logon)
		{
			EngineData.Dialog("Smart folders", Load().Count + ", network logon " + !Logon.IsLocal(), MessageBoxButtons.OK);
		}
	}
}
