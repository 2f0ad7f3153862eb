/*
 * Checks that TranslateText translates paragraph by paragraph and keeps the separators.
 * TranslateTxts translates a list in place and returns false when stopped from its
 * TranslateItemsForm.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SmartoolX.BaseAddin.Tests
{
	/// <summary>
	/// Texts are translated paragraph by paragraph.
	/// </summary>
	public class TranslateTextTests
	{
		[Fact]
		public void TranslateText_KeepsSeparatorsAndEmptyParagraphs()
		{
			TestWorker worker = Host.NewWorker(Host.DeEn);
			Assert.Equal("The House\r\n\r\nThe Garden is small", worker.TranslateText("Das Haus\r\n\r\nDer Garten ist klein"));
			// "\n" separators stay "\n", and the trailing separator yields an empty last paragraph
			// that stays empty.
			Assert.Equal("The House\nthe Garden\n", worker.TranslateText("Das Haus\nder Garten\n"));
		}

		[Fact]
		public void TranslateTxts_TranslatesEveryItem()
		{
			List<string> list = new List<string> { "Das Haus", "", "Der Garten" };
			Assert.True(Host.NewWorker(Host.DeEn).TranslateTxts(list));
			Assert.Equal(new[] { "The House", "", "The Garden" }, list);
		}

		[Fact]
		public void TranslateTxts_Stopped_EndsTheLoop()
		{
			// 5000 items keep the loop running long enough for the timer to stop it.
			List<string> list = Enumerable.Repeat("Das Haus", 5000).ToList();
			Timer timer = new Timer();
			timer.Interval = 1;
			timer.Tick += delegate
			{
				// Each tick clicks the first button of every open TranslateItemsForm, which is how
				// the test stops the loop.
				foreach (Form f in Application.OpenForms.OfType<TranslateItemsForm>())
					f.Controls.OfType<Button>().First().PerformClick();
			};
			timer.Start();
			bool done = Host.NewWorker(Host.DeEn).TranslateTxts(list);
			timer.Dispose();
			Assert.False(done);
			// Items reached before the stop are translated in place, and the rest keep their
			// original text.
			Assert.Equal("The House", list.First());
			Assert.Equal("Das Haus", list.Last());
		}
	}
}
