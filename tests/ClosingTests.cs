/*
 * Closes workers that carry an unsaved template change under each SaveDocTopic setting, then
 * removes or shuts down workers to check that their windows and temp files go.
 */
using System.IO;
using System.Windows.Forms;
using FenteTia;
using Xunit;

namespace SmartoolX.BaseAddin.Tests
{
	/// <summary>
	/// Closing saves a changed topic as SaveDocTopic says, and cleans up.
	/// </summary>
	public class ClosingTests
	{
		/// <summary>
		/// Closes a worker whose template has a change; what the boxes showed, and the changes
		/// left.
		/// </summary>
		static int CloseChanged(int saveDocTopic, DialogResult answer, int boxes)
		{
			TestWorker worker = Host.NewWorker(Host.DeEn);
			worker.Word = "Haus";
			// The Add word box must be confirmed, since the direction counts a change only on OK;
			// this leaves TemplateChanges at 1 before Close.
			Host.Boxes(worker.OnAddWwt);
			IPromtCtlDirection7 dir = (IPromtCtlDirection7)worker.ActiveDirection;
			Host.Addin.SaveDocTopic = saveDocTopic;
			// Boxes titled Save template are confirmed; every other box, such as the save
			// question, gets answer.
			Assert.Equal(boxes, Host.Boxes(worker.Close, f => ("Save template" == f.Text) ? DialogResult.OK : answer).Count);
			return dir.TemplateChanges;
		}

		[Fact]
		public void AChangedTopic_IsSavedOnClose_AsSaveDocTopicSays()
		{
			// SaveDocTopic 0 keeps the change and shows no box. With 1 the add-in asks: No keeps
			// the change, while Yes adds the save box and clears it. With 2 it saves and shows no
			// box.
			Assert.Equal(1, CloseChanged(0, DialogResult.Yes, 0));
			Assert.Equal(1, CloseChanged(1, DialogResult.No, 1));
			Assert.Equal(0, CloseChanged(1, DialogResult.Yes, 2));
			Assert.Equal(0, CloseChanged(2, DialogResult.Yes, 0));
		}

		[Fact]
		public void RemoveWorker_ClosesItAndDeletesItsTempFiles()
		{
			TestWorker worker = Host.NewWorker(Host.DeEn);
			worker.TranslateHtml("<p>Das Haus</p>");
			string file = worker.HtmlTrd;
			object window = worker.Context;
			Assert.True(File.Exists(file));
			Host.Addin.RemoveWorker(window);
			Assert.False(File.Exists(file));
			Assert.Null(worker.Context);
			Assert.False(Host.Addin.Workers.Contains(window));
		}

		[Fact]
		public void Shutdown_ClosesEveryWorker()
		{
			TestWorker worker = Host.NewWorker(Host.DeEn);
			Host.Addin.Shutdown();
			Assert.Null(worker.Context);
			Assert.False(Host.Addin.IsStarted);
			// Restarts so that tests after this one find a started add-in.
			Host.Start();
		}
	}
}
