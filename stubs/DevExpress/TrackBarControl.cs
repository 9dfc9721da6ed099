// Stand-in for the DevExpress track bar (DevExpress.XtraEditors.TrackBarControl), on the WinForms
// TrackBar; EditValue is the int position, kept within Minimum..Maximum.
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public class TrackBarControl : BaseEdit
	{
		private readonly TrackBar m_trackBar = new TrackBar();
		private readonly RepositoryItemTrackBar m_properties = new RepositoryItemTrackBar();

		public TrackBarControl()
		{
			m_properties.Changed += (s, e) => ApplyProperties();
			m_trackBar.ValueChanged += (s, e) => { if (!Syncing) ChangeValue(m_trackBar.Value); };
			Host(m_trackBar);
			ApplyProperties();
			base.EditValue = 0;
		}

		public event EventHandler ValueChanged;

		public RepositoryItemTrackBar Properties
		{
			get { return m_properties; }
		}

		public override RepositoryItem PropertiesBase
		{
			get { return m_properties; }
		}

		public int Value
		{
			get { return (int)EditValue; }
			set { EditValue = value; }
		}

		protected override object Normalize(object value)
		{
			int number = value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
			return Math.Min(Math.Max(number, m_properties.Minimum), m_properties.Maximum);
		}

		protected override void OnEditValueChanged()
		{
			base.OnEditValueChanged();
			ValueChanged?.Invoke(this, EventArgs.Empty);
		}

		private void ApplyProperties()
		{
			m_trackBar.Minimum = m_properties.Minimum;
			m_trackBar.Maximum = m_properties.Maximum;
			m_trackBar.SmallChange = m_properties.SmallChange;
			m_trackBar.LargeChange = m_properties.LargeChange;
			m_trackBar.TickFrequency = m_properties.TickFrequency;
			m_trackBar.TickStyle = m_properties.TickStyle;
		}

		protected override void ShowValue()
		{
			m_trackBar.Value = (int)EditValue;
		}
	}
}

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemTrackBar : RepositoryItem
	{
		private int m_minimum;
		private int m_maximum = 10;
		private int m_smallChange = 1;
		private int m_largeChange = 5;
		private int m_tickFrequency = 1;
		private TickStyle m_tickStyle = TickStyle.BottomRight;

		/// <summary>
		/// Only stored: the hosted TrackBar's size is left as it is, unlike DevExpress, where this
		/// sets the control's height itself.
		/// </summary>
		public bool AutoSize { get; set; }

		public int Minimum
		{
			get { return m_minimum; }
			set { m_minimum = value; OnChanged(); }
		}

		public int Maximum
		{
			get { return m_maximum; }
			set { m_maximum = value; OnChanged(); }
		}

		public int SmallChange
		{
			get { return m_smallChange; }
			set { m_smallChange = value; OnChanged(); }
		}

		public int LargeChange
		{
			get { return m_largeChange; }
			set { m_largeChange = value; OnChanged(); }
		}

		public int TickFrequency
		{
			get { return m_tickFrequency; }
			set { m_tickFrequency = value; OnChanged(); }
		}

		public TickStyle TickStyle
		{
			get { return m_tickStyle; }
			set { m_tickStyle = value; OnChanged(); }
		}

		/// <summary>
		/// Only stored: no tooltip with the value appears while dragging, as it does in DevExpress.
		/// </summary>
		public bool ShowValueToolTip { get; set; }

		/// <summary>
		/// Only stored: this stub draws no labels, so their appearance has no effect.
		/// </summary>
		public AppearanceObject LabelAppearance { get; } = new AppearanceObject();
	}
}
