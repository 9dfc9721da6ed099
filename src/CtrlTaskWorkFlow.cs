/*
 * Shows the task template lists as a preference page and lets the user change one list's templates
 * through a dialog. The constructor builds the designer components first, then hides the icon and
 * default columns, binds the name column and wires the events. The unbound modify column gets a
 * localized label from CustomUnboundColumnData. Its button opens FrmTaskTemplateList for the
 * focused row, and an accepted dialog copies the templates back into the row. The row is then
 * marked as updated in m_items, so Save later applies deletions, then updates, then additions on
 * the server, and finally reloads everything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using PELDEBEX.DotNetMagic;
using PELDEBEX.Client.Framework.Forms;
using PELDEBEX.Client.Framework.Messaging;
using PELDEBEX.Client.Framework.Preference;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Icon;
using PELDEBEX.Client.MetaData.Item;
using PELDEBEX.Client.Property.Item;
using PELDEBEX.Client.Property.DialogForm.SysParam;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Language;
using PELDEBEX.Client.Library.ClientServerUtil;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Configuration;
using PELDEBEX.Client.Framework.Client.Permission;
using PELDEBEX.Client.Global;
using PELDEBEX.Client.Framework.Access;
using Microsoft.Office.Interop.Word;
using PELDEBEX.Client.Task.SyncService;
using PELDEBEX.Client.Document.DialogForm;
using PELDEBEX.Client.MetaData.DialogForm;
using PELDEBEX.Client.Document.Item;
using PELDEBEX.Client.Calendar.Item;
using PELDEBEX.ServerCluster.Displayer;
using PELDEBEX.Client.DragDrop.Support;
using PELDEBEX.Client.Config.Registry;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Data;

namespace PELDEBEX.Client.Main.Preference
{
   public class CtrlTaskWorkFlow : CtrlTaskWorkFlowBase
   {
      private DevExpress.XtraGrid.Columns.GridColumn gridColumnModify;
      private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit mRepRealName;
      /// <summary>
      /// 必要的设计器变量。
      /// </summary> 
      private System.ComponentModel.IContainer components;

      public CtrlTaskWorkFlow()
      {
         //
         // Windows.Forms 窗体设计器支持所必需的
         //
         InitializeComponent();

         // These steps run after InitializeComponent because InitializeFrame reads
         // mRepRealName.Buttons[0], and that glyph button exists only after the designer code has
         // added it.
         InitializeFrame();
          SetColumns();
          InitializeEvent();
      }

      #region IWorkGroup member
      public override PELDEBEX.Client.Framework.Preference.Types.PreferenceType PreferenceType
      {
         get
         {
            return PreferenceType.TaskTemplateList;
         }
      }
      #endregion

      #region Components Code
      private void InitializeFrame()
      {
         SuspendLayout();

         // A VisibleIndex of -1 hides the inherited icon and default-flag columns from this grid.
         this.m_colIcon.VisibleIndex = -1;
         this.m_colIsDefault.VisibleIndex = -1;

         // The button's image comes from the shared control icon list. The Edit index picks the
         // image.
         mRepRealName.Buttons[0].Image = ControlIconList.ImageList.Images[ControlIconList.Edit];
         ChangeUILanguage();

         ResumeLayout();
         PerformLayout();
      }

      private void SetColumns()
      {
         this.m_colName.FieldName = "Name";
      }

      private void InitializeEvent()
      {
         // The modify column is unbound, so its cell text comes only from this handler.
         m_grvMain.CustomUnboundColumnData += new CustomColumnDataEventHandler(gridView_CustomUnboundColumnData);
         mRepRealName.Click += new EventHandler(btnNewRealNameList_Click);
      }
        #endregion
        #region override methord
        /// <summary>
        /// Wraps every list returned by the server in a new UpdateBag, which becomes the page's
        /// working set.
        /// </summary>
        protected override UpdateBag<TaskTemplateList> LoadAll()
        {
            return new UpdateBag<TaskTemplateList>(ServerProvider.Server.TaskTemplateListDB.LoadAll()); 
        }

        /// <summary>
        /// save the items
        /// </summary>
        /// <param name="items"></param>
        protected override UpdateBag<TaskTemplateList> Save(UpdateBag<TaskTemplateList> items)
        {
            // Deletions are sent first, by Id. Updates follow, and new items are saved last.
            foreach (var i in items.DeleteList)
            {
                ServerProvider.Server.TaskTemplateListDB.Delete(i.Id);
            }
            var list=new List<TaskTemplateList>();
            foreach (var i in items.UpdateList)
            {
                var p=ServerProvider.Server.TaskTemplateListDB.Update(i);
                list.Add(p);
            }
            foreach (var i in items.AddList)
            {
                var p=ServerProvider.Server.TaskTemplateListDB.Save(i);
                list.Add(p);
            }
            // Returns a full reload instead of the per-item results. The bag then shows the
            // server's state after all three passes.
            return LoadAll();
        }
        #endregion
        #region event
        private void gridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // Fills only data requests for the modify column. Other columns and set-data requests
            // pass through untouched.
            if (e.Column == gridColumnModify && e.IsGetData)
            {
                e.Value = LanguageService.GetString("label.grid.modify");
            }
        }
        /// <summary>
        /// handle the modified real name event
        /// </summary>
        private void btnNewRealNameList_Click(object sender, EventArgs e)
        {
            // Works on the focused row only. A handle with no TaskTemplateList behind it, as in an
            // empty grid, returns before any dialog opens.
            int row = m_grvMain.FocusedRowHandle;
            TaskTemplateList old = m_grvMain.GetRow(row) as TaskTemplateList;
            if (old == null)
            {
                return;
            }
               using (FrmTaskTemplateList dig = new FrmTaskTemplateList(old))
               {
                   dig.StartPosition = FormStartPosition.CenterParent;
                   // The edited templates are copied back only when the dialog returns OK. Any
                   // other result leaves the row unchanged and unmarked.
                   if (dig.ShowDialog(Global.Global.FrmMain) == DialogResult.OK)
                   {
                       old.TaskTemplates = dig.EditTaskTemplateList.TaskTemplates;
                       // Marking the row in m_items puts it in the UpdateList that Save later
                       // sends, and OnChange signals that the page has unsaved changes.
                       m_items.Update(old);
                       OnChange();
                   }
               }
        }
        #endregion
        #region IWorkGroup 成员

        protected override void OnLanguageChanged()
        {
            base.OnLanguageChanged();

            // The column caption and the button tooltip use the same key as the unbound cell text,
            // so all three change language together.
            this.gridColumnModify.Caption = LanguageService.GetString("label.grid.modify");
            m_lblDescription.Text = LanguageService.GetString("label.SystemOption.WorkFlow");
            mRepRealName.Buttons[0].ToolTip=LanguageService.GetString("label.grid.modify");
        }

      #endregion

        #region Disposing
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only on an explicit dispose. The base
            // class then does its own cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
         this.gridColumnModify = new DevExpress.XtraGrid.Columns.GridColumn();
         this.mRepRealName = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
         ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefault)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.m_repIcon)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.m_grdMain)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.m_grvMain)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.m_repName)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.mRepRealName)).BeginInit();
         this.SuspendLayout();
         // 
         // m_colIsDefault
         // 
         this.m_colIsDefault.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
         this.m_colIsDefault.OptionsColumn.FixedWidth = true;
         // 
         // m_colIcon
         // 
         this.m_colIcon.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
         this.m_colIcon.OptionsColumn.FixedWidth = true;
         // 
         // m_grdMain
         // 
         this.m_grdMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.m_repName,
            this.m_repIsDefault,
            this.m_repIcon,
            this.mRepRealName});
         // 
         // m_grvMain
         // 
         this.m_grvMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnModify});
         this.m_grvMain.OptionsCustomization.AllowColumnMoving = false;
         this.m_grvMain.OptionsCustomization.AllowFilter = false;
         this.m_grvMain.OptionsCustomization.AllowGroup = false;
         this.m_grvMain.OptionsCustomization.AllowQuickHideColumns = false;
         this.m_grvMain.OptionsDetail.AllowZoomDetail = false;
         this.m_grvMain.OptionsDetail.EnableMasterViewMode = false;
         this.m_grvMain.OptionsDetail.ShowDetailTabs = false;
         this.m_grvMain.OptionsDetail.SmartDetailExpand = false;
         this.m_grvMain.OptionsFilter.AllowColumnMRUFilterList = false;
         this.m_grvMain.OptionsFilter.AllowFilterEditor = false;
         this.m_grvMain.OptionsFilter.AllowFilterIncrementalSearch = false;
         this.m_grvMain.OptionsFilter.AllowMRUFilterList = false;
         this.m_grvMain.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
         this.m_grvMain.OptionsFind.AllowFindPanel = false;
         this.m_grvMain.OptionsLayout.StoreDataSettings = false;
         this.m_grvMain.OptionsMenu.EnableColumnMenu = false;
         this.m_grvMain.OptionsMenu.EnableFooterMenu = false;
         this.m_grvMain.OptionsMenu.EnableGroupPanelMenu = false;
         this.m_grvMain.OptionsSelection.MultiSelect = true;
         this.m_grvMain.OptionsView.ShowDetailButtons = false;
         this.m_grvMain.OptionsView.ShowGroupExpandCollapseButtons = false;
         this.m_grvMain.OptionsView.ShowGroupPanel = false;
         // 
         // m_colName
         // 
         this.m_colName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
         this.m_colName.Width = 329;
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
         // gridColumnModify
         // 
         this.gridColumnModify.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
         this.gridColumnModify.AppearanceCell.Options.UseFont = true;
         this.gridColumnModify.Caption = "Modify";
         this.gridColumnModify.ColumnEdit = this.mRepRealName;
         this.gridColumnModify.Name = "gridColumnModify";
         this.gridColumnModify.OptionsColumn.FixedWidth = true;
         this.gridColumnModify.OptionsColumn.ShowCaption = false;
         this.gridColumnModify.UnboundType = DevExpress.Data.UnboundColumnType.String;
         this.gridColumnModify.Visible = true;
         this.gridColumnModify.VisibleIndex = 3;
         this.gridColumnModify.Width = 26;
         // 
         // mRepRealName
         // 
         this.mRepRealName.AutoHeight = false;
         this.mRepRealName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
         this.mRepRealName.Name = "mRepRealName";
         this.mRepRealName.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
         // 
         // CtrlTaskWorkFlow
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Name = "CtrlTaskWorkFlow";
         ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefault)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.m_repIcon)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.m_grdMain)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.m_grvMain)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.m_repName)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.mRepRealName)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

        }
        #endregion
    }
}
