/*
 * Supplies the project-specific parts of the generic CtrlAutoItem editor: the localized title and
 * the load, save, update and delete calls, each passed straight to the server's ProjectAutoItemDB.
 * Items of type DynamicTemplate are created or edited in a modal FrmTaskTemplate, and the
 * resulting TaskTemplate is saved or updated through TaskTemplateDB.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlProjectAutoItem : CtrlAutoItem<ProjectAutoItem>
    {
        protected override string GetTitle()
        {
            return LanguageService.GetString("PreProject");
        }

        protected override IList<ProjectAutoItem> LoadItems()
        {
            return ServerProvider.Server.ProjectAutoItemDB.LoadAll();
        }

        protected override void SaveItem(ProjectAutoItem item)
        {
            ServerProvider.Server.ProjectAutoItemDB.Save(item);
        }

        protected override void UpdateItem(ProjectAutoItem item)
        {
            ServerProvider.Server.ProjectAutoItemDB.Update(item);
        }

        protected override void RemoveItem(ProjectAutoItem item)
        {
            ServerProvider.Server.ProjectAutoItemDB.Delete(item);
        }
        protected override bool NewItemForm(ItemType type, string name, out Guid newId)
        {
            // newId stays Guid.Empty and the result false for any other item type, or when the
            // dialog is not confirmed with OK.
            newId = Guid.Empty;
            bool result = false;
            if (type == ItemType.DynamicTemplate)
            {
                using (FrmTaskTemplate frm = new FrmTaskTemplate())
                {
                    frm.New(name);
                    result = frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK;
                    if (result)
                    {
                        TaskTemplate data = frm.Template;
                        TaskTemplate savedData = ServerProvider.Server.TaskTemplateDB.Save(data);
                        // The Id comes from the template returned by the server's Save, not from
                        // the form's own copy.
                        newId = savedData.Id;
                    }
                }
            }
            return result;
        }

        protected override bool LoadItemForm(Guid id, ItemType type)
        {
            bool result = false;
            if (type == ItemType.DynamicTemplate)
            {
                using (FrmTaskTemplate frm = new FrmTaskTemplate())
                {
                    frm.Edit(id);
                    // The template is updated on the server only when the dialog closes with OK;
                    // other item types return false without showing a form.
                    result = frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK;
                    if (result)
                    {
                        TaskTemplate data = frm.Template;
                        ServerProvider.Server.TaskTemplateDB.Update(data);
                    }
                }
            }
            return result;
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlProjectAutoItem));
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblTitle.Appearance.Options.UseFont = true;
            // 
            // m_pnlTitleLine
            // 
            this.m_pnlTitleLine.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_pnlTitleLine.Appearance.Options.UseBackColor = true;
            // 
            // CtrlProjectAutoItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "CtrlProjectAutoItem";
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
