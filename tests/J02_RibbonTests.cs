using Xunit;

namespace SmartoolX.BaseAddin.Tests
{
	/// <summary>
	/// J2 and J14: the ribbon's callbacks reach one worker a window; a new worker's protection
	/// check refuses and disables the toolbar for the session.
	/// </summary>
	public class J02_RibbonTests
	{
		[Fact]
		public void Callbacks_ReachOneWorkerAWindow_AndAreDisabledAfterTheRefusal()
		{
			Host.Start();
			Ribbon ribbon = Host.Addin.TheRibbon;
			Assert.Equal(Host.Xml, ribbon.GetCustomUI("Microsoft.Word.Document"));
			TestWorker old = Host.NewWorker();
			Host.UI.Calls.Clear();
			object window = new object();

			Assert.False(ribbon.GetEnabled(new Control("Promt.Misc.Speak", window)));
			Worker worker = (Worker)Host.Addin.Workers[window];
			int created = Host.Created;
			Assert.True(ribbon.GetVisible(new Control("Promt.Misc.Speak", window)));
			Assert.False(ribbon.GetPressed(new Control("Promt.Dirs", window)));
			Assert.Equal(created, Host.Created);
			Assert.Same(worker, Host.Addin.Workers[window]);
			Assert.Same(window, worker.Context);
			Assert.True(Host.Addin.IsDisabled);
			Assert.Contains("*", Host.UI.Calls);
			// The refusal closed the worker that was there before.
			Assert.Null(old.Context);
		}

		[Fact]
		public void OnDisable_ShowsItsMessageAndClosesTheWorkers()
		{
			TestWorker worker = Host.NewWorker();
			Host.UI.Calls.Clear();
			var boxes = Host.Boxes(() => Host.Addin.OnDisable("Licence lost"));
			Assert.Equal(new[] { "SmartoolX|Licence lost" }, boxes);
			Assert.Null(worker.Context);
			Assert.Equal(new[] { "*" }, Host.UI.Calls);
		}
	}
}
