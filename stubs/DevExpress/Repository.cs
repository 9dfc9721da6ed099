// Stand-in for the DevExpress repository items (DevExpress.XtraEditors.Repository): the settings of
// an editor. An editor listens to Changed and applies them to the WinForms control it hosts.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItem : Component, ISupportInitialize
	{
		private bool m_readOnly;

		public event EventHandler Changed;

		/// <summary>Raised when the value of an in-place editor made from this item changes.</summary>
		public event EventHandler EditValueChanged;

		public bool ReadOnly
		{
			get { return m_readOnly; }
			set { m_readOnly = value; OnChanged(); }
		}

		public bool AutoHeight { get; set; } = true;

		public string Name { get; set; }

		public object Tag { get; set; }

		public BorderStyles BorderStyle { get; set; }

		protected void OnChanged()
		{
			Changed?.Invoke(this, EventArgs.Empty);
		}

		public virtual void RaiseEditValueChanged(object editor)
		{
			EditValueChanged?.Invoke(editor, EventArgs.Empty);
		}

		/// <summary>Raised before the value of an in-place editor made from this item changes; may cancel it.</summary>
		public event DevExpress.XtraEditors.Controls.ChangingEventHandler EditValueChanging;

		public void RaiseEditValueChanging(object editor, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
			EditValueChanging?.Invoke(editor, e);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			OnChanged();
		}

		/// <summary>Raised when the editor of a grid cell made from this item is clicked.</summary>
		public event EventHandler Click;

		/// <summary>Raises Click; the grid calls it when the cell's editor is clicked.</summary>
		public void RaiseClick()
		{
			Click?.Invoke(this, EventArgs.Empty);
		}
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		private int m_maxLength;
		private char m_passwordChar;
		private bool m_useSystemPasswordChar;

		public int MaxLength
		{
			get { return m_maxLength; }
			set { m_maxLength = value; OnChanged(); }
		}

		public char PasswordChar
		{
			get { return m_passwordChar; }
			set { m_passwordChar = value; OnChanged(); }
		}

		public bool UseSystemPasswordChar
		{
			get { return m_useSystemPasswordChar; }
			set { m_useSystemPasswordChar = value; OnChanged(); }
		}

		public MaskProperties Mask { get; } = new MaskProperties();

		public bool HideSelection { get; set; } = true;

		public MaskSettings MaskSettings { get; } = new MaskSettings();
		/// <summary>The text a cell shows when it holds no value.</summary>
		public string NullText { get; set; }
	}

	public class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

		/// <summary>Raised when a button of an editor made from this item is pressed.</summary>
		public event ButtonPressedEventHandler ButtonClick;

		public void RaiseButtonClick(object editor, ButtonPressedEventArgs e)
		{
			ButtonClick?.Invoke(editor, e);
		}

		public TextEditStyles TextEditStyle { get; set; }
	}

	public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
	{
		private bool m_isFloatValue = true;
		private decimal m_increment = 1m;

		public bool IsFloatValue
		{
			get { return m_isFloatValue; }
			set { m_isFloatValue = value; OnChanged(); }
		}

		public decimal Increment
		{
			get { return m_increment; }
			set { m_increment = value; OnChanged(); }
		}

		public decimal MinValue { get; set; }

		public decimal MaxValue { get; set; }
	}

	public class RepositoryItemComboBox : RepositoryItemButtonEdit
	{
		private TextEditStyles m_textEditStyle;

		public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();

		public new TextEditStyles TextEditStyle
		{
			get { return m_textEditStyle; }
			set { m_textEditStyle = value; OnChanged(); }
		}
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		private string m_caption = string.Empty;

		/// <summary>Raised when an in-place editor made from this item is checked or unchecked.</summary>
		public event EventHandler CheckedChanged;

		public override void RaiseEditValueChanged(object editor)
		{
			base.RaiseEditValueChanged(editor);
			CheckedChanged?.Invoke(editor, EventArgs.Empty);
		}

		public string Caption
		{
			get { return m_caption; }
			set { m_caption = value ?? string.Empty; OnChanged(); }
		}
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

	public enum ButtonPredefines { Combo, Ellipsis, Glyph, Plus, Minus, Delete, OK, Close, SpinUp, SpinDown }

	public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

	public class ChangingEventArgs : CancelEventArgs
	{
		public ChangingEventArgs(object oldValue, object newValue)
		{
			OldValue = oldValue;
			NewValue = newValue;
		}

		public object OldValue { get; }

		public object NewValue { get; set; }
	}

	public class EditorButton
	{
		public EditorButton()
		{
		}

		public EditorButton(ButtonPredefines kind)
		{
			Kind = kind;
		}

		public ButtonPredefines Kind { get; set; }

		public string Caption { get; set; }

		public bool Visible { get; set; } = true;

		public System.Drawing.Image Image { get; set; }

		public string ToolTip { get; set; }
	}

	public class EditorButtonCollection : Collection<EditorButton>
	{
		public void AddRange(EditorButton[] buttons)
		{
			foreach (EditorButton button in buttons)
			{
				Add(button);
			}
		}
	}

	/// <summary>The items of a combo box; Changed tells the editor to show them again.</summary>
	public class ComboBoxItemCollection : Collection<object>
	{
		public event EventHandler Changed;

		/// <summary>Adds an item at the end and returns its index.</summary>
		public new int Add(object item)
		{
			base.Add(item);
			return Count - 1;
		}

		public void AddRange(ICollection items)
		{
			foreach (object item in items)
			{
				Items.Add(item);
			}
			Changed?.Invoke(this, EventArgs.Empty);
		}

		protected override void InsertItem(int index, object item)
		{
			base.InsertItem(index, item);
			Changed?.Invoke(this, EventArgs.Empty);
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			Changed?.Invoke(this, EventArgs.Empty);
		}

		protected override void SetItem(int index, object item)
		{
			base.SetItem(index, item);
			Changed?.Invoke(this, EventArgs.Empty);
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			Changed?.Invoke(this, EventArgs.Empty);
		}
	}
}

namespace DevExpress.XtraEditors.Mask
{
	public enum MaskType { None, Numeric, RegEx, Simple, Regular, DateTime }

	public class MaskProperties
	{
		public string EditMask { get; set; }

		public MaskType MaskType { get; set; }

		public bool UseMaskAsDisplayFormat { get; set; }
	}
}
