using System.ComponentModel;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using System.Drawing;
using DevExpress.XtraEditors.Repository;

namespace PELDEBEX.Client.Main.Preference
{
    partial class CtrlUserGroup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private GridColumn m_colEdit;
        private RepositoryItemButtonEdit m_editColEdit;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.m_colEdit = new GridColumn();
            this.m_editColEdit = new RepositoryItemButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_editColEdit)).BeginInit();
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
            this.m_grdMain.RepositoryItems.AddRange(new RepositoryItem[] {
            this.m_repName,
            this.m_repIsDefault,
            this.m_repIcon,
            this.m_editColEdit});
            // 
            // m_grvMain
            // 
            this.m_grvMain.Columns.AddRange(new GridColumn[] {
            this.m_colEdit});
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
            // m_colEdit
            // 
            this.m_colEdit.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.m_colEdit.AppearanceCell.Options.UseFont = true;
            this.m_colEdit.Caption = "Edit";
            this.m_colEdit.ColumnEdit = this.m_editColEdit;
            this.m_colEdit.Name = "m_colEdit";
            this.m_colEdit.OptionsColumn.FixedWidth = true;
            this.m_colEdit.OptionsColumn.ShowCaption = false;
            this.m_colEdit.UnboundType = UnboundColumnType.String;
            this.m_colEdit.Visible = true;
            this.m_colEdit.VisibleIndex = 3;
            this.m_colEdit.Width = 26;
            // 
            // m_editColEdit
            // 
            this.m_editColEdit.AutoHeight = false;
            this.m_editColEdit.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Glyph)});
            this.m_editColEdit.Name = "m_editColEdit";
            this.m_editColEdit.TextEditStyle = TextEditStyles.DisableTextEditor;
            // 
            // CtrlUserGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CtrlUserGroup";
            ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_editColEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
