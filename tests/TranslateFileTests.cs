/*
 * Checks that file translation changes only the text of RTF and HTML, keeping control words,
 * groups, tags and attributes as they are. Also checks that TranslateWithProgress reports whether
 * the job finished.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace SmartoolX.BaseAddin.Tests
{
	/// <summary>
	/// The translation manager translates the text of RTF and HTML files, not their markup.
	/// </summary>
	public class TranslateFileTests
	{
		[Fact]
		public void RtfAndHtml_AreTranslatedOutsideTheirMarkup()
		{
			TestWorker worker = Host.NewWorker(Host.DeEn);
			File.WriteAllText(worker.RtfSrc, @"{\rtf1\ansi {\b Das Haus} ist klein.\par}");
			worker.Translate(20, worker.RtfSrc, worker.RtfTrd);
			Assert.Equal(@"{\rtf1\ansi {\b The House} is small.\par}", File.ReadAllText(worker.RtfTrd));
			// The class attribute keeps "Haus" even though the same word in the text is
			// translated.
			Assert.Equal("<p class=\"Haus\">The House – groß</p>", worker.TranslateHtml("<p class=\"Haus\">Das Haus – groß</p>"));
			List<string> rtfs = new List<string> { @"{\rtf1 Der Garten}" };
			Assert.True(worker.TranslateRtfs(rtfs));
			Assert.Equal(@"{\rtf1 The Garden}", rtfs[0]);
		}

		[Fact]
		public void TranslateWithProgress_IsTrueOnlyWhenFinished()
		{
			TestWorker worker = Host.NewWorker(Host.DeEn);
			File.WriteAllText(worker.HtmlSrc, "<b>Der Vertrag</b>");
			Assert.True(worker.TranslateWithProgress(21, worker.HtmlSrc, worker.HtmlTrd));
			// Words the direction doesn't translate are kept as they are, as "Vertrag" shows.
			Assert.Equal("<b>The Vertrag</b>", File.ReadAllText(worker.HtmlTrd));
			// A missing source file leaves the job unfinished, so the result is false.
			Assert.False(worker.TranslateWithProgress(21, worker.HtmlSrc + ".missing", worker.HtmlTrd));
		}
	}
}
