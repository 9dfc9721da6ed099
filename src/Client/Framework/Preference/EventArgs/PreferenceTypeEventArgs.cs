using PELDEBEX.Client.Framework.Preference.Types;

namespace PELDEBEX.Client.Framework.Preference.EventArgs
{
	/// <summary>
	/// Names a page of the preferences dialog.
	/// </summary>
	public class PreferenceTypeEventArgs : System.EventArgs
	{
		public PreferenceTypeEventArgs(PreferenceType preferenceType)
		{
			PreferenceType = preferenceType;
		}

		public PreferenceType PreferenceType { get; }
	}
}
