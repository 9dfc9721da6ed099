// Stand-in for the DevExpress scrollable container (DevExpress.XtraEditors.XtraScrollableControl),
// the base of the panel controls, on the WinForms Panel.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
	public class XtraScrollableControl : Panel
	{
		public XtraScrollableControl()
		{
			Appearance = new AppearanceObject(this);
		}

		public AppearanceObject Appearance { get; }
	}
}
