/*
 * Captures the owner and the caption|text of each box the add-in shows, and runs the help viewer
 * on a real file.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SmartoolX.BaseAddin.Tests
{
	/// <summary>
	/// Message boxes belong to the host's main window; help opens in the help viewer.
	/// </summary>
	public class MessageTests
	{
		[Fact]
		public void MessageBoxes_AreOwnedByTheMainWindow()
		{
			Form owner = null;
			Assert.Equal(new[] { "SmartoolX|Hello", "Caption|Hello", "SmartoolX|" + Properties.Resources.MsgNoTextTranslate },
				Host.Boxes(() => { Addin.MessageBox("Hello"); Addin.MessageBox("Hello", "Caption"); Addin.MessageBoxNoTextTranslate(); },
					f => { owner = f.Owner; return DialogResult.OK; }));
			Assert.Same(Host.Main, owner);
			Assert.Equal(new[] { "SmartoolX|Network error 0x80004005" }, Host.Boxes(() => Host.Addin.InitErrorNet(0x80004005)));
		}

		[Fact]
		public void OnHelp_OpensTheHelpFile()
		{
			string file = Path.GetFullPath("smartoolx.chm");
			File.Delete(file);
			// touch, named as the help viewer, creates the file it is given; since the file was
			// deleted first, its presence proves that the viewer ran.
			Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", "touch");
			Host.Addin.OnHelp();
			// The viewer runs on its own, so the check waits up to 50 times 100 ms, which is 5
			// seconds.
			for (int i = 0; i < 50 && !File.Exists(file); i++)
				Thread.Sleep(100);
			Assert.True(File.Exists(file));
		}
	}
}
