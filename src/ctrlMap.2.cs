/*
 * Shows and saves the map preferences: the map provider, whether to show the user's address and a
 * route, and the distance unit. LoadControls fills the combos from the static Map settings and
 * selects the saved values. The change handlers then show the restart warning whenever a choice
 * differs from what is saved, and SaveChanges writes the choices back to Map and persists them.
 * The control subscribes to the language service's change event when built and detaches in
 * Dispose, and it relabels itself on each language change.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using PELDEBEX.Client.Language;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Framework.Preference;
using PELDEBEX.Client.Framework.Preference.Types;

namespace PELDEBEX.Client.Main.Preference
{
	public partial class ctrlMap : BasePreference
	{
		/// <summary>
		/// Parallel to the provider combo's items: the combo's selected index is used directly as
		/// an index into this array.
		/// </summary>
		private Map.ProviderType[] m_names;

		public ctrlMap()
		{
			InitializeComponent();

			InitControls();
			InitEvents();
		}

		public override PreferenceType PreferenceType
		{
			get { return PreferenceType.Map; }
		}

		private void InitControls()
		{			
			ChangeUILanguage();
		}

		private void InitEvents()
		{
			this.m_chkShowMyAddress.CheckedChanged += new EventHandler(m_chkShowMyAddress_CheckedChanged);
			this.m_cboProvider.SelectedIndexChanged += new EventHandler(m_cboProvider_SelectedIndexChanged);
			this.m_cboDistanceUnit.SelectedIndexChanged += new EventHandler(m_cboDistanceUnit_SelectedIndexChanged);
			LanguageService.OnLanguageChanged += new LanguageChangedDlg(LanguageService_OnLanguageChanged);
		}

		void m_cboDistanceUnit_SelectedIndexChanged(object sender, EventArgs e)
		{
			int index = m_cboDistanceUnit.SelectedIndex;
			// Compares display text rather than enum values, because the combo holds only
			// localized names; the warning appears when the chosen text differs from the localized
			// name of the saved unit.
			m_lblRestartWarning.Visible = LanguageService.GetString(Map.DistanceUnit == Map.DistanceUnits.miles ? @"Map.DistanceUnits.Miles" : @"Map.DistanceUnits.Kilometers") != m_cboDistanceUnit.Properties.Items[index].ToString();
		}

		void m_cboProvider_SelectedIndexChanged(object sender, EventArgs e)
		{
			int index = m_cboProvider.SelectedIndex;
			m_lblRestartWarning.Visible = m_names[index] != Map.Provider;
            // The distance unit controls are shown only for GoogleMapFull; selecting MapPoint
            // hides both labels and the unit combo.
            bool enabled = (m_names[index] == Map.ProviderType.GoogleMapFull);
            m_lblScaleUnit1.Visible = enabled;
            m_lblScaleUnit2.Visible = enabled;
            m_cboDistanceUnit.Visible = enabled;
		}

		protected override void LoadControls()
		{
			// This must be assigned before SelectedIndex is set below, since that assignment
			// raises the provider handler, which indexes this array.
			m_names = new Map.ProviderType[]
				{
					Map.ProviderType.MapPoint,
					Map.ProviderType.GoogleMapFull
				};

			List<string> list = new List<string>();

			for (int i = 0; i < m_names.Length; i++)
			{
				list.Add(PELDEBEX.Utils.Common.Format.GetDescription(m_names[i]));
			}
			m_cboProvider.Properties.Items.AddRange(list);

			// If the saved provider is not in the array, nothing is selected and SelectedIndex
			// stays -1, which SaveChanges treats as nothing to save.
			for (int i = 0; i < m_names.Length; i++)
			{
				if (m_names[i] == Map.Provider)
				{
					m_cboProvider.SelectedIndex = i;
					break;
				}
			}

			m_chkShowMyAddress.Checked = Map.IfShowMyAddress;
			// The route option only makes sense with the address shown, so it is disabled and
			// unchecked unless both the address box and the saved route flag are set.
			m_chkShowRoute.Enabled = m_chkShowMyAddress.Checked;

			m_chkShowRoute.Checked = m_chkShowMyAddress.Checked && Map.IfShowRoute;

            List<string> rst=new List<string>();
            rst.Add(LanguageService.GetString(@"Map.DistanceUnits.Miles"));
            rst.Add(LanguageService.GetString(@"Map.DistanceUnits.Kilometers"));
            m_cboDistanceUnit.Properties.Items.AddRange(rst);
            // The saved unit is matched by text: with miles saved, item 0's text equals the
            // localized Miles string, so index 0 is selected; otherwise index 1 is.
            if (m_cboDistanceUnit.Properties.Items[0].ToString() == LanguageService.GetString(Map.DistanceUnit == Map.DistanceUnits.miles ? @"Map.DistanceUnits.Miles" : @"Map.DistanceUnits.Kilometers"))
                m_cboDistanceUnit.SelectedIndex = 0;
            else
                m_cboDistanceUnit.SelectedIndex = 1;
		}

		protected override bool SaveChanges()
		{
			int index = m_cboProvider.SelectedIndex;
			// With no provider selected, no setting is written, including the two check boxes, and
			// the page still reports success.
			if (index == -1)
				return true;
			Map.ProviderType newProvider = m_names[index];
			Map.IfShowRoute = m_chkShowRoute.Checked;
			Map.IfShowMyAddress = m_chkShowMyAddress.Checked;

			if (newProvider != Map.Provider)
				Map.Provider = newProvider;

            PELDEBEX.Client.Config.Map.DistanceUnits du = PELDEBEX.Client.Config.Map.DistanceUnits.miles;
            // Index 0 is always Miles; any other choice is read as kilometers.
            if (m_cboDistanceUnit.SelectedIndex == 0)
                du = PELDEBEX.Client.Config.Map.DistanceUnits.miles;
            else
                du = PELDEBEX.Client.Config.Map.DistanceUnits.kilpmeters;

            // The unit is assigned only when it changed; SaveConfig below then persists all Map
            // settings together.
            if (du != PELDEBEX.Client.Config.Map.DistanceUnit)
                PELDEBEX.Client.Config.Map.DistanceUnit = du;

			PELDEBEX.Client.Config.Map.InstanceOf().SaveConfig();
			return true;
		}

		private void m_chkShowMyAddress_CheckedChanged(object sender, EventArgs e)
		{
			// Rechecking the address box restores the saved route flag rather than any earlier
			// on-screen choice.
			m_chkShowRoute.Enabled = m_chkShowMyAddress.Checked;
			m_chkShowRoute.Checked = m_chkShowMyAddress.Checked && Map.IfShowRoute;
		}

		private void LanguageService_OnLanguageChanged(object sender, string newLanguage)
		{
			// The event can be raised off the UI thread, so the relabelling is marshalled to the
			// control's thread.
			if (InvokeRequired)
				BeginInvoke(new ChangeUILanguageDlg(ChangeUILanguage));
			else
				ChangeUILanguage();
		}

		private delegate void ChangeUILanguageDlg();
		private void ChangeUILanguage()
		{
			// When the language service is disabled, the designer's English texts stay.
			if (!LanguageService.Enabled)
				return;
			m_lblInfo.Text = LanguageService.GetString("Form.Main.Preference.ctrlMap.m_lblInfo");
			m_lblRestartWarning.Text = LanguageService.GetString("Form.Main.Preference.ctrlMap.m_lblRestartWarning");
			m_chkShowMyAddress.Text = LanguageService.GetString("Form.Main.Preference.ctrlMap.m_chkShowMyAddress");
			m_chkShowRoute.Text = LanguageService.GetString("Form.Main.Preference.ctrlMap.m_chkShowRoute");
            m_lblScaleUnit1.Text = LanguageService.GetString("Form.Main.Preference.ctrlMap.m_lblScaleUnit1");
            m_lblScaleUnit2.Text = LanguageService.GetString("Form.Main.Preference.ctrlMap.m_lblScaleUnit2");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Detaching keeps the language service's event from still referencing this control
				// after it is disposed.
				LanguageService.OnLanguageChanged -= new LanguageChangedDlg(LanguageService_OnLanguageChanged);
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
			
	}
}
