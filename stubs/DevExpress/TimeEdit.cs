// Stand-in for the DevExpress time editor (DevExpress.XtraEditors.TimeEdit), on a WinForms
// DateTimePicker that shows the time of day; EditValue is a DateTime.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public class TimeEdit : BaseEdit
	{
		private readonly DateTimePicker m_picker = new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true };
		private readonly RepositoryItemTimeEdit m_properties = new RepositoryItemTimeEdit();

		public TimeEdit()
		{
			m_picker.ValueChanged += (s, e) => { if (!Syncing) ChangeValue(m_picker.Value); };
			Host(m_picker);
			base.EditValue = m_picker.Value;
		}

		public RepositoryItemTimeEdit Properties
		{
			get { return m_properties; }
		}

		public override RepositoryItem PropertiesBase
		{
			get { return m_properties; }
		}

		public DateTime Time
		{
			get { return (DateTime)EditValue; }
			set { EditValue = value; }
		}

		protected override object Normalize(object value)
		{
			// Null becomes DateTime.MinValue here, which the picker cannot hold, so the previous
			// time stays shown; DevExpress keeps null and shows an empty editor.
			return value == null || value == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(value);
		}

		protected override void ShowValue()
		{
			DateTime value = (DateTime)EditValue;
			if (value >= m_picker.MinDate && value <= m_picker.MaxDate)
			{
				m_picker.Value = value;
			}
		}
	}
}

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
	{
	}
}
