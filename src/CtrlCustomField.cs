/*
 * A generic preferences control for custom entity fields, built on CtrlOrderedList. The
 * constructor builds the designer controls, applies the UI language, sets column field names and
 * then attaches the grid handlers from CtrlCustomField.UI.cs. OnLoading reads the tab name from
 * the server settings and fills the meta type list that feeds the Type column's checked combo and
 * the name lookup used when a Type cell is parsed. SaveChanges writes the tab name and then defers
 * to the base save. Subclasses supply the settings key, the meta types and name validation through
 * virtual members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Server;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Main.Preference
{
    /// <summary>
    /// 自定义字段属性 Control
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "<Pending>")]
    public partial class CtrlCustomField<TMetaEntity> : CtrlOrderedList<TMetaEntity>
        where TMetaEntity : PELDEBEX.ServerCluster.MetaData.IEntityMeta, new()
    {
        #region Fields

        /// <summary>
        /// Holds the meta types sorted by name; bindMetaType fills it, and both the Type combo and
        /// the Type cell parser read it.
        /// </summary>
        private readonly IList<MetaType> metaTypes = new List<MetaType>();

        #endregion Fields

        #region Constructors

        /// <summary>
        /// 自定义字段属性 Control
        /// </summary>
        protected CtrlCustomField()
        {
            // Must run first, because every later step uses the fields it creates.
            InitializeComponent();

            InitControl();

            InitColumnValue();

            // Handlers are attached last, once columns and repository items exist.
            InitOtherEvent();
        }

        /// <summary>
        /// 初始化控件外观
        /// </summary>
        private void InitControl()
        {
            this.SuspendLayout();

            this.ChangeUILanguage(); //调整控件语言

            this.ResumeLayout();

            this.PerformLayout();
        }

        private void InitColumnValue()
        {
            m_colFieldName.FieldName = @"FieldName";
            m_colDataType.FieldName = @"DataType";
            m_colLength.FieldName = @"Length";
            m_colPrintable.FieldName = @"Printable";
            m_colMultiSelect.FieldName = @"MultiSelect";
            m_colSectionName.FieldName = @"SectionName";
        }

        /// <summary>
        /// 初始化其它事件
        /// </summary>
        private void InitOtherEvent()
        {
            m_grvMain.CustomColumnDisplayText += GrvMainOnCustomColumnDisplayText;
            m_grvMain.RowCellStyle += GrvMainOnRowCellStyle;
            m_grvMain.ShowingEditor += GrvMainOnShowingEditor;
            m_grvMain.ValidatingEditor += GrvMainOnValidatingEditor;
            m_grvMain.CellValueChanged += GrvMainOnCellValueChanged;
            m_grvMain.CustomUnboundColumnData += GrvMainOnCustomUnboundColumnData;
            m_repItemBtnDataValues.Click += RepItemBtnDataValuesOnClick;
        }
        #endregion Constructors


        #region Methods

        /// <summary>
        /// 创建列表并加载数据
        /// </summary>
        protected override void OnLoading()
        {
            // Runs each time the list loads; it replaces the tab name text with the stored or
            // default value.
            m_txtTabName.Text = LoadTabName();

            IList<MetaType> metaTypes = this.GetMetaTypes();
            bindMetaType(metaTypes);
        }

        /// <summary>
        /// With no meta types the Type column is hidden and this.metaTypes is left as it was.
        /// </summary>
        private void bindMetaType(IList<MetaType> metaTypes)
        {
            if (metaTypes == null || metaTypes.Count == 0)
            {
                m_colMetaType.Visible = false;
                return;
            }

            this.metaTypes.Clear();
            var sortedMetaTypes = new List<MetaType>(metaTypes);
            // Equal (==) items compare as 0, nulls sort before all others, and the rest sort by
            // Name using an ordinal comparison, so "B" comes before "a".
            sortedMetaTypes.Sort((m1, m2) =>
            {
                if (m1 == m2)
                {
                    return 0;
                }
                if (m1 == null)
                {
                    return -1;
                }
                if (m2 == null)
                {
                    return 1;
                }
                return string.Compare(m1.Name, m2.Name, StringComparison.Ordinal);
            });
            foreach (MetaType metaType in sortedMetaTypes)
            {
                this.metaTypes.Add(metaType);
            }
            m_repisContactType.DataSource = this.metaTypes;
            m_colMetaType.Visible = true;
        }

        /// <summary>
        /// A missing setting, or one with an empty value, yields the localized "More Options".
        /// </summary>
        private string LoadTabName()
        {
            var tabNameSetting = ServerProvider.Server.ServerSettingDB.Get(this.GetTabNameKey());
            if (string.IsNullOrEmpty(tabNameSetting?.Value))
            {
                return LanguageService.GetString(@"More Options");
            }
            return tabNameSetting.Value;
        }
        private void SaveTabName(string name)
        {
            ServerSetting setting = new ServerSetting
            {
                Key = this.GetTabNameKey(),
                Value = name
            };
            // The key from GetTabNameKey is written each time, whether or not the text changed.
            ServerProvider.Server.ServerSettingDB.SaveOrUpdate(setting);
        }

        protected override bool SaveChanges()
        {
            // The tab name is saved before the rows and no matter what the base save returns.
            this.SaveTabName(m_txtTabName.Text);

            return base.SaveChanges();
        }

        /// <summary>
        /// 验证控件名称
        /// </summary>
        protected virtual void ValidatingName(string name, BaseContainerValidateEditorEventArgs e)
        {
            // Names are trimmed before the check, but the error message shows the name as typed.
            string newName = name.Trim();
            if (StringUtils.EqualsInvariant(newName, @"Primary") ||
                StringUtils.EqualsInvariant(newName, @"Personal") ||
                StringUtils.EqualsInvariant(newName, @"Civil") ||
                StringUtils.EqualsInvariant(newName, @"Public"))
            {
                e.Valid = false;
                e.ErrorText = LanguageService.GetString("You cann’t rename to {0} for name can't be {1}.",
                    LanguageService.GetString(@"Section").ToLower(), name);
            }
        }

        /// <summary>
        /// Subclasses override this to give the server setting key that LoadTabName and SaveTabName
        /// use.
        /// </summary>
        protected virtual string GetTabNameKey()
        {
            return "";
        }

        /// <summary>
        /// An empty result hides the Type column through bindMetaType.
        /// </summary>
        protected virtual IList<MetaType> GetMetaTypes()
        {
            return new List<MetaType>();
        }

        /// <summary>
        /// Counts a row as new when m_items.AddList contains it; the style and editor rules in
        /// CtrlCustomField.UI.cs depend on this.
        /// </summary>
        protected virtual bool IsNew(TMetaEntity metaEntity)
        {
            return m_items.AddList.Contains(metaEntity);
        }

        private IList<string> ParseStringToList(string strData, char splitChar)
        {
            // Null, empty or whitespace-only input gives an empty list, not null.
            if (string.IsNullOrWhiteSpace(strData))
            {
                return new List<string>();
            }

            string[] strs = strData.Split(splitChar);
            IList<string> dataValues = new List<string>();
            foreach (var str in strs)
            {
                // Blank pieces are dropped but kept pieces are not trimmed: " a;;b" gives ["
                // a","b"].
                if (string.IsNullOrWhiteSpace(str))
                {
                    continue;
                }
                dataValues.Add(str);
            }
            return dataValues;

        }

        private string FormatListToString(IList<string> dataValues, char splitChar)
        {
            // A null list is shown as an empty cell.
            if (dataValues == null)
            {
                return "";
            }
            StringBuilder result = new StringBuilder();
            foreach (var dataValue in dataValues)
            {
                result.Append(dataValue);
                result.Append(splitChar);
            }
            return result.ToString();
        }

        #endregion Methods
    }
}
