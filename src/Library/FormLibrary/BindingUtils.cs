using System;
using System.Windows.Forms;

namespace PELDEBEX.Library.FormLibrary
{
	/// <summary>
	/// Conversions for data bindings.
	/// </summary>
	public static class BindingUtils
	{
		/// <summary>Shows a bound bool switched over: true as false and false as true.</summary>
		public static void SwitchBool(object sender, ConvertEventArgs e)
		{
			if (e.Value is bool)
			{
				e.Value = !(bool)e.Value;
			}
		}

		/// <summary>Shows a bound UTC time as local time.</summary>
		public static void SwitchToLocalTime(object sender, ConvertEventArgs e)
		{
			if (e.Value is DateTime)
			{
				e.Value = DateTime.SpecifyKind((DateTime)e.Value, DateTimeKind.Utc).ToLocalTime();
			}
		}

		/// <summary>Stores an edited local time as UTC.</summary>
		public static void SwitchToUTCTime(object sender, ConvertEventArgs e)
		{
			if (e.Value is DateTime)
			{
				e.Value = ((DateTime)e.Value).ToUniversalTime();
			}
		}
	}
}
