// Stand-in for the DevExpress in-place editors of grid cells: the editor a repository item makes
// (RepositoryItem.CreateEditor in DevExpress), with the item's settings.
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	internal static class InPlaceEditor
	{
		public static BaseEdit Create(RepositoryItem item)
		{
			switch (item)
			{
				case RepositoryItemCheckEdit check:
					return new CheckEdit();
				case RepositoryItemImageComboBox imageCombo:
					var imageEditor = new ComboBoxEdit();
					foreach (ImageComboBoxItem entry in imageCombo.Items)
					{
						imageEditor.Properties.Items.Add(entry.Value);
					}
					return imageEditor;
				case RepositoryItemComboBox combo:
					var comboEditor = new ComboBoxEdit();
					comboEditor.Properties.TextEditStyle = combo.TextEditStyle;
					comboEditor.Properties.Items.AddRange(combo.Items);
					return comboEditor;
				case RepositoryItemSpinEdit spin:
					var spinEditor = new SpinEdit();
					spinEditor.Properties.IsFloatValue = spin.IsFloatValue;
					spinEditor.Properties.MinValue = spin.MinValue;
					spinEditor.Properties.MaxValue = spin.MaxValue;
					return spinEditor;
				case RepositoryItemTextEdit text:
					var textEditor = new TextEdit();
					textEditor.Properties.MaxLength = text.MaxLength;
					return textEditor;
				default:
					return new TextEdit();
			}
		}
	}
}
