// Stand-ins for the host side: the maker's protection library (PromtProtect), a licence check
// that always refuses, and the main application's bridge (MainAppBridge), which reads the main
// application's server from the registry.
using System;
using System.Threading;
using Microsoft.Win32;

namespace PromtProtect
{
	public class PromtProtect
	{
		public PromtProtect(string product)
		{
		}

		/// <summary>
		/// The files are never reported as protected.
		/// </summary>
		public bool CheckFilesProtection()
		{
			return false;
		}

		/// <summary>
		/// The licence check refuses: the callback runs before this returns.
		/// </summary>
		public void CheckProtection(float version, TimerCallback onRefused)
		{
			onRefused(this);
		}
	}
}

namespace MainAppBridge
{
	public class MainAppBridgeData
	{
		public string strServer;
	}

	public static class MainAppBridge
	{
		/// <summary>
		/// Reads the value "Server" of the key regName under HKEY_CURRENT_USER; false when the key
		/// or the value is not there.
		/// </summary>
		public static bool GetMainAppData(string regName, ref MainAppBridgeData data)
		{
			if (string.IsNullOrEmpty(regName))
				return false;
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(regName))
			{
				string server = (null == key) ? null : key.GetValue("Server") as string;
				if (null == server)
					return false;
				data = new MainAppBridgeData();
				data.strServer = server;
				return true;
			}
		}
	}
}
