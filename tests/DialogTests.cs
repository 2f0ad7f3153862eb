/*
 * Opens each engine dialog through Ribbon.OnAction on a worker's window and compares the boxes
 * shown, each recorded as caption|text.
 */
using System.Windows.Forms;
using FenteTia;
using Xunit;

namespace SmartoolX.BaseAddin.Tests
{
	/// <summary>
	/// The engine's dialogs open from the ribbon with their input.
	/// </summary>
	public class DialogTests
	{
		static string[] Action(TestWorker worker, string id, DialogResult answer = DialogResult.OK)
		{
			// Every box is answered with answer; the control carries the worker's Context, which
			// ties the action to that worker.
			return Host.Boxes(() => Host.Addin.TheRibbon.OnAction(new Control(id, worker.Context)), f => answer).ToArray();
		}

		[Fact]
		public void EditDocTopic_OpensOnTheRememberedTab()
		{
			TestWorker worker = Host.NewWorker(Host.DeEn);
			Properties.Settings.Default.DocTopicActivePart = 2;
			Host.UI.Calls.Clear();
			// The engine's dialog shows "name: input" under the caption name, so the active
			// direction's name and tab 2 make up the text.
			Assert.Equal(new[] { "Edit topic|Edit topic: German-English, tab 2" }, Action(worker, "Promt.DocTopic.EditDocTopic"));
			Assert.Equal(2, Properties.Settings.Default.DocTopicActivePart);
			Assert.Equal(new[] { "Promt.Tpls" }, Host.UI.Calls);
		}

		[Fact]
		public void UnkWords_ListsTheUnknownWords_UntilCleared()
		{
			TestWorker worker = Host.NewWorker(Host.DeEn);
			// Zebra has no glossary entry, so it keeps its form and joins the unknown words.
			Assert.Equal("The Zebra is small", worker.TranslateText("Das Zebra ist klein"));
			Assert.Equal(new[] { "Unknown words|Unknown words: Zebra" }, Action(worker, "Promt.DocTopic.UnkWords"));
			worker.ClearUnkWords();
			// Once the list is cleared, it joins to nothing and the text ends after the colon.
			Assert.Equal(new[] { "Unknown words|Unknown words: " }, Action(worker, "Promt.DocTopic.UnkWords"));
		}

		[Fact]
		public void AddWwt_ReservesTheRawWord_WhenConfirmed()
		{
			TestWorker worker = Host.NewWorker(Host.DeEn);
			worker.Word = "Haus";
			Assert.Equal(new[] { "Add word|Add word: Haus" }, Action(worker, "Promt.Reserve.AddWwt", DialogResult.Cancel));
			Assert.Equal("The House", worker.TranslateText("Das Haus"));
			Action(worker, "Promt.Reserve.AddWwt");
			// Once confirmed, Haus is reserved and passes through untranslated, and the template
			// counts one change.
			Assert.Equal("The Haus", worker.TranslateText("Das Haus"));
			Assert.Equal(1, ((IPromtCtlDirection7)worker.ActiveDirection).TemplateChanges);
			Host.Boxes(worker.Close, f => DialogResult.No);
		}

		[Fact]
		public void Entry_OpensWithTheWordAndTheUserSkill()
		{
			TestWorker worker = Host.NewWorker(Host.DeEn);
			worker.Word = "Vertrag";
			// The user skill set on the add-in reaches the direction and shows in the entry dialog
			// as skill 3.
			Host.Addin.UserSkill = 3;
			Assert.Equal(new[] { "Dictionary entry|Dictionary entry: Vertrag, skill 3" }, Action(worker, "Promt.DocTopic.Entry"));
		}
	}
}
