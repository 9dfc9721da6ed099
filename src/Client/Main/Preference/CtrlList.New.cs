using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELDEBEX.Client.Language;
using PELDEBEX.Library.FormLibrary;

namespace PELDEBEX.Client.Main.Preference
{
	/// <summary>
	/// The New and Remove buttons of the list pages.
	/// </summary>
	public partial class CtrlList<T>
	{
		/// <summary>String id of the question before items are removed.</summary>
		protected const string MSG_CONFIRM_REMOVE = "MSG_CONFIRM_REMOVE";

		/// <summary>String id of the refusal to remove an item in use ({0} is its name).</summary>
		protected const string MSG_ITEM_IN_USE = "MSG_ITEM_IN_USE";

		/// <summary>
		/// Adds a new item, named and placed by OnAdding, as the focused row.
		/// </summary>
		private void OnNew(object sender, EventArgs e)
		{
			m_grvMain.CloseEditor();
			if (m_grvMain.IsEditing)
			{
				return;
			}
			T entity = OnAdding(new T());
			m_items.Add(entity);
			m_bdsMain.ResetBindings(false);
			m_grvMain.FocusedRowHandle = m_grvMain.GetRowHandle(m_items.ItemList.IndexOf(entity));
			OnChange();
		}

		/// <summary>
		/// Removes the selected items after the user confirms; an item in use stays, with a message.
		/// </summary>
		private void OnRemove(object sender, EventArgs e)
		{
			m_grvMain.CloseEditor();
			List<T> selected = m_grvMain.GetSelectedRows().Select(handle => (T)m_grvMain.GetRow(handle)).ToList();
			if (selected.Count == 0)
			{
				return;
			}
			if (PELDEBEXMessageBox.Show(LanguageService.GetString(MSG_CONFIRM_REMOVE), LanguageService.GetString("600005"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			bool removed = false;
			foreach (T entity in selected)
			{
				if (IsUsed(entity.Id))
				{
					PELDEBEXMessageBox.Show(LanguageService.GetString(MSG_ITEM_IN_USE, entity.Name), LanguageService.GetString("600005"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					continue;
				}
				m_items.Remove(entity);
				removed = true;
			}
			if (removed)
			{
				m_bdsMain.ResetBindings(false);
				OnChange();
			}
		}
	}
}
