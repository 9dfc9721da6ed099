/*
 * Fills a check list with the given users, checking those whose Id is in selected, and offers the
 * given user groups in a drop-down. Picking a group only adds checks for those of its members that
 * appear in the list. It never clears a check, so several groups can be combined and earlier
 * checks stay. After OK, the caller reads the result from GetSelectedUsers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Permission;

namespace PELDEBEX.Client.Property
{
	/// <summary>
	/// Picks users from a list: the given ones start checked, and choosing a user group checks its
	/// members.
	/// </summary>
	public class FrmChooseUser : Form
	{
		private readonly CheckedListBox m_lstUsers = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, DisplayMember = "Name" };
		private readonly ComboBox m_cboGroups = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name" };

		public FrmChooseUser(IList<UserView> users, IList<UserGroup> userGroups, ISet<Guid> selected)
		{
			Text = "Users";
			StartPosition = FormStartPosition.CenterParent;
			foreach (UserView user in users)
			{
				m_lstUsers.Items.Add(user, selected.Contains(user.Id));
			}
			m_cboGroups.Items.AddRange(userGroups.ToArray<object>());
			m_cboGroups.SelectedIndexChanged += OnGroupChosen;
			var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
			var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
			var buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
			buttons.Controls.Add(ok);
			buttons.Controls.Add(cancel);
			// The Fill list is added first so that the Top combo and the Bottom panel, which are
			// docked before it, take their edges and the list gets the space that is left.
			Controls.Add(m_lstUsers);
			Controls.Add(m_cboGroups);
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		/// <summary>The checked users.</summary>
		public IList<UserView> GetSelectedUsers()
		{
			return m_lstUsers.CheckedItems.Cast<UserView>().ToList();
		}


		private void OnGroupChosen(object sender, EventArgs e)
		{
			var group = (UserGroup)m_cboGroups.SelectedItem;
			for (int i = 0; i < m_lstUsers.Items.Count; i++)
			{
				if (group.UserIds.Contains(((UserView)m_lstUsers.Items[i]).Id))
				{
					m_lstUsers.SetItemChecked(i, true);
				}
			}
		}
	}
}
