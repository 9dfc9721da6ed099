using PELDEBEX.Client.Language;

namespace PELDEBEX.Client.Main.Preference
{
	public partial class CtrlOpportunityFields
	{
		/// <summary>Gives the column the grid texts leave out, the field id, its text.</summary>
		private void InitUIText()
		{
			gridColumn1.Caption = LanguageService.GetString("Type");
		}
	}
}
