using System.Data;
using System.Windows.Forms;
using Interop.PROMTAOTLib;
using SmartoolX.BaseAddin.Properties;
using TRANSMANLib;

namespace SmartoolX.BaseAddin
{
	/// <summary>
	/// Lists the templates of the worker's direction with the analyzer's choice selected.
	/// </summary>
	internal class AotForm : Form
	{
		public ListBox lbTpls = new ListBox();

		public AotForm(Worker worker, IPromt5TemplateAnalyzer aot)
		{
			Text = Resources.Title;
			foreach (DataRow row in worker.Templates.Rows)
				lbTpls.Items.Add(row["name"]);
			lbTpls.SelectedIndex = lbTpls.Items.IndexOf(aot.Template);
			lbTpls.Dock = DockStyle.Fill;
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Dock = DockStyle.Bottom;
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.Dock = DockStyle.Bottom;
			Controls.Add(lbTpls);
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
		}
	}

	/// <summary>
	/// Progress of a list translation, one step an item; Stop sets Stopped.
	/// </summary>
	internal class TranslateItemsForm : Form
	{
		private ProgressBar bar = new ProgressBar();

		public TranslateItemsForm(int count)
		{
			Text = Resources.Title;
			bar.Maximum = count;
			bar.Step = 1;
			bar.Dock = DockStyle.Top;
			Button stop = new Button();
			stop.Text = "Stop";
			stop.Dock = DockStyle.Bottom;
			stop.Click += delegate { Stopped = true; };
			Controls.Add(bar);
			Controls.Add(stop);
		}

		public bool Stopped { get; private set; }

		/// <summary>
		/// Steps the bar and lets the form handle its messages, Stop among them.
		/// </summary>
		public void NextItem()
		{
			bar.PerformStep();
			Application.DoEvents();
		}
	}

	/// <summary>
	/// Shown while its translation manager works; State is the manager's.
	/// </summary>
	internal class ProgressForm : Form
	{
		public Manager manager = new ManagerClass();

		public ProgressForm()
		{
			Text = Resources.Title;
			Label label = new Label();
			label.Text = "...";
			label.Dock = DockStyle.Fill;
			Controls.Add(label);
		}

		public tagIFSTATE State
		{
			get { return manager.State; }
		}
	}
}
