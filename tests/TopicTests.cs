/*
 * Checks the topic analyzers. DetectTopic offers a template of the document's direction in AotForm
 * and sets it on OK. LoadAot sets a template by itself when AutoTpl is on and a word of the text
 * matches.
 */
using System.Windows.Forms;
using Xunit;

namespace SmartoolX.BaseAddin.Tests
{
	/// <summary>
	/// The topic analyzer picks a template of the document's direction.
	/// </summary>
	public class TopicTests
	{
		[Fact]
		public void DetectTopic_OffersTheAnalyzersTemplate_AndOkSetsIt()
		{
			TestWorker worker = Host.NewWorker(Host.EnDe, "Click the mouse and save the file");
			Host.UI.Calls.Clear();
			string offered = null;
			// The second delegate answers the form: it reads the offered template from lbTpls,
			// then accepts.
			Host.Boxes(() => Host.Addin.TheRibbon.OnAction(new Control("Promt.DocTopic.DetectTopic", worker.Context)),
				f => { offered = ((AotForm)f).lbTpls.Text; return DialogResult.OK; });
			Assert.Equal("Computers", offered);
			Assert.Equal("Computers", worker.ActiveTplName);
			// The only UI call that setting the template causes is the one for Promt.Tpls.
			Assert.Equal(new[] { "Promt.Tpls" }, Host.UI.Calls);
		}

		[Fact]
		public void DetectTopic_Cancelled_OrOnTooShortAText_ChangesNothing()
		{
			TestWorker worker = Host.NewWorker(Host.EnDe, "Click the mouse");
			// Cancelling the form leaves the default General template in place.
			Host.Boxes(() => worker.DetectTopic(), f => DialogResult.Cancel);
			Assert.Equal("General", worker.ActiveTplName);
			worker.Text = "x";
			Assert.Equal(new[] { "SmartoolX|" + Properties.Resources.MsgNoTextAot }, Host.Boxes(() => worker.DetectTopic()));
			Assert.Equal("General", worker.ActiveTplName);
		}

		[Fact]
		public void LoadAot_SetsTheTemplate_OnlyWhenAutoTplAndAWordMatches()
		{
			TestWorker worker = Host.NewWorker(Host.DeEn);
			Host.Addin.AutoTpl = false;
			// With AutoTpl off, LoadAot does nothing, even for a text that matches once AutoTpl is
			// on.
			Assert.False(worker.LoadAot("Der Vertrag und der Preis"));
			Host.Addin.AutoTpl = true;
			// A text with no matching word returns false and keeps General.
			Assert.False(worker.LoadAot("Das Haus"));
			Assert.Equal("General", worker.ActiveTplName);
			Assert.True(worker.LoadAot("Der Vertrag und der Preis"));
			Assert.Equal("Business", worker.ActiveTplName);
		}

		[Fact]
		public void Analyzers_AreAvailableByType()
		{
			Assert.True(Host.Addin.IsSemiAotAvailable);
			Assert.True(Host.Addin.IsAutoAotAvailable);
			// Availability depends on the analyzer type: the smart-folder analyzer isn't available
			// here, while the other two are.
			Assert.False(Host.Addin.IsSFAotAvailable);
		}
	}
}
