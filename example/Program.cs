// The example: the host's part (Office: a main window, the ribbon UI, the callbacks) and a
// derived add-in's part (a Worker that gives the selected text), around SmartoolX.BaseAddin.
// Usage: Example.exe DIRECTION TEXT, e.g. Example.exe German-English "Der Vertrag ist klein"
using System;
using System.Windows.Forms;
using Microsoft.Office.Core;
using SmartoolX.BaseAddin;

namespace Example
{
	/// <summary>
	/// Supplies a fixed selection in place of a document: the context goes to the base class, and
	/// GetRawSelectedText always returns the text given at construction.
	/// </summary>
	class TextWorker : Worker
	{
		string text;

		public TextWorker(object context, string text) : base(context)
		{
			this.text = text;
		}

		public override string GetRawSelectedText()
		{
			return text;
		}
	}

	/// <summary>
	/// Context is set to the host form for every control, so all callbacks refer to the same
	/// window.
	/// </summary>
	class Control : IRibbonControl
	{
		public string Id { get; set; }
		public object Context { get; set; }
	}

	/// <summary>
	/// Prints each invalidation request in place of redrawing, showing which controls the add-in
	/// asks to refresh.
	/// </summary>
	class RibbonUI : IRibbonUI
	{
		public void Invalidate()
		{
			Console.WriteLine("ribbon: invalidate all");
		}

		public void InvalidateControl(string ControlID)
		{
			Console.WriteLine("ribbon: invalidate " + ControlID);
		}
	}

	static class Program
	{
		/// <summary>
		/// The host calls each callback named here on the ribbon object; both drop-downs share one
		/// set of callbacks and are told apart by control id.
		/// </summary>
		const string RibbonXml =
			"<customUI xmlns=\"http://schemas.microsoft.com/office/2006/01/customui\" onLoad=\"OnLoad\"><ribbon><tabs>" +
			"<tab id=\"Promt\" label=\"SmartoolX\"><group id=\"Promt.Main\" label=\"Translation\">" +
			"<dropDown id=\"Promt.Dirs\" getItemCount=\"GetItemCount\" getItemLabel=\"GetItemLabel\" getItemID=\"GetItemID\" getSelectedItemIndex=\"GetSelectedItemIndex\" onAction=\"OnSelect\" getEnabled=\"GetEnabled\"/>" +
			"<dropDown id=\"Promt.Tpls\" getItemCount=\"GetItemCount\" getItemLabel=\"GetItemLabel\" getItemID=\"GetItemID\" getSelectedItemIndex=\"GetSelectedItemIndex\" onAction=\"OnSelect\" getEnabled=\"GetEnabled\"/>" +
			"<button id=\"Promt.Misc.Speak\" label=\"Speak\" onAction=\"OnAction\" getEnabled=\"GetEnabled\" getVisible=\"GetVisible\"/>" +
			"</group></tab></tabs></ribbon></customUI>";

		[STAThread]
		static int Main(string[] args)
		{
			// Exits with 2 unless exactly a direction and a text are given.
			if (args.Length != 2)
			{
				Console.WriteLine("Usage: Example.exe DIRECTION TEXT");
				return 2;
			}
			Form host = new Form();
			host.Text = "Host";
			host.Show();

			// The delegate returns the same XML for any ribbon id; StartAddin takes a factory that
			// makes a TextWorker for each context.
			Addin addin = new Addin(delegate(string ribbonID) { return RibbonXml; });
			addin.StartAddin(delegate(object context) { return new TextWorker(context, args[1]); });
			Ribbon ribbon = addin.TheRibbon;
			Console.WriteLine("ribbon XML: " + ribbon.GetCustomUI("Microsoft.Word.Document").Length + " characters");
			ribbon.OnLoad(new RibbonUI());

			Control dirs = new Control { Id = "Promt.Dirs", Context = host };
			// Every label equal to the first argument is selected, so with repeated labels the
			// last match wins, and with none the selection stays as it was.
			for (int i = 0; i < ribbon.GetItemCount(dirs); i++)
			{
				if (ribbon.GetItemLabel(dirs, i) == args[0])
					ribbon.OnSelect(dirs, ribbon.GetItemID(dirs, i), i);
			}
			Console.WriteLine("direction: " + ribbon.GetItemLabel(dirs, ribbon.GetSelectedItemIndex(dirs)));
			Control tpls = new Control { Id = "Promt.Tpls", Context = host };
			Console.WriteLine("template: " + ribbon.GetItemLabel(tpls, ribbon.GetSelectedItemIndex(tpls)));
			Console.WriteLine("speak enabled: " + ribbon.GetEnabled(new Control { Id = "Promt.Misc.Speak", Context = host }));

			// Looked up by the same host object that the controls carried as Context.
			Worker worker = (Worker)addin.Workers[host];
			Console.WriteLine("translation: " + worker.TranslateText(args[1]));
			addin.Shutdown();
			return 0;
		}
	}
}
