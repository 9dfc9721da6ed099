/*
 * Lists every stored user, checked when its id is in the group's UserIds, and OnOk replaces
 * UserIds with the ids of the checked users. UserGroup must be set before the form loads, since
 * OnLoad reads it, and Cancel closes without writing anything back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Permission;
using PELDEBEX.ServerCluster.Security;

namespace PELDEBEX.Client.Main.Preference
{
	/// <summary>
	/// Chooses the members of a user group: every user, checked when a member. OK writes the
	/// checked users to the group.
	/// </summary>
	public class FrmUserGroup : XtraForm
	{
		private readonly CheckedListBox m_lstUsers = new CheckedListBox();

		private readonly SimpleButton m_cmdOk = new SimpleButton();

		private readonly SimpleButton m_cmdCancel = new SimpleButton();

		private UserGroup m_userGroup;

		public FrmUserGroup()
		{
			Text = LanguageService.GetString(LanguageSection.PreferenceUserGroup, "Members");
			ClientSize = new System.Drawing.Size(300, 320);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			m_lstUsers.SetBounds(12, 12, 276, 260);
			m_lstUsers.CheckOnClick = true;
			m_lstUsers.DisplayMember = nameof(User.Name);
			// In the 300x320 client area the list spans x 12 to 288 and the buttons end at 207 and
			// 288, so Cancel's right edge lines up with the list's, and their bottom at 308 leaves
			// the same 12-pixel margin.
			m_cmdOk.SetBounds(132, 284, 75, 24);
			m_cmdOk.Text = LanguageService.GetString(LanguageStrings.BTN_SAVE);
			// OK has no DialogResult of its own, so OnOk sets it after writing the ids, and that
			// is what closes the dialog.
			m_cmdOk.Click += OnOk;
			m_cmdCancel.SetBounds(213, 284, 75, 24);
			m_cmdCancel.Text = LanguageService.GetString(LanguageStrings.BTN_CANCEL);
			m_cmdCancel.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { m_lstUsers, m_cmdOk, m_cmdCancel });
			AcceptButton = m_cmdOk;
			CancelButton = m_cmdCancel;
			Load += OnLoad;
		}

		/// <summary>The group to edit.</summary>
		public UserGroup UserGroup
		{
			get { return m_userGroup; }
			set { m_userGroup = value; }
		}

		private void OnLoad(object sender, EventArgs e)
		{
			foreach (User user in ServerProvider.Host.Store.Table<User>())
			{
				m_lstUsers.Items.Add(user, m_userGroup.UserIds.Contains(user.Id));
			}
		}

		private void OnOk(object sender, EventArgs e)
		{
			m_userGroup.UserIds = m_lstUsers.CheckedItems.Cast<User>().Select(user => user.Id).ToList();
			DialogResult = DialogResult.OK;
		}
	}
}
