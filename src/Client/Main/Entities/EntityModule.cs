using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELDEBEX.Client.Access.Cache.Shared;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Business;
using PELDEBEX.Client.Framework.Main.BusinessPanel.EventArgs;

namespace PELDEBEX.Client.Main.Entities
{
	/// <summary>
	/// The entity module as a picker: lists the stored entities (the categories, then the users) with
	/// check boxes, and raises EntitySelected with the ticked ones each time a box changes.
	/// </summary>
	public class EntityModule : IModule
	{
		private readonly CheckedListBox m_lstEntities = new CheckedListBox { CheckOnClick = true };

		private readonly List<EventModuleHandler> m_entitySelected = new List<EventModuleHandler>();

		public EntityModule(LoadOptionsArgs options)
		{
			m_lstEntities.Items.AddRange(CategoryDB.ReadAll().Cast<object>().Concat(UserDB.ReadAll()).ToArray());
			m_lstEntities.ItemCheck += OnItemCheck;
		}

		/// <summary>Holds nothing to free: its list belongs to the container it was shown in.</summary>
		public void Dispose()
		{
		}

		/// <summary>Shows the list inside parent, filling it when asked.</summary>
		public DialogResult ShowUI(bool bShowStatusBar, Control parent, bool fill)
		{
			m_lstEntities.Dock = fill ? DockStyle.Fill : DockStyle.None;
			parent.Controls.Add(m_lstEntities);
			return DialogResult.None;
		}

		/// <summary>The module raises only EntitySelected, to its listeners at once.</summary>
		public void AddSupportedEvent(ModuleEventKeys eventKey, EventModuleHandler handler, bool asynchronous)
		{
			m_entitySelected.Add(handler);
		}

		public object PerformAction(string action, object sender, object args)
		{
			return null;
		}

		/// <summary>The box changes after this event, so the changed item is read from its new state.</summary>
		private void OnItemCheck(object sender, ItemCheckEventArgs e)
		{
			var selected = new List<IEntityItem>();
			for (int i = 0; i < m_lstEntities.Items.Count; i++)
			{
				if (i == e.Index ? e.NewValue == CheckState.Checked : m_lstEntities.GetItemChecked(i))
				{
					selected.Add((IEntityItem)m_lstEntities.Items[i]);
				}
			}
			var args = new MultiEntityArgs(selected.ToArray());
			foreach (EventModuleHandler handler in m_entitySelected)
			{
				handler(ModuleEventKeys.EntitySelected.ToString(), this, args);
			}
		}
	}
}
