// Stand-in for the DevExpress date editor (DevExpress.XtraEditors.DateEdit), on a WinForms
// DateTimePicker with a check box: EditValue is a DateTime, or null while the box is unchecked.
// A value below Properties.MinValue is refused.
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public class DateEdit : BaseEdit
	{
		/// <summary>
		/// The picker always uses the short date format; Properties.DisplayFormat and EditFormat
		/// are kept but never applied, unlike DevExpress, which formats the shown text with them.
		/// </summary>
		private readonly DateTimePicker m_picker = new DateTimePicker { Format = DateTimePickerFormat.Short, ShowCheckBox = true, Checked = false };
		private readonly RepositoryItemDateEdit m_properties = new RepositoryItemDateEdit();

		public DateEdit()
		{
			m_picker.ValueChanged += (s, e) => { if (!Syncing) ChangeValue(m_picker.Checked ? (object)m_picker.Value : null); };
			Host(m_picker);
		}

		public RepositoryItemDateEdit Properties
		{
			get { return m_properties; }
		}

		public override RepositoryItem PropertiesBase
		{
			get { return m_properties; }
		}

		public DateTime DateTime
		{
			get { return EditValue == null ? DateTime.MinValue : (DateTime)EditValue; }
			set { EditValue = value; }
		}

		protected override object Normalize(object value)
		{
			if (value == null || value == DBNull.Value)
			{
				return null;
			}
			DateTime date = Convert.ToDateTime(value);
			return date < m_properties.MinValue ? EditValue : (object)date;
		}

		protected override void ShowValue()
		{
			m_picker.Checked = EditValue != null;
			if (EditValue != null && (DateTime)EditValue >= m_picker.MinDate && (DateTime)EditValue <= m_picker.MaxDate)
			{
				m_picker.Value = (DateTime)EditValue;
			}
		}
	}
}

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemDateEdit : RepositoryItemButtonEdit
	{
		public DateTime MinValue { get; set; } = DateTime.MinValue;

		public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();

		public FormatInfo DisplayFormat { get; } = new FormatInfo();

		public FormatInfo EditFormat { get; } = new FormatInfo();
	}
}

namespace DevExpress.Utils
{
	public enum FormatType { None, Numeric, DateTime, Custom }

	/// <summary>How a value is turned into text.</summary>
	public class FormatInfo
	{
		public string FormatString { get; set; }

		public FormatType FormatType { get; set; }
	}
}
