using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Language;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Main.Preference
{
	/// <summary>
	/// Summary description for CtrlTaskType.
	/// </summary>
	public class CtrlTaskType : CtrlTaskTypeBase
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public CtrlTaskType()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            //
            // Manually code for form creation
            //
            InitializeForm();
		}

        /// <summary>
        /// Method to initialize form elements
        /// </summary>
        private void InitializeForm()
        {
            SuspendLayout();
            // A VisibleIndex of -1 hides the inherited icon column.
            this.m_colIcon.VisibleIndex = -1;            
            ChangeUILanguage();
            ResumeLayout();
            PerformLayout();
        }
        
		/// <summary>
		/// Override property do return PreferenceType.TaskType
		/// </summary>
		public override PreferenceType PreferenceType
		{
			get
			{
				return PreferenceType.TaskType;
			}
		}

		/// <summary>
		/// Override method to load data
		/// </summary>
		/// <returns></returns>
		protected override UpdateBag<TaskType> LoadAll()
		{
			// Wraps the server list in an UpdateBag so the base class can track edits until Save.
			return new UpdateBag<TaskType>(ServerProvider.Server.TaskTypeDB.LoadAll());
		}

		/// <summary>
		/// Override method to save data
		/// </summary>
		/// <param name="items"></param>
		/// <returns></returns>
		protected override UpdateBag<TaskType> Save(UpdateBag<TaskType> items)
		{
			// Sends the m_items field rather than the items parameter, so what is saved is the bag
			// the control holds. The result is returned to the base class.
			return ServerProvider.Server.TaskTypeDB.Update(m_items);
		}

        /// <summary>
        /// Override method to validate preference item
        /// </summary>
        /// <returns></returns>
        protected override bool ValidateChanges()
        {
            //Confirm there is exactly one default type
            if (m_grvMain.RowCount == 0)
                return true;
            
            // Counts over m_items.ItemList rather than the grid rows, so the count covers the full
            // item list whatever the grid is showing.
            int DefaultTypeCount = this.m_items.ItemList.Count(e => e.IsDefault);

            string sCaption = LanguageService.GetString(LanguageStrings.CATEGORY_ERROR);
            // Both zero defaults and two or more defaults are rejected with the same message.
            // Returning false makes the base class skip the save.
            if (DefaultTypeCount != 1)
            {
                PELDEBEXMessageBox.Show(string.Format(
                                   LanguageService.GetString(
                                   LanguageStrings.MSG_ATLEASTONEMUSTBEDEFAULT),
                                   LanguageService.GetString(LanguageStrings.CATEGORY_TASKTYPE)),
                                   sCaption, MessageBoxButtons.OK,
                                   MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

		/// <summary>
		/// Override method to check if an item is used by other object.
		/// </summary>
		/// <param name="entityId"></param>
		/// <returns></returns>
		protected override bool IsUsed(Guid entityId)
		{
			// Asked by the server for each type to be removed; a type still in use cannot be
			// deleted.
			return ServerProvider.Server.TaskTypeDB.IsUsed(entityId);
		}

        /// <summary>
        /// Override method onlanguagechanged
        /// </summary>
        protected override void OnLanguageChanged()
        {
            // The base call runs first, so this description text overrides any text the base sets
            // on the same label.
            base.OnLanguageChanged();
            this.m_lblDescription.Text = LanguageService.GetString(LanguageStrings.DESCRIPTION_COMPLETEDONLY);
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			// CtrlTaskType
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "CtrlTaskType";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
