/*
 * Shows the project field settings from ProjectFieldsConfig in an editable grid and lets the user
 * change each field's display name and visibility. At construction the field list is copied into a
 * DataTable bound to the grid, and each FieldLabelConfig is also kept in a dictionary keyed by its
 * Id. The editor change handlers find the focused row's Col1 key and write the editor's value
 * straight into that dictionary entry. SaveChanges then asks the config singleton to save.
 * Language changes re-apply the localized captions.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Language;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Main.Preference
{
    /// <summary>
    /// 工作任务自定义信息
    /// </summary>
    public partial class CtrlProjectFields : BasePreference
    {
        /// <summary>
        /// The logger instance for logging operations.
        /// </summary>
        private static readonly ILogger s_logger;
        #region 字段定义
        /// <summary>
        /// 数据源
        /// </summary>
        private IDictionary<string, FieldLabelConfig> _m_dicFields;
        /// <summary>
        /// 自定义字段数据表
        /// </summary>
        private DataTable _m_dtSections;
        #endregion
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public CtrlProjectFields()
        {
            // The designer has to create the controls first, because the later steps bind data to
            // them and attach handlers to them.
            InitializeComponent();
            InitializeDataGridView();
            InitializeProperty();
        }
        /// <summary>
        /// 初始化事件
        /// </summary>
        private void InitializeProperty()
        {
            LanguageService.LanguageChanged += LanguageService_LanguageChanged;
            _m_GridViewDisplayNameColumn.ColumnEdit.EditValueChanged += clmDisplayName_EditValueChanged;
            _m_CheckEdit.CheckedChanged += clmHidden_CheckStateChanged;
        }

        /// <summary>
        /// 是否可用改变，保存设置值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clmHidden_CheckStateChanged(object sender, EventArgs e)
        {
            // MultiSelect is on; the edited cell is on the focused row, so the change is written
            // back to that row even when several rows are selected.
            if (m_gridView.GetDataRow(m_gridView.FocusedRowHandle) == null)
            {
                return;
            }
            string strKey = ((string)m_gridView.GetDataRow(m_gridView.FocusedRowHandle)["Col1"]);
            // The value is taken from the active editor, so the FieldLabelConfig changes as soon
            // as the box is toggled, not when the row is posted.
            _m_dicFields[strKey].IsVisible = (bool)m_gridView.EditingValue;
            // The hidden text box is changed after each edit as a forced refresh.
            RefreshRefresh();
        }

        /// <summary>
        /// 显示名称改变，保存设置值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clmDisplayName_EditValueChanged(object sender, System.EventArgs e)
        {
            if (m_gridView.GetDataRow(m_gridView.FocusedRowHandle) == null)
            {
                return;
            }
            // Col1 holds the field Id, which is the key used when the dictionary is filled, so the
            // lookup finds the same FieldLabelConfig that produced this row.
            string strKey = ((string)m_gridView.GetDataRow(m_gridView.FocusedRowHandle)["Col1"]);
            // The text editor raises this event each time its value changes, so the display name
            // is updated while the user is still typing.
            _m_dicFields[strKey].DisplayName = (string)m_gridView.EditingValue;
            RefreshRefresh();
        }

        /// <summary>
        /// 初始化DataGridView内容
        /// </summary>
        private void InitializeDataGridView()
        {
            // Data settings are left out of any saved grid layout, so stored layouts do not carry
            // sorting or filter state into this bound table.
            m_gridView.OptionsLayout.StoreDataSettings = false;
            InitializeGridViewColumns();
            InitializeControlText();
        }

        /// <summary>
        /// 初始化GridView的Columns
        /// </summary>
        private void InitializeGridViewColumns()
        {
            _m_dtSections = new DataTable();

            // These column names match the grid columns' FieldName values. Col1 feeds the ID
            // column, which is never made visible.
            _m_dtSections.Columns.Add("Col1", typeof(string));
            _m_dtSections.Columns.Add("Title", typeof(string));
            _m_dtSections.Columns.Add("Name", typeof(string));
            _m_dtSections.Columns.Add("IsVisible", typeof(bool)); //是否可用
            _m_dicFields = new Dictionary<string, FieldLabelConfig>();
            foreach (FieldLabelConfig fieldLabelConfig in ProjectFieldsConfig.InstanceOf().GetProjectFieldsList())
            {
                // Dictionary.Add throws on a duplicate key, so two fields sharing an Id would make
                // the constructor fail.
                _m_dicFields.Add(fieldLabelConfig.Id, fieldLabelConfig);
                var title = LanguageService.GetString(fieldLabelConfig.Name);
                // The Category row does not use a looked-up name. For example, Id "Category" gets
                // EntityName.CategoryPlural as its Title.
                if (fieldLabelConfig.Id == "Category")
                {
                    title = EntityName.CategoryPlural;
                }

                var row = _m_dtSections.NewRow();
                row["Col1"] = fieldLabelConfig.Id;
                row["Title"] = title;
                row["Name"] = fieldLabelConfig.DisplayName;
                row["IsVisible"] = fieldLabelConfig.IsVisible;
                _m_dtSections.Rows.Add(row);
            }
            _m_GridControl.DataSource = _m_dtSections;
            
        }

        /// <summary>
        /// 语言变更的时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="language"></param>
        private void LanguageService_LanguageChanged(object sender, string language)
        {
            // The event may be raised off the UI thread. BeginInvoke queues the caption update on
            // the control's thread and does not wait for it.
            if (InvokeRequired)
            {
                BeginInvoke((Action)InitializeControlText);
                return;
            }
            InitializeControlText();
        }

        /// <summary>
        /// 初始化Control的text
        /// </summary>
        private void InitializeControlText()
        {
            _m_lblTips.Text = LanguageService.GetString("secProjectFiedTip", EntityName.Project);
            _m_GridViewTitleColumn.Caption = LanguageService.GetString("Title");
            _m_GridViewDisplayNameColumn.Caption = LanguageService.GetString("DisplayName");
            _m_GridViewNChoseColumn.Caption = LanguageService.GetString("Hidden");
        }
        /// <summary>
        /// 强制刷新
        /// </summary>
        private void RefreshRefresh()
        {
            txtTest.Text = "";
            // Clearing the text first means this assignment is always a real change, even when the
            // text is already "T".
            txtTest.Text = "T";
        }
        #endregion
        #region IPreference 接口
        /// <summary>
        /// 当前界面对应的参数配置类型
        /// </summary>
        public override PELDEBEX.Client.Framework.Preference.Types.PreferenceType PreferenceType
        {
            get { return PELDEBEX.Client.Framework.Preference.Types.PreferenceType.CONFIG_PROJECTFIELDS; }
        }

        #endregion
        #region  override BasePreference
        /// <summary>
        /// 向配置实例类保存数据
        /// </summary>
        protected override bool SaveChanges()
        {
            try
            {
                // Any exception from saving is logged, and false is returned instead of letting
                // the exception propagate.
                ProjectFieldsConfig.InstanceOf().SaveConfig();
                return true;
            }
            catch (Exception ex)
            {
                LoggerExtensions.LogError(s_logger, ex, "【ProjectFields】Save error!");
                return false;
            }
        }
        #endregion
        #region 事件响应

        /// <summary>
        /// 如果是可用，不允许编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_GridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            DataRowView drv = m_gridView.GetRow(m_gridView.FocusedRowHandle) as DataRowView;
            if (drv == null)
            {
                return;
            }
            // Only the visibility cell is restricted. The display name of every row, Category
            // included, can still be edited.
            if (m_gridView.FocusedColumn == _m_GridViewNChoseColumn)
            {
                // Cancelling here stops the check editor from opening, so the Category field's
                // visibility cannot be changed from this grid.
                if (drv["Col1"].ToString() == "Category") e.Cancel = true;
            }
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The handler is removed so the language service no longer calls back into a
                // disposed control.
                LanguageService.LanguageChanged -= LanguageService_LanguageChanged;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Static constructor to initialize the logger instance.
        /// </summary>
        static CtrlProjectFields()
        {
            // The logger is created for the declaring type of the current method, which is this
            // class.
            s_logger = AppLogger.CreateLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);
        }
        #endregion
    }
}
