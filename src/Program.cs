using System;
using System.Windows.Forms;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Framework.Preference.EventArgs;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Global;
using PELDEBEX.Client.Language;

namespace PELDEBEX.Client.Main.Preference
{
	/// <summary>
	/// The start of the program.
	/// </summary>
	internal static class Program
	{
		/// <summary>
		/// Signs in as the user the first argument names (admin when none), connects to the server and
		/// opens the preferences dialog, at the page the second argument names when there is one, in the
		/// language the user chose to use instead of the default one.
		/// </summary>
		[STAThread]
		private static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			ServerProvider.Connect();
			ServerProvider.SignIn(args.Length > 0 ? args[0] : "admin");
			ClientRegistry.LoadGlobalization();
			if (ClientRegistry.IfOverwriteLanguageSettings)
			{
				LanguageService.ChangeUILanguage(ClientRegistry.LanguageName);
			}
			var form = new FrmPreference();
			Global.Global.FrmMain = form;
			if (args.Length > 1)
			{
				var page = (PreferenceType)Enum.Parse(typeof(PreferenceType), args[1], true);
				form.PerformAction("Preference.Action.RequestAction", null, new PreferenceTypeEventArgs(page));
			}
			Application.Run(form);
		}
	}
}
