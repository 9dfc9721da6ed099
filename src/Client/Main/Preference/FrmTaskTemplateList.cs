using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Main.Preference
{
	/// <summary>
	/// Edits the task templates of one task workflow (a task template list): adds, edits and removes
	/// templates, each in <see cref="FrmTaskTemplate"/>. It works on a copy of the list, which OK hands
	/// back in <see cref="EditTaskTemplateList"/>; Cancel leaves the list as it was.
	/// </summary>
	internal class FrmTaskTemplateList : Form
	{
		private readonly ListBox m_lstTemplates = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Subject" };
		private readonly Button m_btnNew = new Button { Dock = DockStyle.Left };
		private readonly Button m_btnEdit = new Button { Dock = DockStyle.Left };
		private readonly Button m_btnRemove = new Button { Dock = DockStyle.Left };
		private readonly Button m_btnOK = new Button { Dock = DockStyle.Right, DialogResult = DialogResult.OK };
		private readonly Button m_btnCancel = new Button { Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };

		public FrmTaskTemplateList(TaskTemplateList list)
		{
			EditTaskTemplateList = new TaskTemplateList
			{
				Id = list.Id,
				Name = list.Name,
				OrderIndex = list.OrderIndex,
				TaskTemplates = new List<TaskTemplate>(list.TaskTemplates),
			};
			Text = list.Name;
			Width = 400;
			Height = 300;
			m_btnNew.Text = LanguageService.GetString(PELDEBEX.Library.ClientLibrary.StringRegistry.AddCaption);
			m_btnEdit.Text = LanguageService.GetString("UI.TABLE.Edit");
			m_btnRemove.Text = LanguageService.GetString("PPACTDELETEFROMLST");
			m_btnOK.Text = LanguageService.GetString("Common.Button.Ok");
			m_btnCancel.Text = LanguageService.GetString("PPACTCANCEL");
			var buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
			buttons.Controls.AddRange(new Control[] { m_btnRemove, m_btnEdit, m_btnNew, m_btnCancel, m_btnOK });
			Controls.Add(m_lstTemplates);
			Controls.Add(buttons);
			AcceptButton = m_btnOK;
			CancelButton = m_btnCancel;
			m_btnNew.Click += OnNewClick;
			m_btnEdit.Click += OnEditClick;
			m_lstTemplates.DoubleClick += OnEditClick;
			m_btnRemove.Click += OnRemoveClick;
			m_lstTemplates.SelectedIndexChanged += (s, e) => m_btnEdit.Enabled = m_btnRemove.Enabled = m_lstTemplates.SelectedIndex >= 0;
			ShowTemplates(-1);
		}

		/// <summary>The list as edited here.</summary>
		public TaskTemplateList EditTaskTemplateList { get; }

		/// <summary>Adds a template made in the template dialog, named after the list and its place in it.</summary>
		private void OnNewClick(object sender, EventArgs e)
		{
			using (var frm = new FrmTaskTemplate())
			{
				frm.New(EditTaskTemplateList.Name + " " + (EditTaskTemplateList.TaskTemplates.Count + 1));
				if (frm.ShowDialog(this) == DialogResult.OK)
				{
					EditTaskTemplateList.TaskTemplates.Add(frm.Template);
					ShowTemplates(EditTaskTemplateList.TaskTemplates.Count - 1);
				}
			}
		}

		/// <summary>Edits the selected template on a copy, which takes its place on OK.</summary>
		private void OnEditClick(object sender, EventArgs e)
		{
			int index = m_lstTemplates.SelectedIndex;
			if (index < 0)
			{
				return;
			}
			using (var frm = new FrmTaskTemplate())
			{
				frm.Duplicate(EditTaskTemplateList.TaskTemplates[index]);
				if (frm.ShowDialog(this) == DialogResult.OK)
				{
					EditTaskTemplateList.TaskTemplates[index] = frm.Template;
					ShowTemplates(index);
				}
			}
		}

		private void OnRemoveClick(object sender, EventArgs e)
		{
			int index = m_lstTemplates.SelectedIndex;
			if (index >= 0)
			{
				EditTaskTemplateList.TaskTemplates.RemoveAt(index);
				ShowTemplates(Math.Min(index, EditTaskTemplateList.TaskTemplates.Count - 1));
			}
		}

		private void ShowTemplates(int selected)
		{
			m_lstTemplates.Items.Clear();
			foreach (TaskTemplate template in EditTaskTemplateList.TaskTemplates)
			{
				m_lstTemplates.Items.Add(template);
			}
			m_lstTemplates.SelectedIndex = selected;
			m_btnEdit.Enabled = m_btnRemove.Enabled = selected >= 0;
		}
	}
}
