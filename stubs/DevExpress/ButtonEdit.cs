// Stand-in for the DevExpress button editor (DevExpress.XtraEditors.ButtonEdit): a text box with a
// button beside it; pressing the button raises ButtonClick.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public class ButtonEdit : TextEdit
	{
		public ButtonEdit() : base(new RepositoryItemButtonEdit())
		{
			var button = new Button { Text = "...", Dock = DockStyle.Right, Width = 24 };
			button.Click += (s, e) => PerformClick(Properties.Buttons.Count > 0 ? Properties.Buttons[0] : new EditorButton(ButtonPredefines.Ellipsis));
			Controls.Add(button);
		}

		public event ButtonPressedEventHandler ButtonClick;

		public new RepositoryItemButtonEdit Properties
		{
			get { return (RepositoryItemButtonEdit)base.Properties; }
		}

		/// <summary>Presses one of the editor's buttons.</summary>
		public void PerformClick(EditorButton button)
		{
			var args = new ButtonPressedEventArgs(button);
			ButtonClick?.Invoke(this, args);
			Properties.RaiseButtonClick(this, args);
		}
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

	public class ButtonPressedEventArgs : EventArgs
	{
		public ButtonPressedEventArgs(EditorButton button)
		{
			Button = button;
		}

		public EditorButton Button { get; }
	}
}
