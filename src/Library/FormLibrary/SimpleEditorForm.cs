/*
 * Edits Html as plain text in a multiline box. The caller sets Html and the font properties before
 * showing the form and reads Html back after OK.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PELDEBEX.Library.FormLibrary
{
	/// <summary>
	/// A plain editor of an HTML text, in the editor's default font; OK keeps the changes.
	/// </summary>
	public class SimpleEditorForm : XtraForm
	{
		/// <summary>
		/// With AcceptsReturn set, Enter inside the box adds a line instead of pressing the accept
		/// button.
		/// </summary>
		private readonly TextBox m_text = new TextBox { Multiline = true, AcceptsReturn = true, AcceptsTab = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };

		public SimpleEditorForm()
		{
			Size = new Size(640, 480);
			StartPosition = FormStartPosition.CenterParent;
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
			var cancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
			var ok = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK };
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			Controls.Add(m_text);
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		public string EditorFont { get; set; }

		public float EditorFontSize { get; set; }

		public string Html
		{
			get { return m_text.Text; }
			set { m_text.Text = value; }
		}

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			// The font is applied only at load and only when there is a name and a positive size;
			// otherwise the box keeps its default font.
			if (!string.IsNullOrEmpty(EditorFont) && EditorFontSize > 0)
			{
				m_text.Font = new Font(EditorFont, EditorFontSize);
			}
		}
	}
}
