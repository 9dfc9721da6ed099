using System;
using System.Windows.Forms;

namespace PELDEBEX.Library.FormLibrary
{
	/// <summary>
	/// The program's message box.
	/// </summary>
	public static class PELDEBEXMessageBox
	{
		/// <summary>
		/// When set, gives the answer (from text, caption and buttons) in place of showing the box, as a
		/// test does.
		/// </summary>
		public static Func<string, string, MessageBoxButtons, DialogResult> Answer { get; set; }

		public static DialogResult Show(string text, string caption)
		{
			return Show(null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
		{
			return Show(null, text, caption, buttons, MessageBoxIcon.None);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return Show(null, text, caption, buttons, icon);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			return Answer != null ? Answer(text, caption, buttons) : MessageBox.Show(text, caption, buttons, icon, defaultButton);
		}

		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return Answer != null ? Answer(text, caption, buttons) : MessageBox.Show(owner, text, caption, buttons, icon);
		}
	}
}
