// Stand-in for the DevExpress editors (DevExpress.XtraEditors): each editor hosts one WinForms
// control (TextBox, CheckBox, ComboBox, NumericUpDown) and keeps its EditValue in step with it.
// A change by code or by the user raises EditValueChanging (which may cancel it), then
// EditValueChanged.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public abstract class BaseEdit : Control, ISupportInitialize
	{
		private object m_editValue;
		private bool m_syncing;

		protected BaseEdit()
		{
			Appearance = new AppearanceObject(this);
			Size = new Size(100, 20);
		}

		public event ChangingEventHandler EditValueChanging;

		public event EventHandler EditValueChanged;

		public AppearanceObject Appearance { get; }

		public abstract RepositoryItem PropertiesBase { get; }

		public virtual object EditValue
		{
			get { return m_editValue; }
			set { ChangeValue(value); }
		}

		public override string Text
		{
			get { return EditValue?.ToString() ?? string.Empty; }
			set { EditValue = value; }
		}

		public bool IsModified { get; set; }

		/// <summary>The bar manager that gives the editor its menus.</summary>
		public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }

		/// <summary>Converts a value to the type this editor keeps.</summary>
		protected virtual object Normalize(object value)
		{
			return value;
		}

		/// <summary>Shows the current EditValue in the hosted control.</summary>
		protected abstract void ShowValue();

		/// <summary>
		/// Sets a new value after EditValueChanging; a cancelled change puts the old value back in
		/// the hosted control. Returns whether the value was taken.
		/// </summary>
		protected bool ChangeValue(object value)
		{
			value = Normalize(value);
			if (Equals(value, m_editValue))
			{
				return true;
			}
			var args = new ChangingEventArgs(m_editValue, value);
			EditValueChanging?.Invoke(this, args);
			if (args.Cancel)
			{
				Sync();
				return false;
			}
			m_editValue = args.NewValue;
			Sync();
			IsModified = true;
			OnEditValueChanged();
			return true;
		}

		protected virtual void OnEditValueChanged()
		{
			EditValueChanged?.Invoke(this, EventArgs.Empty);
			base.OnTextChanged(EventArgs.Empty);
		}

		private void Sync()
		{
			if (m_syncing)
			{
				return;
			}
			m_syncing = true;
			try
			{
				ShowValue();
			}
			finally
			{
				m_syncing = false;
			}
		}

		/// <summary>True while the editor itself is writing to its hosted control.</summary>
		protected bool Syncing
		{
			get { return m_syncing; }
		}

		protected void Host(Control inner)
		{
			inner.Dock = DockStyle.Fill;
			Controls.Add(inner);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class TextEdit : BaseEdit
	{
		protected readonly TextBox m_textBox = new TextBox();
		private readonly RepositoryItemTextEdit m_properties;

		public TextEdit() : this(new RepositoryItemTextEdit())
		{
		}

		protected TextEdit(RepositoryItemTextEdit properties)
		{
			m_properties = properties;
			m_properties.Changed += (s, e) => ApplyProperties();
			m_textBox.TextChanged += (s, e) => { if (!Syncing) ChangeValue(m_textBox.Text); };
			Host(m_textBox);
			ApplyProperties();
		}

		public RepositoryItemTextEdit Properties
		{
			get { return m_properties; }
		}

		public override RepositoryItem PropertiesBase
		{
			get { return m_properties; }
		}

		public override object EditValue
		{
			// A null value reads as an empty string here, unlike DevExpress, where a TextEdit's
			// EditValue can stay null.
			get { return base.EditValue ?? string.Empty; }
			set { base.EditValue = value; }
		}

		public void SelectAll()
		{
			m_textBox.SelectAll();
		}

		protected virtual void ApplyProperties()
		{
			// A MaxLength of 0 becomes the TextBox default of 32767 characters, unlike DevExpress,
			// where 0 means no limit.
			m_textBox.MaxLength = m_properties.MaxLength > 0 ? m_properties.MaxLength : 32767;
			m_textBox.ReadOnly = m_properties.ReadOnly;
			// Any non-zero PasswordChar only turns on the system password character, so the
			// character given is not the one shown, unlike DevExpress.
			m_textBox.UseSystemPasswordChar = m_properties.UseSystemPasswordChar || m_properties.PasswordChar != '\0';
		}

		protected override void ShowValue()
		{
			m_textBox.Text = base.EditValue?.ToString() ?? string.Empty;
		}
	}

	public class CheckEdit : BaseEdit
	{
		private readonly CheckBox m_checkBox = new CheckBox();
		private readonly RepositoryItemCheckEdit m_properties = new RepositoryItemCheckEdit();

		public CheckEdit()
		{
			m_properties.Changed += (s, e) => m_checkBox.Text = m_properties.Caption;
			m_checkBox.CheckedChanged += (s, e) => { if (!Syncing) ChangeValue(m_checkBox.Checked); };
			Host(m_checkBox);
			base.EditValue = false;
		}

		public event EventHandler CheckedChanged;

		public RepositoryItemCheckEdit Properties
		{
			get { return m_properties; }
		}

		public override RepositoryItem PropertiesBase
		{
			get { return m_properties; }
		}

		public bool Checked
		{
			get { return (bool)EditValue; }
			set { EditValue = value; }
		}

		public CheckState CheckState
		{
			get { return Checked ? CheckState.Checked : CheckState.Unchecked; }
			// Indeterminate becomes Checked, and Normalize turns null into false, because this
			// stub keeps only two states, unlike DevExpress, which can hold and show
			// Indeterminate.
			set { Checked = value != CheckState.Unchecked; }
		}

		public override string Text
		{
			get { return m_properties.Caption; }
			set { m_properties.Caption = value; }
		}

		protected override object Normalize(object value)
		{
			return value is bool ? value : value != null && value != DBNull.Value && Convert.ToBoolean(value);
		}

		protected override void OnEditValueChanged()
		{
			base.OnEditValueChanged();
			CheckedChanged?.Invoke(this, EventArgs.Empty);
		}

		protected override void ShowValue()
		{
			m_checkBox.Checked = (bool)EditValue;
		}
	}

	public class ComboBoxEdit : BaseEdit
	{
		private readonly ComboBox m_comboBox = new ComboBox();
		private readonly RepositoryItemComboBox m_properties;

		public ComboBoxEdit() : this(new RepositoryItemComboBox())
		{
		}

		protected ComboBoxEdit(RepositoryItemComboBox properties)
		{
			m_properties = properties;
			m_properties.Changed += (s, e) => ApplyProperties();
			m_properties.Items.Changed += (s, e) => ShowItems();
			m_comboBox.SelectedIndexChanged += (s, e) => { if (!Syncing) ChangeValue(m_comboBox.SelectedItem); };
			m_comboBox.TextChanged += (s, e) => { if (!Syncing && m_comboBox.DropDownStyle == ComboBoxStyle.DropDown) ChangeValue(m_comboBox.Text); };
			Host(m_comboBox);
			ApplyProperties();
			ShowItems();
		}

		public event EventHandler SelectedIndexChanged;

		public event EventHandler SelectedValueChanged;

		public RepositoryItemComboBox Properties
		{
			get { return m_properties; }
		}

		public override RepositoryItem PropertiesBase
		{
			get { return m_properties; }
		}

		public int SelectedIndex
		{
			get { return m_properties.Items.IndexOf(EditValue); }
			set { EditValue = value >= 0 && value < m_properties.Items.Count ? m_properties.Items[value] : null; }
		}

		public object SelectedItem
		{
			get { return SelectedIndex >= 0 ? EditValue : null; }
			set { EditValue = value; }
		}

		protected override void OnEditValueChanged()
		{
			base.OnEditValueChanged();
			SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
			SelectedValueChanged?.Invoke(this, EventArgs.Empty);
		}

		private void ApplyProperties()
		{
			m_comboBox.DropDownStyle = m_properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
			// ReadOnly disables the whole combo box here, unlike DevExpress, where a read-only
			// editor stays enabled and only refuses edits.
			m_comboBox.Enabled = !m_properties.ReadOnly;
		}

		private void ShowItems()
		{
			m_comboBox.BeginUpdate();
			m_comboBox.Items.Clear();
			foreach (object item in m_properties.Items)
			{
				m_comboBox.Items.Add(item);
			}
			m_comboBox.EndUpdate();
			ShowValue();
		}

		protected override void ShowValue()
		{
			int index = m_properties.Items.IndexOf(EditValue);
			m_comboBox.SelectedIndex = index < m_comboBox.Items.Count ? index : -1;
			if (index < 0 && m_comboBox.DropDownStyle == ComboBoxStyle.DropDown)
			{
				m_comboBox.Text = EditValue?.ToString() ?? string.Empty;
			}
		}
	}

	public class SpinEdit : BaseEdit
	{
		private readonly NumericUpDown m_upDown = new NumericUpDown();
		private readonly RepositoryItemSpinEdit m_properties = new RepositoryItemSpinEdit();

		public SpinEdit()
		{
			m_upDown.Minimum = decimal.MinValue;
			m_upDown.Maximum = decimal.MaxValue;
			m_properties.Changed += (s, e) => ApplyProperties();
			m_upDown.ValueChanged += (s, e) => { if (!Syncing) ChangeValue(m_upDown.Value); };
			m_upDown.Leave += (s, e) => TakeTypedValue();
			Host(m_upDown);
			base.EditValue = 0m;
		}

		public RepositoryItemSpinEdit Properties
		{
			get { return m_properties; }
		}

		public override RepositoryItem PropertiesBase
		{
			get { return m_properties; }
		}

		/// <summary>The value, with digits typed into the box taken first.</summary>
		public override object EditValue
		{
			get { TakeTypedValue(); return base.EditValue; }
			set { base.EditValue = value; }
		}

		public decimal Value
		{
			get { return (decimal)EditValue; }
			set { EditValue = value; }
		}

		/// <summary>
		/// Keeps the value a decimal within MinValue..MaxValue (both 0 means no limit), whole unless
		/// IsFloatValue.
		/// </summary>
		protected override object Normalize(object value)
		{
			decimal number = value == null || value == DBNull.Value || value as string == string.Empty ? 0m : Convert.ToDecimal(value);
			if (!m_properties.IsFloatValue)
			{
				number = Math.Round(number);
			}
			if (m_properties.MinValue != 0 || m_properties.MaxValue != 0)
			{
				number = Math.Min(Math.Max(number, m_properties.MinValue), m_properties.MaxValue);
			}
			return number;
		}

		/// <summary>Takes the digits typed into the box (the box itself takes only its arrows), as when it is left.</summary>
		private void TakeTypedValue()
		{
			if (!Syncing && decimal.TryParse(m_upDown.Text, out decimal typed))
			{
				ChangeValue(typed);
			}
		}

		private void ApplyProperties()
		{
			m_upDown.DecimalPlaces = m_properties.IsFloatValue ? 2 : 0;
			m_upDown.Increment = m_properties.Increment;
			m_upDown.ReadOnly = m_properties.ReadOnly;
		}

		protected override void ShowValue()
		{
			m_upDown.Value = (decimal)EditValue;
		}
	}
}
