// Stand-in for the DevExpress form (DevExpress.XtraEditors.XtraForm): a WinForms Form.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
	public class XtraForm : Form
	{
	}
}
