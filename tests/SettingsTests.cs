/*
 * Checks that Shutdown writes the add-in's options and that they come back after the settings
 * reload. Also checks that PrmtLangID is read from the machine registry and is 1049 when the value
 * is absent.
 */
using Microsoft.Win32;
using Xunit;
using Settings = SmartoolX.BaseAddin.Properties.Settings;

namespace SmartoolX.BaseAddin.Tests
{
	/// <summary>
	/// The settings persist across runs; the resources follow the registry's language.
	/// </summary>
	public class SettingsTests
	{
		[Fact]
		public void Settings_SavedAtShutdown_ReadBackOnTheNextRun()
		{
			Host.Addin.SaveDocTopic = 2;
			Host.Addin.UserSkill = 4;
			Host.Addin.UseAgent = true;
			Host.Addin.UseSF = false;
			Host.Addin.AutoTpl = false;
			Settings.Default.DocTopicActivePart = 3;
			Host.Addin.Shutdown();
			// Reload drops the in-memory values, so the asserted values can only come from what
			// Shutdown saved.
			Settings.Default.Reload();
			Assert.Equal(new object[] { 2, 4, true, false, false, 3 },
				new object[] { Host.Addin.SaveDocTopic, Host.Addin.UserSkill, Host.Addin.UseAgent, Host.Addin.UseSF, Host.Addin.AutoTpl, Settings.Default.DocTopicActivePart });
			// Reset and Start restore the defaults and a fresh add-in for the tests that follow.
			Settings.Default.Reset();
			Host.Start();
		}

		[Fact]
		public void PrmtLangID_ComesFromTheRegistry_1049ByDefault()
		{
			Assert.Equal(1049, Addin.PrmtLangID);
			Assert.Equal(1049, Properties.Resources.Culture.LCID);
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey("Software\\PROject MT\\PRMT9"))
				key.SetValue("PrmtLangID", 1033);
			Assert.Equal(1033, Addin.PrmtLangID);
			// The whole key tree is deleted so that later runs see the default language again.
			Registry.LocalMachine.DeleteSubKeyTree("Software\\PROject MT");
		}
	}
}
