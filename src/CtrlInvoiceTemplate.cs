/*
 * A preferences panel lists the invoice templates loaded from the server in a grid, where the user
 * can add, delete, rename and mark one as default, and can attach an uploaded file to the selected
 * row. Edits are not sent at once: each template id is recorded in an added, modified or deleted
 * dictionary. SaveChanges first requires exactly one default, then sends saves, updates and
 * deletes, and finally reloads from the server, which clears all tracking. m_defaultRowIndex
 * remembers which data-source row holds the default, so checking a new default can uncheck the old
 * one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Microsoft.Extensions.Logging;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Language;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlInvoiceTemplate : BasePreference
    {
        static readonly Microsoft.Extensions.Logging.ILogger Logger = AppLogger.CreateLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);

        readonly IClientImpl m_server;
        /// <summary>
        /// Holds the same template objects as m_templateList, keyed by id; save and validation read
        /// from here, so a deleted template must also be removed here.
        /// </summary>
        IDictionary<Guid, InvoiceTemplate> m_templates;
        /// <summary>
        /// Used as a set, since the value is always true. A template id is put here only when it is
        /// not in m_added, because added templates are saved whole.
        /// </summary>
        readonly Dictionary<Guid, bool> m_modified;
        readonly Dictionary<Guid, bool> m_deleted;
        readonly Dictionary<Guid, bool> m_added;
        /// <summary>
        /// The grid's data source; new templates are appended here and the grid reads them after
        /// RefreshData.
        /// </summary>
        IList<InvoiceTemplate> m_templateList;
        /// <summary>
        /// -1 means no default row is known.
        /// </summary>
        int m_defaultRowIndex = -1;
        /// <summary>
        /// The template that btnUpload attaches a file to; it is cleared on delete, so an upload
        /// does nothing until a row is focused again.
        /// </summary>
        InvoiceTemplate m_selectedTemplate;

        System.ComponentModel.IContainer components;
        LabelControl labelControl1;
        TextEdit textEdit5;
        GridControl TemplateGrid;
        DevExpress.XtraGrid.Views.Grid.GridView m_gridView;
        DevExpress.XtraGrid.Columns.GridColumn colName;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        DevExpress.XtraGrid.Columns.GridColumn colIsDefault;
        DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        DevExpress.XtraGrid.Columns.GridColumn colId;
        SimpleButton btnDelete;
        SimpleButton btnNew;
        DevExpress.XtraGrid.Columns.GridColumn colFileName;
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        ButtonEdit fileEdit;
        LabelControl lblTemplateName;
        SimpleButton btnUpload;

        public CtrlInvoiceTemplate()
        {
            // The tracking dictionaries must exist before InitializeGrid, because LoadTemplates
            // clears them, and InitializeComponent must run first because it creates the grid.
            m_server = ServerProvider.Server;
            m_modified = new();
            m_deleted = new();
            m_added = new();
            InitializeComponent();
            InitializeGrid();
            RegisterEvents();
        }

        void RegisterEvents()
        {
            LanguageService.LanguageChanged += new LanguageChangedDlg(Dlg_LanguageChanged);
            btnNew.Click += (sender, e) => AddTemplate();
            btnDelete.Click += (sender, e) => DeleteTemplate();
            m_gridView.CellValueChanging += (sender, e) =>
            {
                // Edits always apply to the focused row's template.
                if (m_gridView.GetRow(m_gridView.FocusedRowHandle) is not InvoiceTemplate template)
                    return;
                Guid id = template.Id;
                // Only checking a box runs this; unchecking just marks the row as modified.
                if (Equals(e.Column, colIsDefault) && (bool)e.Value)
                {
                    if (m_defaultRowIndex != -1)
                    {
                        int previousHandle = m_gridView.GetRowHandle(m_defaultRowIndex);
                        // If the old default row is no longer found, the whole handler returns, so
                        // the current row is not marked either.
                        if (m_gridView.GetRow(previousHandle) is not InvoiceTemplate previous)
                            return;
                        previous.IsDefault = false;
                        if (!m_added.ContainsKey(previous.Id))
                            m_modified[previous.Id] = true;
                        m_gridView.RefreshRow(previousHandle);
                    }
                    // Stores the data-source index; the previous-default lookup above converts it
                    // back to a row handle, so sorting does not change which row it refers to.
                    m_defaultRowIndex = m_gridView.GetDataSourceRowIndex(e.RowHandle);
                }
                // For example, renaming a loaded template puts its id in m_modified, while
                // renaming one added in this session leaves it only in m_added.
                if (!m_added.ContainsKey(id))
                    m_modified[id] = true;
                MarkModified();
            };
        }

        void DeleteTemplate()
        {
            if (m_gridView.GetRow(m_gridView.FocusedRowHandle) is not InvoiceTemplate template)
                return;
            m_selectedTemplate = null;
            Guid id = template.Id;
            // Removing it here keeps ValidateTemplates from counting a deleted default.
            if (m_templates.ContainsKey(id))
                m_templates.Remove(id);
            m_gridView.DeleteSelectedRows();
            m_gridView.SelectRow(m_gridView.FocusedRowHandle);
            // Dropping the id from m_modified or m_added stops an update or save being sent for a
            // row that is being deleted.
            m_deleted[id] = true;
            if (m_modified.ContainsKey(id))
                m_modified.Remove(id);
            else if (m_added.ContainsKey(id))
                m_added.Remove(id);
            MarkModified();
            m_defaultRowIndex = -1;
            // Data-source indexes shift after a removal, so the default is found again by
            // scanning. If the default was at index 3 and row 1 is deleted, it is now at index 2.
            for (int i = 0; i < m_gridView.RowCount; i++)
            {
                if ((m_gridView.GetRow(i) as InvoiceTemplate)?.IsDefault ?? false)
                {
                    m_defaultRowIndex = m_gridView.GetDataSourceRowIndex(i);
                    break;
                }
            }
            if (m_gridView.RowCount == 0)
                btnDelete.Enabled = false;
        }

        void AddTemplate()
        {
            // Commits any cell edit in progress before the new row takes focus.
            TemplateGrid.MainView.CloseEditor();
            var template = new InvoiceTemplate
            {
                Name = string.Empty,
                Id = Guid.NewGuid()
            };
            m_templates[template.Id] = template;
            m_templateList.Add(template);
            TemplateGrid.MainView.RefreshData();
            // The new row is appended last to the list; its row handle is focused, wherever a sort
            // puts it, and the Name editor opens there at once.
            m_gridView.FocusedRowHandle = m_gridView.GetRowHandle(m_templateList.Count - 1);
            m_gridView.FocusedColumn = colName;
            m_gridView.ShowEditor();
            btnDelete.Enabled = true;
            // Dictionary.Add throws on a duplicate key, but the id is freshly generated.
            m_added.Add(template.Id, true);
            MarkModified();
        }

        void InitializeGrid()
        {
            m_gridView.OptionsLayout.StoreDataSettings = false;
            LoadTemplates();
            RefreshControl();
        }

        void LoadTemplates()
        {
            m_templates = new Dictionary<Guid, InvoiceTemplate>();
            // Dictionary.Add below throws if the server returns two templates with the same id.
            m_templateList = m_server.InvoiceTemplateDB.LoadAll();
            foreach (var template in m_templateList)
                m_templates.Add(template.Id, template);
            TemplateGrid.DataSource = m_templateList;
            // After a reload the grid matches the server, so there is nothing left to save.
            m_modified.Clear();
            m_added.Clear();
            m_deleted.Clear();
            m_defaultRowIndex = -1;
            for (int i = 0; i < m_gridView.RowCount; i++)
            {
                if ((m_gridView.GetRow(i) as InvoiceTemplate)?.IsDefault ?? false)
                {
                    m_defaultRowIndex = m_gridView.GetDataSourceRowIndex(i);
                    break;
                }
            }
            // SingleOrDefault throws if InvoiceGlobal holds more than one default; this happens
            // outside the try. A failed download or read is only logged, and the previous preview
            // string is kept.
            var defaultTemplate = InvoiceGlobal.InvoiceTemplates.SingleOrDefault(template => template.IsDefault);
            if (defaultTemplate != null)
            {
                try
                {
                    InvoiceGlobal.InvoicePreviewString = File.ReadAllText(ServerProvider.Server.BinaryFileTransferImpl.DownloadFromServerToClient(defaultTemplate.BinaryId));
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex, "Unable to load file. Make sure you have proper permissions.");
                }
            }
        }

        public override PreferenceType PreferenceType => PreferenceType.InvoiceTemplate;

        void MarkModified()
        {
            // Clearing first means every call changes the text, even when it already reads the
            // same message.
            textEdit5.Text = "";
            textEdit5.Text = "Data was modified";
        }

        /// <summary>
        /// Returns false when validation fails or any exception is thrown; the exception is logged,
        /// not rethrown.
        /// </summary>
        protected override bool SaveChanges()
        {
            try
            {
                if (!ValidateTemplates())
                    return false;
                return SaveTemplates();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, "CtrlInvoiceTemplate.SaveChanges");
                return false;
            }
        }

        bool ValidateTemplates()
        {
            // Zero defaults fail, and so do two or more.
            var defaultCount = m_templates.Values.Count(property => property.IsDefault);
            var isValid = true;
            var message = string.Empty;
            var caption = ItemName.InvoicePlural;
            if (defaultCount != 1)
            {
                isValid = false;
                message = string.Format(LanguageService.GetString("MUSTBESELECTEDONIFALLBLANKS"), LanguageService.GetString("INVOICE"));
            }
            if (!isValid)
                PELDEBEXMessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return isValid;
        }

        bool SaveTemplates()
        {
            // Commits a pending cell edit so the last typed value is saved.
            m_gridView.CloseEditor();
            // Added templates are saved, then modified ones updated, then deleted ids removed;
            // LoadTemplates then rereads everything.
            foreach (var id in m_added.Keys)
                m_server.InvoiceTemplateDB.Save(m_templates[id]);
            foreach (var id in m_modified.Keys)
                m_server.InvoiceTemplateDB.Update(m_templates[id]);
            foreach (var id in m_deleted.Keys)
                m_server.InvoiceTemplateDB.Delete(id);
            LoadTemplates();
            return true;
        }

        void Dlg_LanguageChanged(object sender, string language)
        {
            // The language event may be raised on another thread, so the refresh is queued to the
            // UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(RefreshControl));
                return;
            }
            RefreshControl();
        }

        void RefreshControl()
        {
        }

        void repositoryItemButtonEdit1_Click(object sender, EventArgs e)
        {
        }

        void repositoryItemButtonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var dialog = new OpenFileDialog();
            // A cancelled dialog leaves the current value unchanged.
            if (dialog.ShowDialog() == DialogResult.OK)
                ((ButtonEdit)sender).EditValue = dialog.FileName;
        }

        void m_gridView_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
        }

        void fileEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
                ((ButtonEdit)sender).EditValue = dialog.FileName;
        }

        void m_gridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // This handler and FocusedRowChanged do the same work, so both selection and focus
            // changes update the upload target and its label.
            if (m_gridView.GetRow(m_gridView.FocusedRowHandle) is not InvoiceTemplate template)
                return;
            m_selectedTemplate = template;
            lblTemplateName.Text = template.Name;
        }

        void m_gridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (m_gridView.GetRow(m_gridView.FocusedRowHandle) is not InvoiceTemplate template)
                return;
            m_selectedTemplate = template;
            lblTemplateName.Text = template.Name;
        }

        void m_gridView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (Equals(e.Column, colFileName))
                e.DisplayText = (Guid)e.Value == Guid.Empty ? "No File Selected" : e.Value.ToString();
        }

        void btnUpload_Click(object sender, EventArgs e)
        {
            if (m_selectedTemplate == null)
                return;
            // The path comes from fileEdit, which its button fills from an open-file dialog.
            var fileName = (string)fileEdit.EditValue;
            var uploadArgs = new FileUploadArgs(new Entity(EntityType.Contact, Global.Global.LoginUserId), BinaryFileUploadType.InvoiceTemplate, fileName);
            // The returned binary id is only stored on the template; it reaches the database when
            // the page is saved.
            m_selectedTemplate.BinaryId = m_server.BinaryFileTransferImpl.UploadFromClientToServer(uploadArgs);
            // As in the grid handler, templates added in this session are not marked as modified.
            if (!m_added.ContainsKey(m_selectedTemplate.Id))
                m_modified[m_selectedTemplate.Id] = true;
            MarkModified();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing the handler stops the language service from holding this control and
                // calling it after disposal; a new delegate for the same method and target matches
                // the one added.
                LanguageService.LanguageChanged -= new LanguageChangedDlg(Dlg_LanguageChanged);
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid columns bind by FieldName to the template properties Name, FileName, IsDefault and
        /// Id; the Id column is not made visible, and FileName is read-only.
        /// </summary>
        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new(typeof(CtrlInvoiceTemplate));
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            textEdit5 = new DevExpress.XtraEditors.TextEdit();
            TemplateGrid = new DevExpress.XtraGrid.GridControl();
            m_gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            colName = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            colFileName = new DevExpress.XtraGrid.Columns.GridColumn();
            colIsDefault = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            colId = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            btnDelete = new DevExpress.XtraEditors.SimpleButton();
            btnNew = new DevExpress.XtraEditors.SimpleButton();
            fileEdit = new DevExpress.XtraEditors.ButtonEdit();
            lblTemplateName = new DevExpress.XtraEditors.LabelControl();
            btnUpload = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(textEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TemplateGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(fileEdit.Properties)).BeginInit();
            SuspendLayout();
            labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl1.Location = new System.Drawing.Point(16, 37);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(500, 13);
            labelControl1.TabIndex = 22;
            labelControl1.Text = "Invoices are associated with one Invoice Template. Double-click the template name to modify";
            textEdit5.Location = new System.Drawing.Point(520, 553);
            textEdit5.Name = "textEdit5";
            textEdit5.Size = new System.Drawing.Size(13, 20);
            textEdit5.TabIndex = 24;
            textEdit5.Visible = false;
            TemplateGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            TemplateGrid.Location = new System.Drawing.Point(16, 92);
            TemplateGrid.MainView = m_gridView;
            TemplateGrid.Name = "TemplateGrid";
            TemplateGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemTextEdit1, repositoryItemCheckEdit1, repositoryItemButtonEdit1 });
            TemplateGrid.Size = new System.Drawing.Size(489, 293);
            TemplateGrid.TabIndex = 27;
            TemplateGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { m_gridView });
            m_gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colName, colFileName, colIsDefault, colId });
            m_gridView.GridControl = TemplateGrid;
            m_gridView.Name = "m_gridView";
            m_gridView.OptionsCustomization.AllowColumnMoving = false;
            m_gridView.OptionsCustomization.AllowFilter = false;
            m_gridView.OptionsCustomization.AllowGroup = false;
            m_gridView.OptionsCustomization.AllowQuickHideColumns = false;
            m_gridView.OptionsDetail.AllowZoomDetail = false;
            m_gridView.OptionsDetail.EnableMasterViewMode = false;
            m_gridView.OptionsDetail.ShowDetailTabs = false;
            m_gridView.OptionsDetail.SmartDetailExpand = false;
            m_gridView.OptionsFilter.AllowColumnMRUFilterList = false;
            m_gridView.OptionsFilter.AllowFilterEditor = false;
            m_gridView.OptionsFilter.AllowFilterIncrementalSearch = false;
            m_gridView.OptionsFilter.AllowMRUFilterList = false;
            m_gridView.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            m_gridView.OptionsFind.AllowFindPanel = false;
            m_gridView.OptionsMenu.EnableColumnMenu = false;
            m_gridView.OptionsMenu.EnableFooterMenu = false;
            m_gridView.OptionsMenu.EnableGroupPanelMenu = false;
            m_gridView.OptionsView.ShowDetailButtons = false;
            m_gridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            m_gridView.OptionsView.ShowGroupPanel = false;
            m_gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(m_gridView_SelectionChanged);
            m_gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(m_gridView_FocusedRowChanged);
            m_gridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(m_gridView_CustomUnboundColumnData);
            m_gridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(m_gridView_CustomColumnDisplayText);
            colName.Caption = "Name";
            colName.ColumnEdit = repositoryItemTextEdit1;
            colName.FieldName = "Name";
            colName.Name = "colName";
            colName.Visible = true;
            colName.VisibleIndex = 0;
            colName.Width = 223;
            repositoryItemTextEdit1.AutoHeight = false;
            repositoryItemTextEdit1.MaxLength = 250;
            repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            colFileName.Caption = "FileName";
            colFileName.FieldName = "FileName";
            colFileName.Name = "FileName";
            colFileName.OptionsColumn.AllowEdit = false;
            colFileName.OptionsColumn.ReadOnly = true;
            colFileName.Visible = true;
            colFileName.VisibleIndex = 1;
            colFileName.Width = 196;
            colIsDefault.Caption = "Default";
            colIsDefault.ColumnEdit = repositoryItemCheckEdit1;
            colIsDefault.FieldName = "IsDefault";
            colIsDefault.MinWidth = 50;
            colIsDefault.Name = "IsPrimary";
            colIsDefault.Visible = true;
            colIsDefault.VisibleIndex = 2;
            colIsDefault.Width = 52;
            repositoryItemCheckEdit1.AutoHeight = false;
            repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            colId.Caption = "Id";
            colId.FieldName = "Id";
            colId.Name = "Id";
            repositoryItemButtonEdit1.AutoHeight = false;
            repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(repositoryItemButtonEdit1_ButtonClick);
            repositoryItemButtonEdit1.Click += new EventHandler(repositoryItemButtonEdit1_Click);
            btnDelete.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton2.Image")));
            btnDelete.Location = new System.Drawing.Point(123, 66);
            btnDelete.Name = "simpleButton2";
            btnDelete.Size = new System.Drawing.Size(101, 20);
            btnDelete.TabIndex = 26;
            btnDelete.Text = "Delete";
            btnNew.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            btnNew.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.Image")));
            btnNew.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            btnNew.Location = new System.Drawing.Point(16, 66);
            btnNew.Name = "simpleButton1";
            btnNew.Size = new System.Drawing.Size(101, 20);
            btnNew.TabIndex = 25;
            btnNew.Text = "New";
            fileEdit.Location = new System.Drawing.Point(191, 428);
            fileEdit.Name = "buttonEdit2";
            fileEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            fileEdit.Size = new System.Drawing.Size(233, 20);
            fileEdit.TabIndex = 28;
            fileEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(fileEdit_ButtonClick);
            lblTemplateName.Location = new System.Drawing.Point(106, 431);
            lblTemplateName.Name = "labelControl2";
            lblTemplateName.Size = new System.Drawing.Size(63, 13);
            lblTemplateName.TabIndex = 29;
            lblTemplateName.Text = "labelControl2";
            btnUpload.Location = new System.Drawing.Point(430, 426);
            btnUpload.Name = "simpleButton3";
            btnUpload.Size = new System.Drawing.Size(75, 23);
            btnUpload.TabIndex = 30;
            btnUpload.Text = "simpleButton3";
            btnUpload.Click += new EventHandler(btnUpload_Click);
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(btnUpload);
            Controls.Add(lblTemplateName);
            Controls.Add(fileEdit);
            Controls.Add(TemplateGrid);
            Controls.Add(btnDelete);
            Controls.Add(btnNew);
            Controls.Add(textEdit5);
            Controls.Add(labelControl1);
            Name = "CtrlInvoiceTemplate";
            Controls.SetChildIndex(labelControl1, 0);
            Controls.SetChildIndex(textEdit5, 0);
            Controls.SetChildIndex(btnNew, 0);
            Controls.SetChildIndex(btnDelete, 0);
            Controls.SetChildIndex(TemplateGrid, 0);
            Controls.SetChildIndex(fileEdit, 0);
            Controls.SetChildIndex(lblTemplateName, 0);
            Controls.SetChildIndex(btnUpload, 0);
            ((System.ComponentModel.ISupportInitialize)(textEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TemplateGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(fileEdit.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
