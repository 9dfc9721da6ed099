/*
 * Preference page that lists project types in an ordered-list grid. It loads them from the
 * server's ProjectTypeDB, saves them back through it, and refuses to save unless exactly one item
 * is the default. The constructor fills the icon dropdown after the designer fields exist.
 * Loading, saving, validation and the usage check are overrides of the inherited ordered-list
 * control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Icon;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Library.FormLibrary;

namespace PELDEBEX.Client.Main.Preference
{
	public class CtrlProjectType:CtrlProjectTypeBase
	{
        private System.ComponentModel.IContainer components;

        public CtrlProjectType()
        {
            // InitializeComponent must run first because InitListControl writes to the
            // designer-built m_repIcon.
            InitializeComponent();

            InitListControl();
        }

        private void InitListControl()
        {
            SuspendLayout();

            m_repIcon.SmallImages = ControlIconList.ImageList;

            // Icon entries are numbered from 1 through ProjectTypeIconCount, so a count of 3
            // yields values 1, 2 and 3, each paired with the image index for that number.
            for( int i = 1; i <= ControlIconList.ProjectTypeIconCount; i++ )
            {
                int iiconIndex = ControlIconList.GetProjectTypeIconIndex( i, false );

                // The description is left null; the value i is what the icon cell stores.
                ImageComboBoxItem item = new ImageComboBoxItem( null, i, iiconIndex );

                m_repIcon.Items.Add( item );
            }

            ChangeUILanguage();

            ResumeLayout();
            PerformLayout();
        }

        public override PreferenceType PreferenceType
		{
			get { return PreferenceType.ProjectType; }
		}

        protected override UpdateBag<ProjectType> LoadAll()
        {
            return new UpdateBag<ProjectType>( ServerProvider.Server.ProjectTypeDB.LoadAll() );
        }

        protected override UpdateBag<ProjectType> Save( UpdateBag<ProjectType> items )
        {
            return ServerProvider.Server.ProjectTypeDB.Update( m_items );
        }

        protected override bool ValidateChanges()
        {
            // An empty grid passes without needing a default.
            if( m_grvMain.RowCount == 0 )
            {
                return true;
            }

            // Counts defaults over the item list rather than the grid rows, so zero defaults and
            // two defaults both fail the check below.
            int iDefaultCount = m_items.ItemList.Count(e => e.IsDefault);

            string sCaption = LanguageService.GetString( LanguageConstants.ErrorInfoCaption );

            if( iDefaultCount != 1 )
            {
                PELDEBEXMessageBox.Show( 		
                    string.Format( LanguageService.GetString( LanguageConstants.DefaultItemCountWarning ), 
                    LanguageService.GetString( LanguageConstants.ProjectType ) ) , 
                    sCaption, 		
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Warning );

                return false;
            }			

            return true;
        }

        /// <summary>
        /// Asks the server whether the project type with this id is referenced.
        /// </summary>
        protected override bool IsUsed( Guid entityId )
        {
            return ServerProvider.Server.ProjectTypeDB.IsUsed( entityId );
        }

        protected override void OnLanguageChanged()
        {
            base.OnLanguageChanged();

            // Refreshes the description label after the base class updates its own text.
            m_lblDescription.Text = LanguageService.GetString( LanguageConstants.ProjectTypeDescription );
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // The designer container is released only when disposing is true; the base call
                // runs either way.
                components?.Dispose();
            }

            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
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
            this.m_repIcon});
            this.m_grdMain.Size = new System.Drawing.Size(500, 513);
            // 
            // m_grvMain
            // 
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
            // CtrlProjectType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CtrlProjectType";
            ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
	}
}
