/*
 * Drives the ribbon's direction and template drop-downs for a worker. It checks the worker's
 * active direction and template, the selected indexes, the controls recorded in Host.UI.Calls, and
 * the PromtDataSet tables.
 */
using System.Linq;
using Xunit;

namespace SmartoolX.BaseAddin.Tests
{
	/// <summary>
	/// Directions and templates from the engine, chosen through the ribbon's drop-downs.
	/// </summary>
	public class DirectionTests
	{
		static readonly Ribbon ribbon = Host.Addin.TheRibbon;

		static string[] Labels(Control control)
		{
			// Reads the label of every item the control lists, from index 0 up to the count the
			// ribbon reports.
			return Enumerable.Range(0, ribbon.GetItemCount(control)).Select(i => ribbon.GetItemLabel(control, i)).ToArray();
		}

		[Fact]
		public void ChoosingADirectionAndATemplate_SetsThemOnTheDocument()
		{
			TestWorker worker = Host.NewWorker();
			Control dirs = new Control("Promt.Dirs", worker.Context), tpls = new Control("Promt.Tpls", worker.Context);
			// Directions are listed in the order the engine data gives them, so index 1 is
			// German-English, whose id is Host.DeEn.
			Assert.Equal(new[] { "English-German", "German-English" }, Labels(dirs));
			Host.UI.Calls.Clear();

			ribbon.OnSelect(dirs, ribbon.GetItemID(dirs, 1), 1);
			Assert.Equal(Host.DeEn, worker.ActiveDirId);
			Assert.Equal(1, ribbon.GetSelectedItemIndex(dirs));
			Assert.Equal(new[] { "General", "Business" }, Labels(tpls));
			ribbon.OnSelect(tpls, ribbon.GetItemID(tpls, 1), 1);
			Assert.Equal("Business", worker.ActiveTplName);
			Assert.Equal(1, ribbon.GetSelectedItemIndex(tpls));
			// Choosing the direction records Promt.Dirs and Promt.Tpls, and choosing the template
			// records Promt.Tpls again.
			Assert.Equal(new[] { "Promt.Dirs", "Promt.Tpls", "Promt.Tpls" }, Host.UI.Calls);
		}

		[Fact]
		public void AnUnchangedChoice_IsSkipped()
		{
			TestWorker worker = Host.NewWorker(Host.DeEn);
			Control dirs = new Control("Promt.Dirs", worker.Context), tpls = new Control("Promt.Tpls", worker.Context);
			Host.UI.Calls.Clear();
			ribbon.OnSelect(dirs, ribbon.GetItemID(dirs, 1), 1);
			int tpl = ribbon.GetSelectedItemIndex(tpls);
			ribbon.OnSelect(tpls, ribbon.GetItemID(tpls, tpl), tpl);
			// Reselecting the active direction and template records no control.
			Assert.Empty(Host.UI.Calls);
		}

		[Fact]
		public void WithNoActiveTemplate_TheFirstIsTaken()
		{
			TestWorker worker = Host.NewWorker(Host.DeEn);
			// An empty template id makes the worker take the first template and set it on the
			// direction as well.
			worker.ActiveTplId = "";
			Assert.Equal("General", worker.ActiveTplName);
			Assert.Equal("General", worker.ActiveDirection.ActiveTemplate);
		}

		[Fact]
		public void PromtDataSet_HoldsEveryDirectionWithItsTemplates()
		{
			PromtDataSet data = Host.NewWorker().PromtDataSet;
			Assert.Equal(new object[] { Host.EnDe, Host.DeEn }, data.Directions.Rows.Cast<System.Data.DataRow>().Select(r => r["id"]));
			// Each row's dirId and name are joined, for example Host.EnDe followed by General, so
			// the order counts across directions too.
			Assert.Equal(new[] { Host.EnDe + "General", Host.EnDe + "Computers", Host.DeEn + "General", Host.DeEn + "Business" },
				data.Templates.Rows.Cast<System.Data.DataRow>().Select(r => r["dirId"] + (string)r["name"]));
		}
	}
}
