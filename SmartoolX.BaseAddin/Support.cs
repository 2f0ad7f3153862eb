using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SmartoolX.BaseAddin
{
	/// <summary>
	/// The add-in's log, a file in the temp folder.
	/// </summary>
	internal static class LogWriter
	{
		private static readonly string logFile = Path.Combine(Path.GetTempPath(), "SmartoolX.BaseAddin.log");

		public static void WriteLogMsg(string msg)
		{
			File.AppendAllText(logFile, DateTime.Now.ToString("s") + " " + msg + Environment.NewLine);
		}

		public static void WriteLogMsg(string msg, string value)
		{
			WriteLogMsg(msg + ": " + value);
		}

		public static void WriteLogMsg(string msg, long value)
		{
			WriteLogMsg(msg, value.ToString());
		}

		public static void WriteExceptionMsg(string msg, Exception e)
		{
			WriteLogMsg(msg, e.ToString());
		}
	}

	internal static class WinAPI
	{
		[DllImport("user32.dll")]
		public static extern IntPtr GetForegroundWindow();

		[DllImport("user32.dll")]
		public static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

		[DllImport("user32.dll")]
		public static extern bool EnableWindow(IntPtr hWnd, bool bEnable);

		[DllImport("kernel32.dll")]
		public static extern uint GetCurrentProcessId();
	}

	/// <summary>
	/// A hidden window named by the client, through which the engine reaches a local add-in; once
	/// it is gone the add-in is disabled.
	/// </summary>
	internal class ServiceWnd
	{
		private Control wnd;

		public bool Create(string name)
		{
			wnd = new Control(name);
			return IntPtr.Zero != wnd.Handle;
		}

		public void Destroy()
		{
			wnd.Dispose();
		}

		public bool IsDisabled
		{
			get { return !wnd.IsHandleCreated; }
		}
	}

	/// <summary>
	/// The host's main window, owner of the add-in's boxes and forms: the first form this process
	/// opened.
	/// </summary>
	internal class MainWnd : IWin32Window
	{
		public IntPtr Handle
		{
			get { return (0 == Application.OpenForms.Count) ? IntPtr.Zero : Application.OpenForms[0].Handle; }
		}
	}

	internal static class Dispatch
	{
		/// <summary>
		/// Reads a property late-bound, by its name.
		/// </summary>
		public static object GetProp(string name, object obj)
		{
			return obj.GetType().InvokeMember(name, BindingFlags.GetProperty, null, obj, null);
		}
	}

	internal static class Utils
	{
		/// <summary>
		/// Splits a text into paragraphs at the kind of line break it holds first in this order:
		/// "\r\n", "\r", "\n"; that break comes back in separator.
		/// </summary>
		public static string[] Split2Paras(string text, out string separator)
		{
			separator = Environment.NewLine;
			if (null == text)
				return null;
			foreach (string sep in new string[] { "\r\n", "\r", "\n" })
			{
				if (text.Contains(sep))
				{
					separator = sep;
					break;
				}
			}
			return text.Split(new string[] { separator }, StringSplitOptions.None);
		}

		public static void CopyWholeStream(Stream source, Stream target)
		{
			source.CopyTo(target);
		}

		/// <summary>
		/// A direction id holds the source language id in its high word and the target's in its
		/// low word.
		/// </summary>
		public static int GetSourceLID(int dirId)
		{
			return (dirId >> 16) & 0xFFFF;
		}
	}
}
