using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

// One Addin a process: every test shares it, one at a time, in the order of class and method
// names.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("SmartoolX.BaseAddin.Tests.ByName", "SmartoolX.BaseAddin.Tests")]
[assembly: TestCaseOrderer("SmartoolX.BaseAddin.Tests.ByName", "SmartoolX.BaseAddin.Tests")]

namespace SmartoolX.BaseAddin.Tests
{
	public class ByName : ITestCaseOrderer, ITestCollectionOrderer
	{
		public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> testCases) where T : ITestCase
		{
			return testCases.OrderBy(t => t.TestMethod.Method.Name);
		}

		public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
		{
			return testCollections.OrderBy(c => c.DisplayName);
		}
	}

	/// <summary>
	/// A derived add-in's worker: the document's selected text and word are set by the test.
	/// </summary>
	public class TestWorker : Worker
	{
		public string Text = "";
		public string Word = "";

		public TestWorker(object context) : base(context)
		{
		}

		public override string GetRawSelectedText() { return Text; }
		public override string GetTextToAnalize() { return Text; }
		public override string GetRawWord() { return Word; }
	}

	public class Control : IRibbonControl
	{
		public Control(string id, object context) { Id = id; Context = context; }
		public string Id { get; private set; }
		public object Context { get; private set; }
	}

	public class RibbonUI : IRibbonUI
	{
		public List<string> Calls = new List<string>();
		public void Invalidate() { Calls.Add("*"); }
		public void InvalidateControl(string ControlID) { Calls.Add(ControlID); }
	}

	/// <summary>
	/// Office's part: the main window, the add-in, the ribbon UI.
	/// </summary>
	public static class Host
	{
		public const string Xml = "<customUI xmlns=\"http://schemas.microsoft.com/office/2006/01/customui\" onLoad=\"OnLoad\"/>";
		public const int EnDe = 1033 * 65536 + 1031, DeEn = 1031 * 65536 + 1033;
		public static readonly Form Main = new Form();
		public static readonly Addin Addin;
		public static readonly RibbonUI UI = new RibbonUI();
		public static int Created;

		static Host()
		{
			Main.Text = "Host";
			Main.Show();
			Addin = new Addin(delegate(string id) { return Xml; });
			Addin.TheRibbon.OnLoad(UI);
		}

		public static void Start(string client = "OFFICE2K", string regName = "")
		{
			Addin.StartAddin(delegate(object context) { Created++; return new TestWorker(context); }, client, "smartoolx.chm", regName);
		}

		/// <summary>
		/// The worker of a new window, made as the ribbon's first callback for it makes it.
		/// </summary>
		public static TestWorker NewWorker(int dirId = EnDe, string text = "")
		{
			Start();
			object window = new object();
			Addin.TheRibbon.GetVisible(new Control("Promt.Dirs", window));
			TestWorker worker = (TestWorker)Addin.Workers[window];
			worker.ActiveDirId = dirId;
			worker.Text = text;
			return worker;
		}

		/// <summary>
		/// Runs action while a Windows Forms timer answers each modal box or dialog; returns what
		/// each showed, as caption|text.
		/// </summary>
		public static List<string> Boxes(Action action, Func<Form, DialogResult> answer = null)
		{
			List<string> shown = new List<string>();
			Timer timer = new Timer();
			timer.Interval = 20;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && DialogResult.None == f.DialogResult).ToList())
				{
					FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					shown.Add(f.Text + "|" + (null == text ? "" : text.GetValue(f)));
					f.DialogResult = (null == answer) ? DialogResult.OK : answer(f);
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Dispose();
			}
			return shown;
		}

		/// <summary>
		/// What action writes to standard output (where the speech devices speak).
		/// </summary>
		public static string Out(Action action)
		{
			StringWriter writer = new StringWriter();
			TextWriter old = Console.Out;
			Console.SetOut(writer);
			try
			{
				action();
			}
			finally
			{
				Console.SetOut(old);
			}
			return writer.ToString();
		}
	}
}
