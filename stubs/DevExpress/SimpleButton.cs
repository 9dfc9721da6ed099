// Stand-in for the DevExpress push button (DevExpress.XtraEditors.SimpleButton), on the WinForms Button.
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
	public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight, BeforeText }

	public class SimpleButton : Button
	{
		public SimpleButton()
		{
			Appearance = new AppearanceObject(this);
		}

		public new AppearanceObject Appearance { get; }

		public BorderStyles ButtonStyle { get; set; }

		public ImageLocation ImageLocation { get; set; }

		/// <summary>
		/// Only stored: the button still takes focus, unlike DevExpress.
		/// </summary>
		public bool AllowFocus { get; set; } = true;
	}
}
