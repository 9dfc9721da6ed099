using System;
using System.Windows.Forms;

namespace PELDEBEX.Client.Main.Preference
{
	/// <summary>
	/// The start of the program.
	/// </summary>
	internal static class Program
	{
		/// <summary>
		/// Opens the preferences dialog; until the dialog is in the build, it only readies WinForms.
		/// </summary>
		[STAThread]
		private static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
		}
	}
}
