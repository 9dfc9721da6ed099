// Stand-in for the DevExpress editor container (DevExpress.XtraEditors.Container): the base of the
// controls that edit their cells in place with editors made from repository items, and the event
// that checks a value before an in-place editor hands it back.
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Container
{
	public class EditorContainer : Control
	{
		public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

		/// <summary>Makes the in-place editor for a repository item, with its settings.</summary>
		protected internal static BaseEdit CreateEditor(RepositoryItem item)
		{
			BaseEdit editor;
			var images = item as RepositoryItemImageComboBox;
			var combo = item as RepositoryItemComboBox;
			var spin = item as RepositoryItemSpinEdit;
			var text = item as RepositoryItemTextEdit;
			var button = item as RepositoryItemButtonEdit;
			if (images != null)
			{
				var edit = new ComboBoxEdit();
				edit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
				foreach (ImageComboBoxItem image in images.Items)
				{
					edit.Properties.Items.Add(image.Value);
				}
				editor = edit;
			}
			else if (combo != null)
			{
				var edit = new ComboBoxEdit();
				edit.Properties.TextEditStyle = combo.TextEditStyle;
				edit.Properties.Items.AddRange(combo.Items);
				editor = edit;
			}
			else if (spin != null)
			{
				var edit = new SpinEdit();
				edit.Properties.IsFloatValue = spin.IsFloatValue;
				edit.Properties.MinValue = spin.MinValue;
				edit.Properties.MaxValue = spin.MaxValue;
				editor = edit;
			}
			else if (item is RepositoryItemCheckEdit)
			{
				editor = new CheckEdit();
			}
			else if (item is RepositoryItemColorEdit)
			{
				editor = new ColorEdit();
			}
			else if (button != null)
			{
				var edit = new ButtonEdit();
				edit.Properties.MaxLength = button.MaxLength;
				edit.ButtonClick += (s, e) => button.RaiseButtonClick(s, e);
				editor = edit;
			}
			else
			{
				var edit = new TextEdit();
				edit.Properties.MaxLength = text != null ? text.MaxLength : 0;
				editor = edit;
			}
			if (item != null)
			{
				editor.PropertiesBase.ReadOnly = item.ReadOnly;
			}
			return editor;
		}

		/// <summary>Passes an in-place editor's value changes on to its item's EditValueChanged (and an image
		/// combo's SelectedValueChanged), and a click on it or its button to the item's Click.</summary>
		protected internal static void ForwardChanges(BaseEdit editor, RepositoryItem item)
		{
			if (item != null)
			{
				editor.EditValueChanged += (s, e) => item.RaiseEditValueChanged(s);
				editor.Click += (s, e) => item.RaiseClick();
				foreach (Control inner in editor.Controls)
				{
					inner.Click += (s, e) => item.RaiseClick();
				}
				var images = item as RepositoryItemImageComboBox;
				if (images != null)
				{
					((ComboBoxEdit)editor).SelectedValueChanged += (s, e) => images.RaiseSelectedValueChanged(s);
				}
			}
		}
	}
}

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemCollection : Collection<RepositoryItem>
	{
		public void AddRange(RepositoryItem[] items)
		{
			foreach (RepositoryItem item in items)
			{
				Add(item);
			}
		}
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

	public class BaseContainerValidateEditorEventArgs : EventArgs
	{
		public BaseContainerValidateEditorEventArgs(object value)
		{
			Value = value;
		}

		public object Value { get; set; }

		public bool Valid { get; set; } = true;

		public string ErrorText { get; set; }
	}
}
