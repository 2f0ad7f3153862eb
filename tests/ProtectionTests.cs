/*
 * Checks through the shared Host that creating a second worker makes the protection refuse: the
 * new worker keeps its context, the first one loses it and the add-in is disabled. OnDisable shows
 * its message before doing the same.
 */
using Xunit;

namespace SmartoolX.BaseAddin.Tests
{
	/// <summary>
	/// The protection refuses every new worker; the toolbar stays disabled.
	/// </summary>
	public class ProtectionTests
	{
		[Fact]
		public void EveryNewWorker_IsChecked_AndTheRefusalClosesTheOthers()
		{
			TestWorker first = Host.NewWorker();
			// Clearing the recorded calls first means the "*" can only come from creating the
			// second worker.
			Host.UI.Calls.Clear();
			TestWorker second = Host.NewWorker();
			Assert.Null(first.Context);
			Assert.NotNull(second.Context);
			Assert.True(Host.Addin.IsDisabled);
			Assert.Contains("*", Host.UI.Calls);
		}

		[Fact]
		public void OnDisable_ShowsItsMessageAndClosesTheWorkers()
		{
			TestWorker worker = Host.NewWorker();
			Host.UI.Calls.Clear();
			Assert.Equal(new[] { "SmartoolX|Licence lost" }, Host.Boxes(() => Host.Addin.OnDisable("Licence lost")));
			Assert.Null(worker.Context);
			Assert.Equal(new[] { "*" }, Host.UI.Calls);
		}
	}
}
