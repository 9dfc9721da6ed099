// Stand-in for the DevExpress track bar (DevExpress.XtraEditors.TrackBarControl), on a WinForms
// TrackBar. Its value stays within Minimum..Maximum; a change raises ValueChanged.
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
			base.EditValue = m_properties.Minimum;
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
			int number = value == null || value == DBNull.Value ? m_properties.Minimum : Convert.ToInt32(value);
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
			m_trackBar.Maximum = Math.Max(m_properties.Minimum, m_properties.Maximum);
			m_trackBar.TickStyle = m_properties.TickStyle;
			if (EditValue != null)
			{
				Value = Value;
				ShowValue();
			}
		}

		protected override void ShowValue()
		{
			m_trackBar.Value = Math.Min(Math.Max(Value, m_trackBar.Minimum), m_trackBar.Maximum);
		}
	}
}

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemTrackBar : RepositoryItem
	{
		private int m_minimum;
		private int m_maximum = 10;
		private TickStyle m_tickStyle = TickStyle.BottomRight;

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

		public TickStyle TickStyle
		{
			get { return m_tickStyle; }
			set { m_tickStyle = value; OnChanged(); }
		}

		public bool ShowValueToolTip { get; set; }

		public AppearanceObject LabelAppearance { get; } = new AppearanceObject();
	}
}
