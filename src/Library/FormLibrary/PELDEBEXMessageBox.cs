using System;
using System.Windows.Forms;

namespace PELDEBEX.Library.FormLibrary
{
	/// <summary>
	/// The program's message box. Handler shows it; tests replace Handler to answer without a window.
	/// </summary>
	public static class PELDEBEXMessageBox
	{
		public static Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> Handler { get; set; } = MessageBox.Show;

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return Handler(text, caption, buttons, icon);
		}
	}
}
