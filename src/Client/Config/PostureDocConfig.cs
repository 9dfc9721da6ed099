namespace PELDEBEX.Client.Config
{
	/// <summary>The length unit of the PostureDoc reports.</summary>
	public enum MeasurementType
	{
		Cm,
		In,
	}

	/// <summary>
	/// Local settings of the PostureDoc report: header, footer, logo file, units and options.
	/// </summary>
	public class PostureDocConfig : ConfigBase<PostureDocConfig>
	{
		public string ClinicName
		{
			get { return Get(nameof(ClinicName), string.Empty); }
			set { Set(nameof(ClinicName), value); }
		}

		public string Address
		{
			get { return Get(nameof(Address), string.Empty); }
			set { Set(nameof(Address), value); }
		}

		public string PhoneNumber
		{
			get { return Get(nameof(PhoneNumber), string.Empty); }
			set { Set(nameof(PhoneNumber), value); }
		}

		public string Footer
		{
			get { return Get(nameof(Footer), string.Empty); }
			set { Set(nameof(Footer), value); }
		}

		/// <summary>The path of the logo image file.</summary>
		public string Logo
		{
			get { return Get(nameof(Logo), string.Empty); }
			set { Set(nameof(Logo), value); }
		}

		public MeasurementType Measurements
		{
			get { return Get(nameof(Measurements), MeasurementType.Cm); }
			set { Set(nameof(Measurements), value); }
		}

		public bool ShowDoctorsNotes
		{
			get { return Get(nameof(ShowDoctorsNotes), false); }
			set { Set(nameof(ShowDoctorsNotes), value); }
		}

		public bool ShowAnalysisHelp
		{
			get { return Get(nameof(ShowAnalysisHelp), false); }
			set { Set(nameof(ShowAnalysisHelp), value); }
		}
	}
}
