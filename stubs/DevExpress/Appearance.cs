// Stand-in for the DevExpress appearance objects (DevExpress.Utils), written on System.Windows.Forms:
// a control's appearance sets the colours and font of the WinForms control that carries it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public enum HorzAlignment { Default, Near, Center, Far }

	public enum VertAlignment { Default, Top, Center, Bottom }

	public enum WordWrap { Default, Wrap, NoWrap }

	public class AppearanceOptions
	{
		public bool UseFont { get; set; }
		public bool UseForeColor { get; set; }
		public bool UseBackColor { get; set; }
		public bool UseTextOptions { get; set; }
		public bool UseImage { get; set; }
		public bool UseBorderColor { get; set; }
	}

	public class TextOptions
	{
		public HorzAlignment HAlignment { get; set; }
		public VertAlignment VAlignment { get; set; }
		public WordWrap WordWrap { get; set; }
	}

	public class AppearanceObject
	{
		private readonly Control m_owner;
		private Font m_font;
		private Color m_foreColor;
		private Color m_backColor;

		public AppearanceObject() : this(null)
		{
		}

		public AppearanceObject(Control owner)
		{
			m_owner = owner;
		}

		public AppearanceOptions Options { get; } = new AppearanceOptions();

		public TextOptions TextOptions { get; } = new TextOptions();

		public Image Image { get; set; }

		public Color BorderColor { get; set; }

		public Color BackColor2 { get; set; }

		public Font Font
		{
			get { return m_font ?? m_owner?.Font ?? Control.DefaultFont; }
			// Setting Font or a colour leaves Options.UseFont and the other Use flags unchanged in
			// this stub, unlike DevExpress, which turns the matching flag on when such a value is
			// assigned.
			set { m_font = value; if (m_owner != null && value != null) m_owner.Font = value; }
		}

		public Color ForeColor
		{
			get { return m_foreColor; }
			set { m_foreColor = value; if (m_owner != null) m_owner.ForeColor = value; }
		}

		public Color BackColor
		{
			get { return m_backColor; }
			set { m_backColor = value; if (m_owner != null) m_owner.BackColor = value; }
		}
	}
}
