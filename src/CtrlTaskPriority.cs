/*
 * Task priority preference page. The constructor fills the icon combo editor with one entry per
 * image in the task priority icon list. LoadAll and Save move TaskPriority items between the
 * server's TaskPriorityDB and an UpdateBag. ValidateChanges accepts the changes only when exactly
 * one priority is marked default, and IsUsed asks the server whether a priority id is still in
 * use. OnLanguageChanged sets a localized description after the base language update.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using System.ComponentModel;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.Client.Icon;
using PELDEBEX.Client.Global;
using PELDEBEX.Resource;

namespace PELDEBEX.Client.Main.Preference
{
    /// <summary>
    /// CtrlTaskPriority
    /// </summary>
    public class CtrlTaskPriority : CtrlTaskPriorityBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
			// 
			// CtrlTaskPriority
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "CtrlTaskPriority";
			this.ResumeLayout(false);

        }
        #endregion

        public CtrlTaskPriority()
        {
            // The designer setup runs before the icon list is attached and the language is
            // applied.
            InitializeComponent();
            InitDataComponent();
        }

        private void InitDataComponent()
        {
            SuspendLayout();

            m_repIcon.SmallImages = ControlIconList.TaskPriorityIcons;
            // Each item uses the image index as both value and image. With three icons, the items
            // have values 0, 1 and 2, each showing its own image.
            for (int iImg = 0; iImg < ControlIconList.TaskPriorityIcons.Images.Count; iImg++)
            {
                ImageComboBoxItem img = new ImageComboBoxItem(null, iImg, iImg);
                m_repIcon.Items.Add(img);
            }

            // Runs while layout is suspended, so the new texts are laid out in one pass by
            // ResumeLayout and PerformLayout.
            ChangeUILanguage();

            ResumeLayout();
            PerformLayout();
        }

        public override PreferenceType PreferenceType => PreferenceType.Task_Priority;

        protected override UpdateBag<TaskPriority> LoadAll()
        {
            return new UpdateBag<TaskPriority>(ServerProvider.Server.TaskPriorityDB.LoadAll());
        }

        protected override UpdateBag<TaskPriority> Save(UpdateBag<TaskPriority> items)
        {
            // Sends m_items to TaskPriorityDB.Update and returns the server's resulting bag.
            return ServerProvider.Server.TaskPriorityDB.Update(m_items);
        }

        protected override bool ValidateChanges()
        {
            // An empty grid passes, even though it has no default.
            if (m_grvMain.RowCount == 0)
            {
                return true;
            }
            // Exactly one default is required. Two defaults give a count of 2 and zero defaults
            // give 0; either one shows the warning and returns false.
            int count = m_items.ItemList.Count(i => i.IsDefault);
            string title = LanguageService.GetString(ResourceKeys._16996);
            if (count != 1)
            {
                PELDEBEXMessageBox.Show( string.Format(LanguageService.GetString(ResourceKeys._17084),
                    LanguageService.GetString(ResourceKeys._17172)),
                    title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        protected override bool IsUsed(Guid entityId)
        {
            return ServerProvider.Server.TaskPriorityDB.IsUsed(entityId);
        }

        protected override void OnLanguageChanged()
        {
            base.OnLanguageChanged();

            // Runs after the base update, so the description text set here is the one that stays.
            m_lblDescription.Text = LanguageService.GetString(ResourceKeys._18000);
        }
    }
}
