// Stand-in for the DevExpress label, panel and group controls (DevExpress.XtraEditors),
// written on the WinForms Label, Panel and GroupBox.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
	public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

	public class LabelControl : Label
	{
		private LabelAutoSizeMode m_autoSizeMode;

		public LabelControl()
		{
			Appearance = new AppearanceObject(this);
			AutoSize = true;
		}

		public AppearanceObject Appearance { get; }

		/// <summary>Vertical keeps the width and wraps the text; None keeps the size.</summary>
		public LabelAutoSizeMode AutoSizeMode
		{
			get { return m_autoSizeMode; }
			// Vertical only turns AutoSize off, so the height stays fixed, unlike DevExpress,
			// where Vertical grows the height to fit the wrapped text.
			set { m_autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
		}
	}

	public class PanelControl : XtraScrollableControl, ISupportInitialize
	{
		public new BorderStyles BorderStyle
		{
			get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; }
			set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class GroupControl : GroupBox, ISupportInitialize
	{
		public GroupControl()
		{
			Appearance = new AppearanceObject(this);
			AppearanceCaption = new AppearanceObject();
		}

		public AppearanceObject Appearance { get; }

		public AppearanceObject AppearanceCaption { get; }

		/// <summary>
		/// ShowCaption is kept but not read in this stub, so the caption still shows when it is
		/// false, unlike DevExpress.
		/// </summary>
		public bool ShowCaption { get; set; } = true;

		/// <summary>NoBorder draws neither the frame nor the caption.</summary>
		public BorderStyles BorderStyle { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			if (BorderStyle != BorderStyles.NoBorder)
			{
				base.OnPaint(e);
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
}
