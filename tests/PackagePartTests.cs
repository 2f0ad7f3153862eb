/*
 * Builds a temporary package with a document part and a copy part, then translates parts through a
 * German-English worker and reads them back. Only the text inside w:t changes, as the expected XML
 * shows.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace SmartoolX.BaseAddin.Tests
{
	/// <summary>
	/// OOXML parts are translated in place or into another part.
	/// </summary>
	public class PackagePartTests
	{
		static readonly Uri document = new Uri("/word/document.xml", UriKind.Relative), copy = new Uri("/word/copy.xml", UriKind.Relative);

		static string Xml(string text)
		{
			return "<?xml version=\"1.0\"?><w:document xmlns:w=\"urn:w\"><w:p><w:t>" + text + "</w:t></w:p></w:document>";
		}

		static void Write(PackagePart part, string text)
		{
			// FileMode.Create replaces the part's content, so Write overwrites rather than
			// appends.
			using (Stream s = part.GetStream(FileMode.Create))
			{
				byte[] bytes = Encoding.UTF8.GetBytes(text);
				s.Write(bytes, 0, bytes.Length);
			}
		}

		static string Read(PackagePart part)
		{
			using (StreamReader r = new StreamReader(part.GetStream()))
				return r.ReadToEnd();
		}

		static string Docx(string text)
		{
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".docx");
			using (Package package = Package.Open(file, FileMode.Create))
			{
				Write(package.CreatePart(document, "application/xml"), Xml(text));
				// The copy part starts as old, so a failed translation can be told apart from a
				// successful one.
				Write(package.CreatePart(copy, "application/xml"), "old");
			}
			return file;
		}

		[Fact]
		public void TheDocumentPartOfAFile_IsTranslatedInPlaceAndSaved()
		{
			string file = Docx("Das Haus ist klein");
			Assert.True(Host.NewWorker(Host.DeEn).TranslatePackagePartWithProgress(file, document));
			// Reopening the file proves that the translation was saved to disk.
			using (Package package = Package.Open(file, FileMode.Open))
				Assert.Equal(Xml("The House is small"), Read(package.GetPart(document)));
		}

		[Fact]
		public void APart_IsTranslatedIntoAnother_AndAFailureLeavesItUntouched()
		{
			using (Package package = Package.Open(Docx("Der Garten"), FileMode.Open))
			{
				TestWorker worker = Host.NewWorker(Host.DeEn);
				PackagePart source = package.GetPart(document), target = package.GetPart(copy);
				Assert.True(worker.TranslatePackagePart(source, target));
				Assert.Equal(Xml("The Garden"), Read(target));
				Assert.Equal(Xml("Der Garten"), Read(source));

				// Resets the target, then closes the worker so that the next translations fail.
				Write(target, "old");
				worker.Close();
				Assert.False(worker.TranslatePackagePart(source, target));
				// The progress variant also returns false, and it shows exactly one box.
				Assert.Single(Host.Boxes(() => Assert.False(worker.TranslatePackagePartWithProgress(source, target))));
				// Neither failure wrote to the target.
				Assert.Equal("old", Read(target));
			}
		}
	}
}
