/*
 * Hosts a CtrlAutoItemUnit<T> editor for project items inside a preference page and turns its
 * pending edits into persistence calls. LoadControls hands the unit the form callbacks, its meta
 * types, the single Project item type and the items from LoadItems. On Apply, SaveChanges checks
 * the unit's Added and Updated lists, then calls RemoveItem, UpdateItem and SaveItem, resets the
 * unit and reloads it from LoadItems. Derived classes supply the storage through the virtual
 * hooks, which do nothing here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELDEBEX.Client.Language;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using DevExpress.XtraEditors;

namespace PELDEBEX.Client.Main.Preference
{
	public class CtrlAutoItem<T> : BasePreference where T : IEntityAutoItem, new()
	{
		protected CtrlAutoItemUnit<T> m_ctrlAutoItemUnit;

		private IContainer components;

		private Label lblSplit;

		private PanelControl m_pnlContent;

		private TextEdit m_txtSplitter;

		/// <summary>
		/// The base constructor has already built the title controls. InitializeComponent must run
		/// before InitProject, because it creates m_pnlContent. InitProject must run before
		/// InitEventHandlers, which subscribes to the unit that InitProject creates.
		/// </summary>
		public CtrlAutoItem()
		{
			this.InitializeComponent();
			InitProject();
			InitEventHandlers();
		}

		private void InitProject()
		{
			base.SuspendLayout();
			this.m_ctrlAutoItemUnit = new CtrlAutoItemUnit<T>
			{
				Dock = DockStyle.Fill
			};
			this.m_pnlContent.Controls.Add(this.m_ctrlAutoItemUnit);
			UpdateLanguage();
			base.ResumeLayout();
		}

		private void InitEventHandlers()
		{
			m_ctrlAutoItemUnit.Modified += ProjectType_Modified;
			LanguageService.LanguageChanged += LanguageService_LanguageChanged;
		}

		private void ProjectType_Modified(object sender, EventArgs e)
		{
			// Clearing the text first makes the next assignment a real change even when the box
			// already reads Changes, so each unit edit reaches text-change listeners on the hidden
			// box.
			m_txtSplitter.Text = "";
			m_txtSplitter.Text = "Changes";
		}

		protected virtual string GetTitle()
		{
			return "";
		}

		protected virtual IList<T> LoadItems()
		{
			return new List<T>();
		}

		protected virtual void RemoveItem(T meta)
		{
		}

		protected virtual void UpdateItem(T meta)
		{
		}

		protected virtual void SaveItem(T meta)
		{
		}

		protected virtual bool NewItemForm(ItemType type, string name, out Guid newId)
		{
			newId = Guid.Empty;
			return true;
		}

		protected virtual bool LoadItemForm(Guid id, ItemType type)
		{
			return true;
		}

		protected override void LoadControls()
		{
			m_ctrlAutoItemUnit.NewItemForm = NewItemForm;
			m_ctrlAutoItemUnit.LoadItemForm = LoadItemForm;
			m_ctrlAutoItemUnit.LoadMetaTypes();
			var itemTypes = new List<ItemType>
			{
				ItemType.Project
			};
			m_ctrlAutoItemUnit.LoadItemTypes(itemTypes);
			var metas = LoadItems();
			m_ctrlAutoItemUnit.LoadControls(metas);
		}

		protected override bool SaveChanges()
		{
			if (!ValidateChanges())
			{
				return false;
			}
			// Reloads from LoadItems so the unit shows what was persisted.
			LoadControls();
			return true;
		}

		private bool ValidateChanges()
		{
			var projectMetaTypes = ProjectGlobal.ProjectMetaTypes;
			foreach (var added in m_ctrlAutoItemUnit.Added)
			{
				// Except keeps the meta types an item uses that the project does not allow. For
				// example, item types {A, B} against project {A} give [B], and only the first
				// entry is named in the message.
				var list = added.MetaTypes.Except(projectMetaTypes).ToList();
				if (list.Count > 0)
				{
					PELDEBEXMessageBox.Show(this, LanguageService.GetString("TXT_CHANGE_ITEM_INVALIDITEM", list[0].Name), LanguageService.GetString("TXT_CHANGE_ITEM_INVALIDITEM_CAP"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return false;
				}
			}
			foreach (var updated in m_ctrlAutoItemUnit.Updated)
			{
				var list2 = updated.MetaTypes.Except(projectMetaTypes).ToList();
				if (list2.Count > 0)
				{
					PELDEBEXMessageBox.Show(this, LanguageService.GetString("TXT_CHANGE_ITEM_INVALIDITEM", list2[0].Name), LanguageService.GetString("TXT_CHANGE_ITEM_INVALIDITEM_CAP"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return false;
				}
			}
			// Names from Added and then Updated share one list, so an added item and an updated
			// item both named Foo fail on the second one. List.Contains compares the strings
			// exactly.
			var list3 = new List<string>();
			foreach (var added2 in m_ctrlAutoItemUnit.Added)
			{
				if (list3.Contains(added2.ItemName))
				{
					PELDEBEXMessageBox.Show(this, LanguageService.GetString("TXT_CHANGE_ITEM_DUPITEM", LanguageService.GetString("TAG_PROJECT_TYPE").ToLower(), added2.ItemName), LanguageService.GetString("TXT_CHANGE_ITEM_DUPITEM_CAP"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return false;
				}
				list3.Add(added2.ItemName);
			}
			foreach (var updated2 in m_ctrlAutoItemUnit.Updated)
			{
				if (list3.Contains(updated2.ItemName))
				{
					PELDEBEXMessageBox.Show(this, LanguageService.GetString("TXT_CHANGE_ITEM_DUPITEM", LanguageService.GetString("TAG_PROJECT_TYPE").ToLower(), updated2.ItemName), LanguageService.GetString("TXT_CHANGE_ITEM_DUPITEM_CAP"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return false;
				}
				list3.Add(updated2.ItemName);
			}
			// Persistence runs only after every check passes, in the order removed, updated,
			// added. The unit is then Reset before returning true.
			foreach (T item in m_ctrlAutoItemUnit.Removed)
			{
				RemoveItem(item);
			}
			foreach (T item2 in m_ctrlAutoItemUnit.Updated)
			{
				UpdateItem(item2);
			}
			foreach (T item3 in m_ctrlAutoItemUnit.Added)
			{
				SaveItem(item3);
			}
			m_ctrlAutoItemUnit.Reset();
			return true;
		}

		private void LanguageService_LanguageChanged(object sender, string cultureName)
		{
			// LanguageChanged may arrive on another thread. BeginInvoke posts the relabel to the
			// UI thread without waiting for it.
			if (base.InvokeRequired)
			{
				BeginInvoke(new Action(UpdateLanguage));
			}
			else
			{
				UpdateLanguage();
			}
		}

		private void UpdateLanguage()
		{
			lblSplit.Text = LanguageService.GetString("TXT_PROJECT_CHANGE");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Without this, the static event would keep a reference to the disposed control.
				LanguageService.LanguageChanged -= LanguageService_LanguageChanged;
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblSplit = new Label();
			this.m_pnlContent = new PanelControl();
			this.m_txtSplitter = new TextEdit();
			((ISupportInitialize)this.m_picTitle).BeginInit();
			((ISupportInitialize)this.m_pnlTitleLine).BeginInit();
			((ISupportInitialize)this.m_pnlContent).BeginInit();
			((ISupportInitialize)this.m_txtSplitter.Properties).BeginInit();
			base.SuspendLayout();
			this.m_lblTitle.Appearance.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
			this.m_lblTitle.Appearance.Options.UseFont = true;
			this.m_pnlTitleLine.Appearance.BackColor = SystemColors.ActiveBorder;
			this.m_pnlTitleLine.Appearance.Options.UseBackColor = true;
			this.m_pnlTitleLine.Size = new Size(518, 1);
			this.lblSplit.AutoSize = true;
			this.lblSplit.Location = new Point(16, 37);
			this.lblSplit.Name = "lblSplit";
			this.lblSplit.Size = new Size(495, 13);
			this.lblSplit.TabIndex = 26;
			this.lblSplit.Text = "Select the \"Project\" type to add and/or remove the types each project has";
			this.m_pnlContent.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.m_pnlContent.Location = new Point(19, 66);
			this.m_pnlContent.Name = "m_pnlContent";
			this.m_pnlContent.Size = new Size(499, 504);
			this.m_pnlContent.TabIndex = 28;
			this.m_txtSplitter.Location = new Point(3, 53);
			this.m_txtSplitter.Name = "m_txtSplitter";
			this.m_txtSplitter.Size = new Size(14, 20);
			this.m_txtSplitter.TabIndex = 30;
			this.m_txtSplitter.Visible = false;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.AutoScroll = true;
			base.Controls.Add(this.m_txtSplitter);
			base.Controls.Add(this.m_pnlContent);
			base.Controls.Add(this.lblSplit);
			base.Name = "CtrlAutoItem";
			base.Size = new Size(534, 573);
			base.Controls.SetChildIndex(this.m_lblTitle, 0);
			base.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
			base.Controls.SetChildIndex(this.m_picTitle, 0);
			base.Controls.SetChildIndex(this.lblSplit, 0);
			base.Controls.SetChildIndex(this.m_pnlContent, 0);
			base.Controls.SetChildIndex(this.m_txtSplitter, 0);
			((ISupportInitialize)this.m_picTitle).EndInit();
			((ISupportInitialize)this.m_pnlTitleLine).EndInit();
			((ISupportInitialize)this.m_pnlContent).EndInit();
			((ISupportInitialize)this.m_txtSplitter.Properties).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
