/*
 * Specialises the generic custom field page for contact metadata. It loads every contact meta item
 * from the server into an update bag, sends the items back for update on save, and rejects names
 * that clash with built-in contact search fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;

using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Search;

namespace PELDEBEX.Client.Main.Preference;

public class CtrlContactCustomField : CtrlContactCustomFieldBase
{
    private System.ComponentModel.IContainer components;

    public CtrlContactCustomField()
    {
        InitializeComponent();
    }

    public override Framework.Preference.Types.PreferenceType PreferenceType => global::PELDEBEX.Client.Framework.Preference.Types.PreferenceType.ContactCustomField;

    protected override UpdateBag<ContactMeta> LoadAll()
    {
        return new UpdateBag<ContactMeta>(ServerProvider.Server.ContactMetaDB.LoadAll());
    }

    protected override UpdateBag<ContactMeta> Save(UpdateBag<ContactMeta> items)
    {
        return ServerProvider.Server.ContactMetaDB.Update(m_items);
    }

    protected override void ValidatingName(string name, BaseContainerValidateEditorEventArgs e)
    {
        base.ValidatingName(name, e);
        // The base checks run first; a clash here then overrides their result. The match ignores
        // case, so "name" and "NAME" are both refused.
        if (SearchFields.ContactSearchFields.Contains(name, StringComparer.InvariantCultureIgnoreCase))
        {
            e.Valid = false;
            // The message receives the lowercased singular contact name and the rejected field
            // name.
            e.ErrorText = LanguageService.GetString(PELDEBEX.Client.Resources.StringResource.String_MaintenanceCustomFieldAlreadyExists,
                LanguageService.GetString(PELDEBEX.Client.Resources.StringResource.String_Contact_Property_SingularName).ToLower(), name);
        }
    }

    protected override string GetTabNameKey()
    {
        return ProtectedStrings.Get(16326);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ((ISupportInitialize)m_txtTabName.Properties).BeginInit();
        ((ISupportInitialize)m_repIsDefault).BeginInit();
        ((ISupportInitialize)m_repIcon).BeginInit();
        ((ISupportInitialize)m_grdMain).BeginInit();
        ((ISupportInitialize)m_grvMain).BeginInit();
        ((ISupportInitialize)m_repName).BeginInit();
        ((ISupportInitialize)m_txtForApply.Properties).BeginInit();
        ((ISupportInitialize)m_picTitle).BeginInit();
        ((ISupportInitialize)m_pnlTitleLine).BeginInit();
        SuspendLayout();
        m_colIsDefault.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
        m_colIsDefault.OptionsColumn.FixedWidth = true;
        m_colIcon.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
        m_colIcon.OptionsColumn.FixedWidth = true;
        m_grdMain.RepositoryItems.AddRange(new global::DevExpress.XtraEditors.Repository.RepositoryItem[3] { m_repName, m_repIsDefault, m_repIcon });
        m_grvMain.OptionsCustomization.AllowColumnMoving = false;
        m_grvMain.OptionsCustomization.AllowFilter = false;
        m_grvMain.OptionsCustomization.AllowGroup = false;
        m_grvMain.OptionsCustomization.AllowQuickHideColumns = false;
        m_grvMain.OptionsDetail.AllowZoomDetail = false;
        m_grvMain.OptionsDetail.EnableMasterViewMode = false;
        m_grvMain.OptionsDetail.ShowDetailTabs = false;
        m_grvMain.OptionsDetail.SmartDetailExpand = false;
        m_grvMain.OptionsFilter.AllowColumnMRUFilterList = false;
        m_grvMain.OptionsFilter.AllowFilterEditor = false;
        m_grvMain.OptionsFilter.AllowFilterIncrementalSearch = false;
        m_grvMain.OptionsFilter.AllowMRUFilterList = false;
        m_grvMain.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
        m_grvMain.OptionsFind.AllowFindPanel = false;
        m_grvMain.OptionsLayout.StoreDataSettings = false;
        m_grvMain.OptionsMenu.EnableColumnMenu = false;
        m_grvMain.OptionsMenu.EnableFooterMenu = false;
        m_grvMain.OptionsMenu.EnableGroupPanelMenu = false;
        m_grvMain.OptionsSelection.MultiSelect = true;
        m_grvMain.OptionsView.ShowDetailButtons = false;
        m_grvMain.OptionsView.ShowGroupExpandCollapseButtons = false;
        m_grvMain.OptionsView.ShowGroupPanel = false;
        m_colName.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
        m_lblTitle.Appearance.Font = new System.Drawing.Font(ProtectedStrings.Get(104), 8.25f, System.Drawing.FontStyle.Bold);
        m_lblTitle.Appearance.Options.UseFont = true;
        m_pnlTitleLine.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
        m_pnlTitleLine.Appearance.Options.UseBackColor = true;
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Name = ProtectedStrings.Get(16380);
        ((ISupportInitialize)m_txtTabName.Properties).EndInit();
        ((ISupportInitialize)m_repIsDefault).EndInit();
        ((ISupportInitialize)m_repIcon).EndInit();
        ((ISupportInitialize)m_grdMain).EndInit();
        ((ISupportInitialize)m_grvMain).EndInit();
        ((ISupportInitialize)m_repName).EndInit();
        ((ISupportInitialize)m_txtForApply.Properties).EndInit();
        ((ISupportInitialize)m_picTitle).EndInit();
        ((ISupportInitialize)m_pnlTitleLine).EndInit();
        ResumeLayout(performLayout: false);
        PerformLayout();
    }
}
