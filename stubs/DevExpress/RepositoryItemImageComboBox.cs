// Stand-in for the DevExpress image combo box settings (DevExpress.XtraEditors.Repository.
// RepositoryItemImageComboBox): a combo box whose items may carry images.
namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemImageComboBox : RepositoryItemComboBox
	{
	}
}
