using System.Data;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace SmartoolX.BaseAddin
{
	public delegate string GetCustomUIEventHandler(string RibbonID);

	/// <summary>
	/// The ribbon that Office loads: it returns the add-in's XML, keeps the ribbon UI for
	/// invalidation, and hands each callback to the worker of the control's window.
	/// </summary>
	[ComVisible(true)]
	public class Ribbon : IRibbonExtensibility
	{
		public GetCustomUIEventHandler getCustomUIEvent;
		private IRibbonUI ribbonUI;

		public string GetCustomUI(string RibbonID)
		{
			return (null == getCustomUIEvent) ? null : getCustomUIEvent(RibbonID);
		}

		public void OnLoad(IRibbonUI ribbonUI)
		{
			this.ribbonUI = ribbonUI;
		}

		public void Invalidate()
		{
			if (null != ribbonUI)
				ribbonUI.Invalidate();
		}

		public void InvalidateControl(string ControlID)
		{
			if (null != ribbonUI)
				ribbonUI.InvalidateControl(ControlID);
		}

		#region Callbacks
		private static Worker WorkerOf(IRibbonControl control)
		{
			return Addin.TheAddin.GetOrCreateWorker(control);
		}

		public bool GetVisible(IRibbonControl control)
		{
			return WorkerOf(control).GetVisible(control);
		}

		/// <summary>
		/// The worker comes first: a new one runs the protection check, which may disable the
		/// toolbar.
		/// </summary>
		public bool GetEnabled(IRibbonControl control)
		{
			Worker worker = WorkerOf(control);
			return !Addin.TheAddin.IsDisabled && worker.GetEnabled(control);
		}

		public bool GetPressed(IRibbonControl control)
		{
			return WorkerOf(control).GetPressed(control);
		}

		public void OnAction(IRibbonControl control)
		{
			WorkerOf(control).OnCommand(control, null, null);
		}
		#endregion

		#region Drop-downs Promt.Dirs and Promt.Tpls
		/// <summary>
		/// Directions are items by id, templates by name; the item ids are those IDs reads back.
		/// </summary>
		private static DataTable Items(IRibbonControl control, Worker worker)
		{
			return ("Promt.Dirs" == control.Id) ? (DataTable)worker.Directions : worker.Templates;
		}

		private static string ItemID(IRibbonControl control, DataRow row)
		{
			return ("Promt.Dirs" == control.Id) ? IDs.DirId((int)row["id"]) : IDs.TplId((string)row["id"]);
		}

		public int GetItemCount(IRibbonControl control)
		{
			return Items(control, WorkerOf(control)).Rows.Count;
		}

		public string GetItemLabel(IRibbonControl control, int index)
		{
			return (string)Items(control, WorkerOf(control)).Rows[index]["name"];
		}

		public string GetItemID(IRibbonControl control, int index)
		{
			return ItemID(control, Items(control, WorkerOf(control)).Rows[index]);
		}

		public int GetSelectedItemIndex(IRibbonControl control)
		{
			Worker worker = WorkerOf(control);
			string active = ("Promt.Dirs" == control.Id) ? IDs.DirId(worker.ActiveDirId) : IDs.TplId(worker.ActiveTplId);
			DataRowCollection rows = Items(control, worker).Rows;
			for (int i = 0; i < rows.Count; i++)
				if (active == ItemID(control, rows[i]))
					return i;
			return -1;
		}

		public void OnSelect(IRibbonControl control, string selectedId, int selectedIndex)
		{
			WorkerOf(control).OnCommand(control, selectedId, selectedIndex);
		}
		#endregion
	}
}
