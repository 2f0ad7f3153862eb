/*
 * Checks that the ribbon's callbacks create one worker per window on first use and reuse it
 * afterwards, and that the protection's refusal leaves the Speak control disabled.
 */
using Xunit;

namespace SmartoolX.BaseAddin.Tests
{
	/// <summary>
	/// The ribbon's callbacks reach one worker a window; the protection's refusal disables
	/// its controls.
	/// </summary>
	public class RibbonTests
	{
		[Fact]
		public void Callbacks_ReachOneWorkerAWindow_AndAreDisabledAfterTheRefusal()
		{
			Host.Start();
			Ribbon ribbon = Host.Addin.TheRibbon;
			Assert.Equal(Host.Xml, ribbon.GetCustomUI("Microsoft.Word.Document"));
			Host.UI.Calls.Clear();
			object window = new object();

			// The first callback for a new window creates its worker, which is why the worker can
			// be read from Workers right afterwards.
			Assert.False(ribbon.GetEnabled(new Control("Promt.Misc.Speak", window)));
			Worker worker = (Worker)Host.Addin.Workers[window];
			int created = Host.Created;
			Assert.True(ribbon.GetVisible(new Control("Promt.Misc.Speak", window)));
			Assert.False(ribbon.GetPressed(new Control("Promt.Dirs", window)));
			// Later callbacks for the same window create no further worker, so Host.Created stays
			// unchanged.
			Assert.Equal(created, Host.Created);
			Assert.Same(worker, Host.Addin.Workers[window]);
			Assert.Same(window, worker.Context);
			Assert.Contains("*", Host.UI.Calls);
		}
	}
}
