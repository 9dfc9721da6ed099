// Stand-in for the DevExpress form (DevExpress.XtraEditors.XtraForm): a WinForms Form.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
	public class XtraForm : Form
	{
		public XtraForm()
		{
			IconOptions = new FormIconOptions(this);
		}

		public FormIconOptions IconOptions { get; }
	}

	/// <summary>The form's icon; none keeps the default one.</summary>
	public class FormIconOptions
	{
		private readonly Form m_form;

		public FormIconOptions(Form form)
		{
			m_form = form;
		}

		public System.Drawing.Icon Icon
		{
			get { return m_form.Icon; }
			set { if (value != null) m_form.Icon = value; }
		}
	}
}
