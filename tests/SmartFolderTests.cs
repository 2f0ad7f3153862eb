/*
 * Checks that LoadSF, when UseSF is on, finds the smart folder holding a file and applies first
 * its direction and then its template, and that otherwise it changes nothing. FileIn creates the
 * folder and an empty file inside it.
 */
using System.IO;
using Xunit;

namespace SmartoolX.BaseAddin.Tests
{
	/// <summary>
	/// The smart folder that holds a file gives its direction and template.
	/// </summary>
	public class SmartFolderTests
	{
		static string FileIn(string folder)
		{
			Directory.CreateDirectory(folder);
			string file = Path.Combine(folder, "letter.docx");
			File.WriteAllText(file, "");
			return file;
		}

		[Fact]
		public void LoadSF_SetsTheFoldersDirectionThenTemplate()
		{
			TestWorker worker = Host.NewWorker(Host.EnDe);
			Host.Addin.UseSF = true;
			// A file nested below a smart folder still matches it, and takes the folder's DeEn
			// direction and Business template.
			Assert.True(worker.LoadSF(FileIn("/tmp/smartfolders/contracts/2026")));
			Assert.Equal(Host.DeEn, worker.ActiveDirId);
			Assert.Equal("Business", worker.ActiveTplName);
		}

		[Fact]
		public void LoadSF_OutsideEveryFolder_OrWithUseSFOff_ChangesNothing()
		{
			TestWorker worker = Host.NewWorker(Host.DeEn);
			Host.Addin.UseSF = true;
			// A folder that merely shares a prefix with the smart folders' path isn't inside any
			// of them.
			Assert.False(worker.LoadSF(FileIn("/tmp/smartfolders-other")));
			Host.Addin.UseSF = false;
			// With UseSF off, LoadSF returns false and leaves the direction unchanged.
			Assert.False(worker.LoadSF(FileIn("/tmp/smartfolders/manuals")));
			Assert.Equal(Host.DeEn, worker.ActiveDirId);
			Host.Addin.UseSF = true;
		}

		[Fact]
		public void DlgEditSmartFolders_OpensTheFoldersDialog()
		{
			Assert.True(Host.Addin.IsSFAvailable);
			Assert.Equal(new[] { "Smart folders|Smart folders: 2" }, Host.Boxes(() => Host.Addin.DlgEditSmartFolders()));
		}
	}
}
