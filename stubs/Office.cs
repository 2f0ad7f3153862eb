// Stand-in for Office's ribbon interfaces (Microsoft.Office.Core): declarations only. The host,
// here the example or a test, implements them and calls the add-in's Ribbon.
namespace Microsoft.Office.Core
{
	public interface IRibbonControl
	{
		string Id { get; }
		object Context { get; }
	}

	public interface IRibbonUI
	{
		void Invalidate();
		void InvalidateControl(string ControlID);
	}

	public interface IRibbonExtensibility
	{
		string GetCustomUI(string RibbonID);
	}
}
