/*
 * Keys of the project and look-and-feel pages' texts. Each value is its field's name.
 */
namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// String ids of the project and look-and-feel pages.
	/// </summary>
	public static class TransKey
	{
		public const string Look_and_Feel = "Look_and_Feel";
		public const string Options = "Options";
		public const string Sample_Style = "Sample_Style";
		public const string Shared_Entry_Color = "Shared_Entry_Color";
		/// <summary>
		/// The key has no braces. If the file lacks it, GetString(key, args) formats the bare key
		/// through string.Format, which inserts no argument and returns the key unchanged.
		/// </summary>
		public const string Show__0__whose_Project_Status_is_Completed = "Show__0__whose_Project_Status_is_Completed";
		public const string Skin_Style = "Skin_Style";
		public const string Specify_the_look_and_feel_details_of_application = "Specify_the_look_and_feel_details_of_application";
		public const string Unchecking_could_improve_application_performance = "Unchecking_could_improve_application_performance";
	}
}
