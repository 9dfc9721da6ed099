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
	}
}
