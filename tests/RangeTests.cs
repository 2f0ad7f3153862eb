/*
 * Checks the rows ShowRangeProps puts in a two-column list view for one range of a translation.
 * The Fragment group holds the source, the translation and the kind, and the Dictionary, Variants,
 * More or Translation memory groups appear when they apply. Each case translates a text with the
 * worker's active direction and picks a range of the target by index.
 */
using System.Linq;
using System.Windows.Forms;
using FenteTia;
using PRMRANGELib;
using Xunit;

namespace SmartoolX.BaseAddin.Tests
{
	/// <summary>
	/// The list view shows what kind of translation a range of the target is.
	/// </summary>
	public class RangeTests
	{
		/// <summary>
		/// The rows ShowRangeProps lists for range n of the translation of text, as
		/// group|name|value.
		/// </summary>
		static string[] Rows(TestWorker worker, string text, int n)
		{
			PromtRangesClass source = new PromtRangesClass(), target = new PromtRangesClass();
			source.Text = text;
			((IPromtCtlDirection2)worker.ActiveDirection).Translate2(source, target, null);
			ListView view = new ListView();
			// Two columns are needed because each row's value is read from its second subitem.
			view.Columns.Add("");
			view.Columns.Add("");
			// A negative n passes a null range, which lists no rows at all, as the case of "a"
			// shows.
			worker.ShowRangeProps(view, text, target.Text, (n < 0) ? null : target.get_Range(n));
			return view.Items.Cast<ListViewItem>().Select(i => i.Group.Header + "|" + i.Text + "|" + i.SubItems[1].Text).ToArray();
		}

		[Fact]
		public void UnknownAndDictionaryWords_ShowTheirKindAndDictionary()
		{
			TestWorker worker = Host.NewWorker(Host.EnDe);
			worker.ActiveTplId = "Computers";
			Assert.Equal(new[] { "Fragment|Source|zebra", "Fragment|Translation|zebra", "Fragment|Type|Unknown word" }, Rows(worker, "a zebra", 1));
			Assert.Equal(new[] { "Fragment|Source|file", "Fragment|Translation|Datei", "Dictionary|Name|Computers", "Dictionary|Type|Specialized", "Fragment|Type|From a dictionary" }, Rows(worker, "a file", 1));
			// Even with the Computers template active, "house" comes from the general
			// English-German dictionary; Skip(2) drops the source and translation rows.
			Assert.Equal(new[] { "Dictionary|Name|English-German", "Dictionary|Type|General" }, Rows(worker, "a house", 1).Skip(2).Take(2));
			Assert.Empty(Rows(worker, "a", -1));
		}

		[Fact]
		public void NumbersSynthesisAndVariants_ShowTheirKind()
		{
			TestWorker worker = Host.NewWorker(Host.EnDe);
			Assert.Equal("Fragment|Type|Number", Rows(worker, "42", 0).Last());
			Assert.Equal(new[] { "Fragment|Source|house-garden", "Fragment|Translation|Haus-Garten", "Fragment|Type|Synthesis" }, Rows(worker, "a house-garden", 1));
			Assert.Equal(new[] { "Fragment|Type|From a dictionary", "Variants|der|English-German", "Variants|die|English-German", "Variants|das|English-German" },
				Rows(worker, "The house", 0).Skip(2));
		}

		[Fact]
		public void ReservedWordsAndMemoryMatches_ShowTheirSource()
		{
			TestWorker worker = Host.NewWorker(Host.EnDe);
			worker.Word = "Smith";
			// Adding "Smith" as a reserved word shows a message box, which Boxes answers;
			// afterwards the translation marks that word as reserved.
			Host.Boxes(worker.OnAddWwt);
			Assert.Equal(new[] { "Fragment|Type|Reserved word", "More|Semantics|Name" }, Rows(worker, "a Smith", 1).Skip(2));
			Assert.Equal(new[] { "Fragment|Translation|Guten Morgen", "Fragment|Type|From a translation memory", "Translation memory|Memory|Sample memory", "Translation memory|Match, %|100" },
				Rows(worker, "Good morning", 0).Skip(1));
			Assert.Equal("", worker.GetTmTitle((short)1));
			Host.Addin.SaveDocTopic = 0;
			worker.Close();
		}
	}
}
