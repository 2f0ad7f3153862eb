/*
 * Checks that the Speak action says the selected text in the source language of the worker's
 * direction. It uses the TTS, or the agent when UseAgent is set. A text that is too short, or a
 * failure, shows a message instead.
 */
using Xunit;

namespace SmartoolX.BaseAddin.Tests
{
	/// <summary>
	/// The selection is spoken in the source language of the document's direction.
	/// </summary>
	public class SpeakTests
	{
		[Fact]
		public void Speak_SaysTheSelection_ByTheTtsOrTheAgent()
		{
			TestWorker worker = Host.NewWorker(Host.DeEn, "Guten Tag");
			Control speak = new Control("Promt.Misc.Speak", worker.Context);
			Host.Addin.UseAgent = false;
			// The captured output names the engine and the language id, followed by the spoken
			// text.
			Assert.Equal("TTS 1031: Guten Tag", Host.Out(() => Host.Addin.TheRibbon.OnAction(speak)).Trim());
			Host.Addin.UseAgent = true;
			Assert.Equal("Agent 1031: Guten Tag", Host.Out(() => Host.Addin.TheRibbon.OnAction(speak)).Trim());
			Host.Addin.UseAgent = false;
			Assert.True(worker.GetEnabled(speak));
		}

		[Fact]
		public void Speak_TooShortAText_OrAFailure_ShowsWhy()
		{
			TestWorker worker = Host.NewWorker(Host.DeEn, "x");
			// A one-character selection is refused with MsgNoTextSpeak.
			Assert.Equal(new[] { "SmartoolX|" + Properties.Resources.MsgNoTextSpeak }, Host.Boxes(worker.OnSpeak));
			worker.Text = "Guten Tag";
			// After Close, even a long enough text can't be spoken, and MsgNoSpeak is shown.
			worker.Close();
			Assert.Equal(new[] { "SmartoolX|" + Properties.Resources.MsgNoSpeak }, Host.Boxes(worker.OnSpeak));
		}
	}
}
