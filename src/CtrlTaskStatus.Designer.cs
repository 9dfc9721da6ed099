namespace PELDEBEX.Client.Main.Preference
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using PELDEBEX.Client.Access.Proxy;
    using PELDEBEX.Client.Framework.Preference.Types;
    using PELDEBEX.Library.FormLibrary;
    using PELDEBEX.ServerCluster.Module;
    using PELDEBEX.ServerCluster.Object;

    /// <summary>
    /// 작업상태 방식 사용자정의 모듈
    /// </summary>
    public class CtrlTaskStatus : CtrlTaskStatusBase
    {
        private IContainer components = null;

        private GridColumn m_colForApply;
        private GridColumn m_colAutoProcess;
        private RepositoryItemSpinEdit repositoryItemSpinEdit;

        /// <summary>
        /// 작업상태 방식 사용자정의 모듈 컨트롤 기본 생성자 입니다.
        /// </summary>
        public CtrlTaskStatus()
        {
            InitializeComponent();
            InitUI();
        }

        private void InitUI()
        {
            this.SuspendLayout();

            this.m_repIcon.SmallImages = PELDEBEX.Client.Icon.ControlIconList.TaskStatusIcons;

            for (int i = 0; i < PELDEBEX.Client.Icon.ControlIconList.TaskStatusIcons.Images.Count; i++)
            {
                ImageComboBoxItem item = new ImageComboBoxItem(null, i, i);
                this.m_repIcon.Items.Add(item);
            }

            ChangeUILanguage();

            this.ResumeLayout();
            this.PerformLayout();
        }

        /// <summary>
        /// Returns Preference Type
        /// </summary>
        public override PreferenceType PreferenceType
        {
            get { return PreferenceType.TaskStatus; }
        }

        /// <summary>
        /// 모든 목록을 로드합니다.
        /// </summary>
        /// <returns>모든 목록</returns>
        protected override UpdateBag<ServerCluster.Module.TaskStatus> LoadAll()
        {
            return new UpdateBag<ServerCluster.Module.TaskStatus>(ServerProvider.Server.TaskStatusDB.LoadAll());
        }

        /// <summary>
        /// 수정한 목록을 저장합니다.
        /// </summary>
        /// <param name="items">수정한 목록</param>
        /// <returns>성공했다면, null 또는 실패한 항목 리스트를 반환합니다.</returns>
        protected override UpdateBag<ServerCluster.Module.TaskStatus> Save(UpdateBag<ServerCluster.Module.TaskStatus> items)
        {
            return ServerProvider.Server.TaskStatusDB.Update(this.m_items);
        }

        /// <summary>
        /// Grid Data가 변경되었을때에 저장하기 전에 검증합니다.
        /// </summary>
        /// <returns>검증에 실패했을때, False 반환</returns>
        protected override bool ValidateChanges()
        {
            if (this.m_grvMain.RowCount == 0)
                return true;

            /* 기본 작업상태의 갯수가 1이 아닐때에 */
            int deleteDefaultCount = m_items.ItemList.Count(e => e.IsDefault == true);

            if (deleteDefaultCount != 1)
            {
                string strMsg = string.Format(PELDEBEX.Client.Language.LanguageService.GetString(core.CommonMessageAlert1), 
                    PELDEBEX.Client.Language.LanguageService.GetString(msg.Preference_Msg_Default28));
                string strCaption = PELDEBEX.Client.Language.LanguageService.GetString(core.CommonMessage);
                PELDEBEXMessageBox.Show(strMsg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return false;
            }
            /* 종료 작업상태의 갯수가 1이 아닐때에 */
            int deleteCompletedCount = m_items.ItemList.Count(e => e.IsCompleted == true);

            if (deleteCompletedCount != 1)
            {
                string strMsg = string.Format(PELDEBEX.Client.Language.LanguageService.GetString(core.CommonMessageAlert1),
                    PELDEBEX.Client.Language.LanguageService.GetString(msg.Preference_3092));
                string strCaption = PELDEBEX.Client.Language.LanguageService.GetString(core.CommonMessage);
                PELDEBEXMessageBox.Show(strMsg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return false;
            }

            return true;
        }

        /// <summary>
        /// 사용중인지 확인합니다.
        /// </summary>
        /// <param name="entityId">목록의 기본키</param>
        /// <returns>사용중이라면, True</returns>
        protected override bool IsUsed(Guid entityId)
        {
            return ServerProvider.Server.TaskStatusDB.IsUsed(entityId);
        }

        protected override void OnLanguageChanged()
        {
            base.OnLanguageChanged();

            this.m_lblDescription.Text = PELDEBEX.Client.Language.LanguageService.GetString(msg.Preference_7270);

            this.m_colForApply.Caption = PELDEBEX.Client.Language.LanguageService.GetString(core.MSG_FORAPPLY_ONPROGRESS);

            this.m_colAutoProcess.Caption = PELDEBEX.Client.Language.LanguageService.GetString(msg.TaskStatus_Auto_Process);

        }

        /// <summary>
        /// 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야하면 true이고 그러지 않으면 false입니다.</param>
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
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_colForApply = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_colAutoProcess = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit = new RepositoryItemSpinEdit();

            ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // m_colIsDefault
            // 
            this.m_colIsDefault.OptionsColumn.AllowSort = DefaultBoolean.True;
            this.m_colIsDefault.OptionsColumn.FixedWidth = true;
            this.m_colIsDefault.VisibleIndex = 1;
            // 
            // m_colIcon
            // 
            this.m_colIcon.OptionsColumn.AllowSort = DefaultBoolean.True;
            this.m_colIcon.OptionsColumn.FixedWidth = true;
            this.m_colIcon.VisibleIndex = 2;
            // 
            // m_grdMain
            // 
            this.m_grdMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.m_repName,
            this.m_repIsDefault,
            this.m_repIcon,
            this.repositoryItemSpinEdit});
            // 
            // m_grvMain
            // 
            this.m_grvMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.m_colForApply,
            this.m_colAutoProcess});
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
            this.m_colName.OptionsColumn.AllowSort = DefaultBoolean.True;
            this.m_colName.Width = 268;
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
            // m_colForApply
            // 
            this.m_colForApply.Caption = "LB00635";
            this.m_colForApply.ColumnEdit = this.m_repIsDefault;
            this.m_colForApply.FieldName = "m_bForApply";
            this.m_colForApply.Name = "m_colForApply";
            this.m_colForApply.OptionsColumn.AllowSort = DefaultBoolean.True;
            this.m_colForApply.OptionsColumn.FixedWidth = true;
            this.m_colForApply.Visible = true;
            this.m_colForApply.VisibleIndex = 3;
            this.m_colForApply.Width = 64;
            // 
            // repositoryItemSpinEdit
            // 

            this.repositoryItemSpinEdit.AutoHeight = false;
            this.repositoryItemSpinEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit.IsFloatValue = false;
            this.repositoryItemSpinEdit.Mask.EditMask = "N00";
            this.repositoryItemSpinEdit.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.repositoryItemSpinEdit.Name = "repositoryItemSpinEdit";

            // 
            // m_colAutoProcess
            // 
            this.m_colAutoProcess.Caption = "LB04810";
            this.m_colAutoProcess.ColumnEdit = this.repositoryItemSpinEdit;
            this.m_colAutoProcess.FieldName = "LB04810";
            this.m_colAutoProcess.Name = "m_colAutoProcess";
            this.m_colAutoProcess.Visible = true;
            this.m_colAutoProcess.VisibleIndex = 4;
            this.m_colAutoProcess.MinWidth = 80;
            this.m_colAutoProcess.Width = 80;

            this.Name = "CtrlTaskStatus";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
