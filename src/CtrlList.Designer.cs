using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using System.Linq;
using Microsoft.Extensions.Logging;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Client.Language;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.Utils.Common;
using System.Collections.Generic;

namespace PELDEBEX.Client.Main.Preference
{
    public partial class CtrlList<T> : BasePreference where T : IObjectBase, IName, new()
    {
        protected UpdateBag<T> m_items = null;
        private readonly Microsoft.Extensions.Logging.ILogger logger;

        #region Windows.Forms Designer

        private System.ComponentModel.IContainer components;

        protected DevExpress.XtraEditors.LabelControl m_lblDescription;
        protected GridControl m_grdMain;
        protected GridView m_grvMain;
        protected GridColumn m_colName;
        protected RepositoryItemTextEdit m_repName;
        private System.Windows.Forms.BindingSource m_bdsMain;
        protected TextEdit m_txtForApply;
        protected SimpleButton m_cmdRemove;
        protected SimpleButton m_cmdNew;
        #endregion
        #region Constructor
        public CtrlList()
                : base()
        {
            InitializeComponent();
            logger = PELDEBEX.Utils.Common.AppLogger.CreateLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);
            m_grvMain.OptionsLayout.StoreDataSettings = false;

            WireEvents();
        }

        private void WireEvents()
        {
            m_cmdNew.Click += OnNew;
            m_cmdRemove.Click += OnRemove;

            m_grvMain.FocusedRowChanged += OnCellFocusChanged;
            m_grvMain.CellValueChanged += OnCellValueChanged;
            m_grvMain.ValidatingEditor += OnValidatingEditor;
            this.Load += OnLoad;

            LanguageService.LanguageChanged += OnLanguageChange;
        }

        private void OnLoad(object e, EventArgs f)
        {
            OnLoading();
            m_items = LoadAll();
            m_bdsMain.DataSource = m_items.ItemList;
            OnLoaded();
        }

        private void OnCellFocusChanged(object e, FocusedRowChangedEventArgs f)
        {
            var v = e as GridView;
            m_cmdRemove.Enabled = v.FocusedRowHandle >= 0;
        }

        private void OnCellValueChanged(object e, CellValueChangedEventArgs f)
        {
            T entity = (T)((GridView)e).GetRow(f.RowHandle);
            m_items.Update(entity);
            OnChange();
        }

        private void OnValidatingEditor(Object e, BaseContainerValidateEditorEventArgs f)
        {
            var v = e as GridView;
            if (v.FocusedColumn == m_colName)
            {
                string name = System.Convert.ToString(f.Value);
                if (string.IsNullOrWhiteSpace(name))
                {
                    f.Valid = false;
                    f.ErrorText = string.Format(LanguageService.GetString("600113"), m_colName.Caption);
                    return;
                }
                else
                {
                    T entity = (T)v.GetFocusedRow();
                    if (false == ValidateDuplicateName(entity, name))
                    {
                        f.Valid = false;
                        f.ErrorText = LanguageService.GetString("600588", string.Empty, name);
                    }
                }
            }
        }

        protected void OnChange()
        {
            m_txtForApply.Text = "";
            m_txtForApply.Text = global::Global.Constant.BlankString;
        }

        protected override bool SaveChanges()
        {
            try
            {
                if (!ValidateChanges()) return false;
                UpdateBag<T> originalItems = m_items.Clone();
                originalItems.ClearItems();
                m_items = Save(originalItems);

                m_bdsMain.DataSource = m_items.ItemList;
                m_grvMain.RefreshData();

                return true;
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "Failed to save {PreferenceType} preferences", PreferenceType);
                PELDEBEX.Library.FormLibrary.PELDEBEXMessageBox.Show(ex.Message, LanguageService.ProductName);
                return false;
            }
        }

        protected virtual UpdateBag<T> LoadAll()
        {
            return new UpdateBag<T>(new List<T>());
        }

        protected virtual T OnAdding(T entity)
        {
            string name;
            for (int n = 1; ; n++)
            {
                name = string.Format(global::Global.Constant.UntitledNameFormat, n);
                if (false == m_items.Any(obj => StringUtils.EqualsInvariant(obj.Name, name))) break;
            }
            entity.Name = name;
            return entity;
        }

        protected virtual bool IsUsed(Guid entityId)
        {
            return false;
        }

        protected virtual bool ValidateChanges()
        {
            return true;
        }

        protected virtual UpdateBag<T> Save(UpdateBag<T> items)
        {
            return items;
        }

        protected virtual void OnLoading()
        {
        }

        protected virtual void OnLoaded()
        {
        }

        protected virtual bool ValidateDuplicateName(T obj, string name)
        {
            return false == m_items.ItemList.Any(item => (item.IsSameObject(obj) == false && item.Name == name));
        }

        private void OnLanguageChange(object sender, string culture)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(ChangeUILanguage));
                return;
            };
            ChangeUILanguage();
        }

        protected void ChangeUILanguage()
        {
            OnLanguageChanged();
        }

        protected virtual void OnLanguageChanged()
        {
            m_cmdNew.Text = LanguageService.GetString("600600");
            m_cmdRemove.Text = LanguageService.GetString("600005");
            m_colName.Caption = LanguageService.GetString("800097");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                LanguageService.LanguageChanged -= OnLanguageChange;

                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.m_lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.m_cmdRemove = new DevExpress.XtraEditors.SimpleButton();
            this.m_cmdNew = new DevExpress.XtraEditors.SimpleButton();
            this.m_grdMain = new DevExpress.XtraGrid.GridControl();
            this.m_bdsMain = new System.Windows.Forms.BindingSource(this.components);
            this.m_grvMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_repName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.m_txtForApply = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_bdsMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            // 
            // m_pnlTitleLine
            // 
            this.m_pnlTitleLine.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_pnlTitleLine.Appearance.Options.UseBackColor = true;
            // 
            // m_lblDescription
            // 
            this.m_lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblDescription.Location = new System.Drawing.Point(16, 26);
            this.m_lblDescription.Name = "m_lblDescription";
            this.m_lblDescription.Size = new System.Drawing.Size(500, 13);
            this.m_lblDescription.TabIndex = 5;
            this.m_lblDescription.Text = "labelControl1";
            // 
            // m_cmdRemove
            // 
            this.m_cmdRemove.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.m_cmdRemove.Enabled = false;
            this.m_cmdRemove.Image = global::PELDEBEX.Client.Main.Preference.Properties.Resources.remove_16x16;
            this.m_cmdRemove.Location = new System.Drawing.Point(123, 54);
            this.m_cmdRemove.Name = "m_cmdRemove";
            this.m_cmdRemove.Size = new System.Drawing.Size(101, 20);
            this.m_cmdRemove.TabIndex = 1;
            this.m_cmdRemove.Text = "Remove";
            // 
            // m_cmdNew
            // 
            this.m_cmdNew.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.m_cmdNew.Image = global::PELDEBEX.Client.Main.Preference.Properties.Resources.add_16x16;
            this.m_cmdNew.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.m_cmdNew.Location = new System.Drawing.Point(16, 54);
            this.m_cmdNew.Name = "m_cmdNew";
            this.m_cmdNew.Size = new System.Drawing.Size(101, 20);
            this.m_cmdNew.TabIndex = 0;
            this.m_cmdNew.Text = "New";
            // 
            // m_grdMain
            // 
            this.m_grdMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grdMain.DataSource = this.m_bdsMain;
            this.m_grdMain.Location = new System.Drawing.Point(16, 80);
            this.m_grdMain.MainView = this.m_grvMain;
            this.m_grdMain.Name = "m_grdMain";
            this.m_grdMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.m_repName});
            this.m_grdMain.Size = new System.Drawing.Size(500, 500);
            this.m_grdMain.TabIndex = 2;
            this.m_grdMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_grvMain});
            // 
            // m_grvMain
            // 
            this.m_grvMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.m_colName});
            this.m_grvMain.GridControl = this.m_grdMain;
            this.m_grvMain.Name = "m_grvMain";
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
            this.m_colName.Caption = "Name";
            this.m_colName.ColumnEdit = this.m_repName;
            this.m_colName.FieldName = "Name";
            this.m_colName.Name = "m_colName";
            this.m_colName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.m_colName.Visible = true;
            this.m_colName.VisibleIndex = 0;
            this.m_colName.Width = 364;
            // 
            // m_repName
            // 
            this.m_repName.AutoHeight = false;
            this.m_repName.MaxLength = 250;
            this.m_repName.Name = "m_repName";
            // 
            // m_txtForApply
            // 
            this.m_txtForApply.Location = new System.Drawing.Point(230, 54);
            this.m_txtForApply.Name = "m_txtForApply";
            this.m_txtForApply.Size = new System.Drawing.Size(14, 20);
            this.m_txtForApply.TabIndex = 6;
            this.m_txtForApply.Visible = false;
            // 
            // CtrlList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_txtForApply);
            this.Controls.Add(this.m_grdMain);
            this.Controls.Add(this.m_cmdRemove);
            this.Controls.Add(this.m_cmdNew);
            this.Controls.Add(this.m_lblDescription);
            this.Name = "CtrlList";
            this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
            this.Controls.SetChildIndex(this.m_lblTitle, 0);
            this.Controls.SetChildIndex(this.m_picTitle, 0);
            this.Controls.SetChildIndex(this.m_lblDescription, 0);
            this.Controls.SetChildIndex(this.m_cmdNew, 0);
            this.Controls.SetChildIndex(this.m_cmdRemove, 0);
            this.Controls.SetChildIndex(this.m_grdMain, 0);
            this.Controls.SetChildIndex(this.m_txtForApply, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_bdsMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
