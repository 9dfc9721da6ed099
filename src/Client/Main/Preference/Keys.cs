namespace PELDEBEX.Client.Main.Preference
{
	/// <summary>
	/// String ids of the PostureDoc page. The phone id is spelt with a Cyrillic "Р", as the page
	/// spells it.
	/// </summary>
	public static class Keys
	{
		public const string AddressH = "AddressH";
		public const string ClinicNameH = "ClinicNameH";
		public const string CmH = "CmH";
		public const string DoctorsNotesH = "DoctorsNotesH";
		public const string FooterH = "FooterH";
		public const string InH = "InH";
		public const string LogoH = "LogoH";
		public const string MeasurementsH = "MeasurementsH";
		public const string ShowAnalysisHelpH = "ShowAnalysisHelpH";
		public const string ShowDoctorsNotesH = "ShowDoctorsNotesH";
		public const string РhoneNumberH = "РhoneNumberH";
	}
}
