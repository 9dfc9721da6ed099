// Stand-in for the DevExpress font picker (DevExpress.XtraEditors.FontEdit): a combo box listing
// the font families installed on the machine.
using System.Drawing;
using System.Drawing.Text;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public class FontEdit : ComboBoxEdit
	{
		public FontEdit() : base(new RepositoryItemFontEdit())
		{
		}

		public new RepositoryItemFontEdit Properties
		{
			get { return (RepositoryItemFontEdit)base.Properties; }
		}
	}
}

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemFontEdit : RepositoryItemComboBox
	{
		public RepositoryItemFontEdit()
		{
			using (var fonts = new InstalledFontCollection())
			{
				foreach (FontFamily family in fonts.Families)
				{
					Items.Add(family.Name);
				}
			}
		}

		public DefaultBoolean AllowNullInput { get; set; }
	}
}

namespace DevExpress.Utils
{
	public enum DefaultBoolean { True, False, Default }
}
