// Stand-in for the DevExpress scrollable panel (DevExpress.XtraEditors.XtraScrollableControl), on the
// WinForms Panel.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
	public class XtraScrollableControl : Panel
	{
	}
}
