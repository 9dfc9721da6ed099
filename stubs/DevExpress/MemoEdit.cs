// Stand-in for the DevExpress multi-line text editor (DevExpress.XtraEditors.MemoEdit), on a
// multi-line TextBox.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
	public class MemoEdit : TextEdit
	{
		public MemoEdit()
		{
			m_textBox.Multiline = true;
			m_textBox.AcceptsReturn = true;
			m_textBox.ScrollBars = ScrollBars.Vertical;
		}

		public int SelectionStart
		{
			get { return m_textBox.SelectionStart; }
			set { m_textBox.SelectionStart = value; }
		}

		public int SelectionLength
		{
			get { return m_textBox.SelectionLength; }
			set { m_textBox.SelectionLength = value; }
		}
	}
}
