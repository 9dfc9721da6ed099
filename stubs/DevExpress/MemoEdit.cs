// Stand-in for the DevExpress multi-line text editor (DevExpress.XtraEditors.MemoEdit), on a
// multi-line TextBox. Its text has the line breaks of the Windows control ("\r\n"), whatever the
// TextBox gives.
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

		protected override object Normalize(object value)
		{
			return value is string text ? text.Replace("\r\n", "\n").Replace("\n", "\r\n") : value;
		}

		/// <summary>Leaves the box as typed when it shows the same lines.</summary>
		protected override void ShowValue()
		{
			if (m_textBox.Text.Replace("\r\n", "\n") != Text.Replace("\r\n", "\n"))
			{
				base.ShowValue();
			}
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
