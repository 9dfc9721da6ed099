using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PELDEBEX.Client.Access.Cache.Shared;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Business;
using PELDEBEX.Client.Framework.Default.EventArgs;
using PELDEBEX.Client.Framework.Main.BusinessPanel.EventArgs;
using PELDEBEX.Client.Language;

namespace PELDEBEX.Client.Main.Category
{
	/// <summary>
	/// The category module as a picker: lists the stored categories and hands back the chosen one.
	/// </summary>
	public class FrmSelectCategory : Form, IModule
	{
		private readonly ListBox m_lstCategories = new ListBox();

		private readonly Button m_btnOK = new Button();

		private readonly Button m_btnCancel = new Button();

		public FrmSelectCategory(LoadOptionsArgs options)
		{
			Text = EntityName.Category;
			m_lstCategories.Dock = DockStyle.Fill;
			m_lstCategories.Items.AddRange(new List<CategoryItem>(CategoryDB.ReadAll()).ToArray());
			m_lstCategories.DoubleClick += (s, e) => m_btnOK.PerformClick();
			m_btnOK.Text = LanguageService.GetString("OK");
			m_btnOK.DialogResult = DialogResult.OK;
			m_btnOK.Dock = DockStyle.Bottom;
			m_btnCancel.Text = LanguageService.GetString("Cancel");
			m_btnCancel.DialogResult = DialogResult.Cancel;
			m_btnCancel.Dock = DockStyle.Bottom;
			Controls.Add(m_lstCategories);
			Controls.Add(m_btnOK);
			Controls.Add(m_btnCancel);
			AcceptButton = m_btnOK;
			CancelButton = m_btnCancel;
		}

		/// <summary>Shows the picker as a dialog, owned by parent when one is given.</summary>
		public DialogResult ShowUI(bool bShowStatusBar, Control parent, bool fill)
		{
			return ShowDialog(parent);
		}

		/// <summary>The module raises no events, so it keeps no listener.</summary>
		public void AddSupportedEvent(ModuleEventKeys eventKey, EventModuleHandler handler, bool asynchronous)
		{
		}

		public object PerformAction(string actionName, object sender, object args)
		{
			if (actionName != ActionName.GetSelectedEntity_List)
			{
				return null;
			}
			var selected = new List<IEntityItem>();
			if (m_lstCategories.SelectedItem != null)
			{
				selected.Add((CategoryItem)m_lstCategories.SelectedItem);
			}
			return new ParameterEventArgs<IList<IEntityItem>>(selected);
		}
	}
}
