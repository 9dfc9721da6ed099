// Stand-in for the DevExpress checked combo box settings
// (DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit): the items it offers. In a
// grid cell it edits the chosen items as text, separated by commas.
namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
	{
		/// <summary>The items offered.</summary>
		public object DataSource { get; set; }

		/// <summary>The property of an item that it shows.</summary>
		public string DisplayMember { get; set; }

		/// <summary>The property of an item that the cell holds.</summary>
		public string ValueMember { get; set; }
	}
}
