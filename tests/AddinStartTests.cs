/*
 * Starts the add-in under four conditions and checks the exception, the message boxes and the
 * IsStarted, IsLocal and IsDisabled flags that each start leaves.
 */
using System;
using Microsoft.Win32;
using Xunit;

namespace SmartoolX.BaseAddin.Tests
{
	/// <summary>
	/// The add-in's start. Its name sorts it first of all: no worker exists yet, so the protection
	/// has not disabled anything.
	/// </summary>
	public class AddinStartTests
	{
		/// <summary>
		/// Writes the Server value that a start given this key path reads; CreateSubKey opens the
		/// key when it already exists.
		/// </summary>
		static void SetServer(string server)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\SmartoolXTests\\MainApp"))
				key.SetValue("Server", server);
		}

		[Fact]
		public void A_FailedDirections_ShowTheEngineErrorAndThrow()
		{
			Exception e = null;
			var boxes = Host.Boxes(() => e = Record.Exception(() => Host.Start("")));
			Assert.Equal("Create Directions failed.", e.Message);
			// 0x80070057 is the code the engine's Initialize2 returns for an empty client.
			Assert.Equal(new[] { "SmartoolX|Error 0x80070057" }, boxes);
			Assert.False(Host.Addin.IsStarted);
		}

		[Fact]
		public void B_LogonToAnotherServer_ThrowsAndClearsTheLogon()
		{
			// A name under the reserved .invalid domain never resolves, so the logon fails.
			SetServer("translation-server.invalid");
			Exception e = null;
			var boxes = Host.Boxes(() => e = Record.Exception(() => Host.Start("OFFICE2K", "Software\\SmartoolXTests\\MainApp")));
			// The type must be exactly Exception, not a subclass such as COMException.
			Assert.Equal(typeof(Exception), e.GetType());
			Assert.Equal("Logon Initialize2 failed.", e.Message);
			Assert.Empty(boxes);
			Assert.False(Host.Addin.IsStarted);
			Assert.True(Host.Addin.IsLocal);
		}

		[Fact]
		public void C_LogonToThisMachine_StartsInNetworkMode()
		{
			SetServer("localhost");
			Host.Start("OFFICE2K", "Software\\SmartoolXTests\\MainApp");
			Assert.True(Host.Addin.IsStarted);
			Assert.False(Host.Addin.IsLocal);
			Assert.Equal(2, Host.Addin.Directions.Count);
			Host.Addin.Shutdown();
			// Removes the key tree that B and C wrote, so starts after this one find no server
			// setting.
			Registry.CurrentUser.DeleteSubKeyTree("Software\\SmartoolXTests");
		}

		[Fact]
		public void D_LocalStart_CachesDirectionsAndKeepsAServiceWindow()
		{
			Host.Start();
			Assert.True(Host.Addin.IsStarted);
			Assert.True(Host.Addin.IsLocal);
			// Two reads give the same object, so the directions are cached rather than built on
			// each read.
			Assert.Same(Host.Addin.Directions, Host.Addin.Directions);
			Assert.False(Host.Addin.IsDisabled);
			Assert.Throws<Exception>(() => new Addin(null));
			// Shutdown destroys the service window: a lost window disables the add-in.
			Host.Addin.Shutdown();
			Assert.True(Host.Addin.IsDisabled);
			Host.Start();
			Assert.False(Host.Addin.IsDisabled);
		}
	}
}
