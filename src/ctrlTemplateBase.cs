/*
 * A WinForms user control that lists the templates of one type read from the server. The user can
 * add, rename, remove, edit and remap templates and mark one as the default. LoadData fills
 * m_templates and the tree with one node per template; the template object sits in the node's Tag,
 * and state image 0 marks the default. Most handlers only record pending work in m_addedTemplates,
 * m_changedTemplates, m_TempLoc and m_addedNew, then raise Modified through OnChange. SaveData
 * later pushes that work to the server and writes the default id to the local config. Delete is
 * the exception: it goes to the server at once. m_editing stops a second mapping or file edit from
 * starting while one runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using log4net;
using Microsoft.Office.Interop.Word;
using PELDEBEX.Client.Language;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Entity;
using PELDEBEX.ServerCluster.Common;
using Field = Microsoft.Office.Interop.Word.Field;
using MSWordTemplateConfig = PELDEBEX.Client.Config.MSWordTemplate;

namespace PELDEBEX.Client.Main.Preference
{
    public partial class ctrlTemplateBase : UserControl
    {
        /// <summary>
        /// One logger per declaring type, resolved once through reflection and shared by all
        /// instances.
        /// </summary>
        private static readonly ILog m_logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Taken from ServerProvider in LoadData and null before that, so SaveData, delete and both
        /// edit handlers depend on LoadData having run first.
        /// </summary>
        private IMSWordTemplateDB m_MSWordTemplateDB = null;
        /// <summary>
        /// Every field that a template field can be mapped to, read in LoadData and handed to the
        /// mappings dialog.
        /// </summary>
        private IList<MSWordField> m_allFields = null;
        /// <summary>
        /// Templates currently listed; the delete handler removes entries from it, and the
        /// limited-license path fills it with at most the template it shows.
        /// </summary>
        private IList<MSWordTemplate> m_templates = null;

        /// <summary>
        /// Supplies the cell data for AppendNode, with one row holding TemplateName added for each
        /// node created.
        /// </summary>
        private System.Data.DataTable m_data = null;
        private Microsoft.Office.Interop.Word.Application m_myWordApp = null;
        /// <summary>
        /// Word document opened from the template file while mappings are read; the finally blocks
        /// set it back to null.
        /// </summary>
        private Microsoft.Office.Interop.Word.Document m_myWordDoc = null;
        /// <summary>
        /// Template whose mappings or file are being edited; while it is non-null, both edit
        /// handlers refuse to start, and every exit path of an edit resets it.
        /// </summary>
        private MSWordTemplate m_editing = null;
        /// <summary>
        /// Set by LoadData and copied into templates created by the add handler.
        /// </summary>
        private MSWordTemplateType m_templateType = MSWordTemplateType.UnknownTemplate;

        /// <summary>
        /// Lets a language change raised off the UI thread be posted back to it through
        /// BeginInvoke.
        /// </summary>
        private delegate void ChangeUILanguageDlg();
        /// <summary>
        /// No backing field: the value is the visibility of the mappings button, so the getter only
        /// works once InitializeComponent has created it.
        /// </summary>
        [Category("Behavior")]
        [Description("Gets or sets whether mappings are allowed to be edited.")]
        [Bindable(true), DefaultValue(true)]
        public bool AllowEditMappings { get { return m_cmdEditMappings.Visible; } set { m_cmdEditMappings.Visible = value; } }

        /// <summary>
        /// Widens the add dialog's filter to HTML files and makes SaveData store the default in
        /// HTMLTemplateId instead of MSWordTemplateId.
        /// </summary>
        [Category("Behavior")]
        [Description("Gets or sets whether HTML documents are allowed.")]
        [Bindable(true), DefaultValue(false)]
        public bool AllowHTML { get; set; }

        /// <summary>
        /// When set and Global.IsEnabled reports that feature off, the control runs limited:
        /// LoadData shows one template and adding is blocked once a node exists. Null means no
        /// limit.
        /// </summary>
        public PELDEBEX.ServerCluster.License.ClientFeatureType? LicenseType { get; set; }

        /// <summary>
        /// Image index 0 in this list is the default marker used as each node's StateImageIndex.
        /// </summary>
        protected ImageList DefaultImageList
        {
            get { return m_imgDefault; }
        }

        /// <summary>
        /// Controls must exist before the property setters touch them, which is why
        /// InitializeComponent comes first; event handlers are attached last, after all initial
        /// values are set.
        /// </summary>
        public ctrlTemplateBase()
        {
            InitializeComponent();

            AllowEditMappings = true;
            AllowHTML = false;

            InitControls();
            InitEvents();
        }

        /// <summary>
        /// Builds the name table, sets up sorting and state images, and disables every action
        /// button until a node gets focus.
        /// </summary>
        private void InitControls()
        {
            m_data = new System.Data.DataTable();
            m_data.Columns.Add("TemplateName", typeof(string));
            // A StateImageIndex of 0 shows the default marker; -1 shows no image, and the rest of
            // the code tests these values to find the default.
            m_lstTemplates.StateImageList = DefaultImageList;
            m_colFolderPath.SortOrder = SortOrder.Ascending;
            m_cmdDeleteTemplate.Enabled = false;
            m_cmdEditMappings.Enabled = false;
            m_cmdEditTemplateFile.Enabled = false;
            m_cmdSetAsDefault.Enabled = false;
            ChangeUILanguage();
        }

        /// <summary>
        /// The language event may be raised on another thread; BeginInvoke queues the caption
        /// update on the UI thread without blocking the caller.
        /// </summary>
        private void LanguageService_OnLanguageChanged (object sender, string newLanguage)
            {
            if (this.InvokeRequired) this.BeginInvoke(new ChangeUILanguageDlg(ChangeUILanguage)); else ChangeUILanguage ();
            }

        private void ChangeUILanguage ()
            {
            // When the service is disabled, the captions set by the designer stay unchanged.
            if (!LanguageService.Enabled) return;

            m_colFolderPath.Caption = LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.colTemplates");
            m_cmdSetAsDefault.Text = LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.cmdSetAsDefault");
            m_cmdAddTemplate.Text = LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.cmdAddTemplate");
            m_cmdDeleteTemplate.Text = LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.cmdRemove");
            m_cmdEditTemplateFile.Text = LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.cmdEditTemplateFile");
            m_cmdEditMappings.Text = LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.cmdEditMAppings");
            }

        /// <summary>
        /// Null as the parent makes AppendNode add each node at root level, so the tree behaves as
        /// a flat list.
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode parentForRootNodes = null;
        /// <summary>
        /// Reads templates of the given type and all mappable fields from the server, then fills
        /// m_templates and the tree. Nodes are appended; no existing node is cleared here. It ends
        /// by focusing the list when it has nodes.
        /// </summary>
        public void LoadData(MSWordTemplateType templateType)
        {
            m_templateType = templateType;
            m_MSWordTemplateDB = ServerProvider.Server.MSWordTemplateDB;
            IList<MSWordTemplate> templates = m_MSWordTemplateDB.ReadAll(templateType);
            m_allFields = m_MSWordTemplateDB.ReadAllFields();
            MSWordTemplateConfig settings = MSWordTemplateConfig.InstanceOf();

            // Limited mode shows only the configured default. If that id is Guid.Empty or matches
            // no template, it falls back to templates[0]. For example, with three templates and no
            // configured id, only the first is shown and its id is written to the config.
            if (LicenseType != null && !Global.Global.IsEnabled(LicenseType.Value))
            {
                m_templates = new List<MSWordTemplate>(1);
                DevExpress.XtraTreeList.Nodes.TreeListNode firstNode = null;
                if (settings.MSWordTemplateId != Guid.Empty)
                {
                    foreach (MSWordTemplate template in templates)
                    {
                        if (template.Id == settings.MSWordTemplateId)
                        {
                            m_templates.Add(template);
                            m_lstTemplates.BeginUnboundLoad();
                            // At this point m_templates holds just the matched template, so this
                            // loop appends one node, already marked as default.
                            foreach (MSWordTemplate temp in m_templates)
                            {
                                System.Data.DataRow dt = m_data.Rows.Add(new object[] { temp.TemplateName });
                                DevExpress.XtraTreeList.Nodes.TreeListNode node = m_lstTemplates.AppendNode(dt, parentForRootNodes);
                                node.Tag = temp;
                                node.StateImageIndex = 0;
                                if (firstNode == null)
                                    firstNode = node;
                            }
                            m_lstTemplates.EndUnboundLoad();
                        }
                    }
                }

                // Fallback when the configured default was not found; an empty server list leaves
                // the tree empty and the config untouched.
                if (m_lstTemplates.Nodes.Count == 0 && templates.Count > 0)
                {
                    MSWordTemplate firstTemplate = templates[0];
                    m_templates.Add(firstTemplate);
                    m_lstTemplates.BeginUnboundLoad();
                    foreach (MSWordTemplate temp in m_templates)
                    {
                        System.Data.DataRow dt = m_data.Rows.Add(new object[] { temp.TemplateName });
                        DevExpress.XtraTreeList.Nodes.TreeListNode node = m_lstTemplates.AppendNode(dt, parentForRootNodes);
                        node.Tag = temp;
                        node.StateImageIndex = 0;
                        if (firstNode == null)
                            firstNode = node;
                    }
                    m_lstTemplates.EndUnboundLoad();
                    // The fallback becomes the default in the config at once, without waiting for
                    // SaveData.
                    settings.MSWordTemplateId = firstTemplate.Id;
                    settings.SaveConfig();
                }
            }
            else
            {
                // Full mode lists every template read, each with its own node.
                m_templates = new List<MSWordTemplate>(templates.Count);
                foreach (MSWordTemplate template in templates)
                {
                    m_templates.Add(template);
                }

                DevExpress.XtraTreeList.Nodes.TreeListNode firstNode = null;
                m_lstTemplates.BeginUnboundLoad();
                foreach (MSWordTemplate template in m_templates)
                {
                    System.Data.DataRow dt = m_data.Rows.Add(new object[] { template.TemplateName });
                    DevExpress.XtraTreeList.Nodes.TreeListNode node = m_lstTemplates.AppendNode(dt, parentForRootNodes);
                    node.Tag = template;
                    // Office templates are compared with the Word default id and preformed
                    // templates with the HTML default id; a template of any other type is never
                    // marked.
                    if ((template.TemplateType == MSWordTemplateType.OfficeTemplate && template.Id == settings.MSWordTemplateId) ||
                        (template.TemplateType == MSWordTemplateType.PreformedTemplate && template.Id == settings.HTMLTemplateId))
                        node.StateImageIndex = 0;
                    else
                        node.StateImageIndex = - 1;

                    if (firstNode == null)
                        firstNode = node;
                }
                m_lstTemplates.EndUnboundLoad();

                // Focuses the first appended node. Set-as-default is enabled only when that node
                // is not already the default.
                if (firstNode != null)
                {
                    m_lstTemplates.SetFocusedNode(firstNode);
                    m_cmdSetAsDefault.Enabled = (firstNode.StateImageIndex != 0);
                    m_cmdDeleteTemplate.Enabled = true;
                }
                else
                {
                    m_cmdSetAsDefault.Enabled = false;
                    m_cmdDeleteTemplate.Enabled = false;
                }
            }

            if (m_lstTemplates.Nodes.Count > 0)
                m_lstTemplates.Focus();
        }

        /// <summary>
        /// Pushes pending work to the server and stores the default; it returns true on success.
        /// Any exception is logged, a warning is shown and false is returned, with unfinished work
        /// still pending.
        /// </summary>
        public bool SaveData()
        {
            try
            {
                // Loops over a copy because entries are removed inside the loop; if an insert
                // fails midway, the already inserted templates are gone from the list and the rest
                // stay for the next call.
                foreach (MSWordTemplateLong newTemplate in new List<MSWordTemplateLong>(m_addedTemplates))
                {
                    // The returned id is written into the same object held by the node's Tag, so
                    // the default loop below reads the new id.
                    newTemplate.Template.Id = m_MSWordTemplateDB.Insert(newTemplate);
                    m_addedTemplates.Remove(newTemplate);
                    // Re-reading gives the server's version and timestamp, which later updates of
                    // this object carry.
                    MSWordTemplateLong templateFromServer = m_MSWordTemplateDB.Read(newTemplate.Template.Id);
                    newTemplate.Template.Version = templateFromServer.Template.Version;
                    newTemplate.Template.Timestamp = templateFromServer.Template.Timestamp;
                }

                // True means the file content was replaced: the local copy in m_TempLoc is
                // uploaded and then deleted. False means only the name or the mappings changed.
                foreach (KeyValuePair<MSWordTemplate, bool> changedTemplate in m_changedTemplates)
                {
                    if (changedTemplate.Value)
                    {
                        MSWordTemplateLong templateToUpdate = new MSWordTemplateLong();
                        templateToUpdate.Template = changedTemplate.Key;
                        if (m_TempLoc.ContainsKey(changedTemplate.Key))
                            templateToUpdate.TempLoc = m_TempLoc[changedTemplate.Key];
                        m_MSWordTemplateDB.UpdateWithFile(templateToUpdate);
                        File.Delete(templateToUpdate.TempLoc);
                    }
                    else
                    {
                        m_MSWordTemplateDB.Update(changedTemplate.Key);
                    }
                    // After either kind of update, the server's version and timestamp are copied
                    // back into the shared object.
                    MSWordTemplateLong templateFromServer = m_MSWordTemplateDB.Read(changedTemplate.Key.Id);
                    changedTemplate.Key.Version = templateFromServer.Template.Version;
                    changedTemplate.Key.Timestamp = templateFromServer.Template.Timestamp;
                }

                // Each node marked 0 writes its id in turn, so the last marked node wins; with no
                // marked node, the id is reset to Guid.Empty.
                MSWordTemplateConfig settings = MSWordTemplateConfig.InstanceOf();
                bool defaultSet = false;
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in m_lstTemplates.Nodes)
                {
                    if (node.StateImageIndex == 0)
                    {
                        MSWordTemplate t = node.Tag as MSWordTemplate;
                        if (AllowHTML)
                            settings.HTMLTemplateId = t.Id;
                        else
                            settings.MSWordTemplateId = t.Id;
                        defaultSet = true;
                    }
                }
                if (!defaultSet)
                {
                    if (AllowHTML)
                        settings.HTMLTemplateId = Guid.Empty;
                    else
                        settings.MSWordTemplateId = Guid.Empty;
                }
                settings.SaveConfig();
                // Cleared only after every update has succeeded. m_TempLoc keeps its entries, but
                // the file edit handler reads from the server again for templates that are not in
                // m_changedTemplates.
                m_changedTemplates.Clear();

                // Allows delete, mapping edits and file edits again once new templates are saved.
                m_addedNew = false;

                return true;
            }
            catch (Exception ex)
            {
                m_logger.Debug("Failed to open template. ex:" + ex.Message + " stack:" + ex.StackTrace);
                PELDEBEXMessageBox.Show(LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.SaveFailedMessage"), LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.SaveFailedCaption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        #region event handler

        /// <summary>
        /// Event of m_lstTemplates FocucedNodeChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_lstTemplates_FocucedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // All action buttons follow whether a node has focus. Set-as-default also needs that
            // node not to carry the default marker.
            m_cmdDeleteTemplate.Enabled = (e.Node != null);
            m_cmdEditMappings.Enabled = (e.Node != null);
            m_cmdEditTemplateFile.Enabled = (e.Node != null);
            m_cmdSetAsDefault.Enabled = (e.Node != null && e.Node.StateImageIndex != 0);
        }

        /// <summary>
        /// Event of m_cmdDeleteTemplate Control Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdDeleteTemplate_Click(object sender, EventArgs e)
        {
            // Runs only with a selection. Deletion is refused while any rename, mapping or file
            // change is pending or a new template is unsaved, and only a single selected node is
            // handled.
            if (m_lstTemplates.Selection == null || m_lstTemplates.Selection.Count == 0) return;

            if (m_changedTemplates.Keys.Count != 0)
            {
                PELDEBEXMessageBox.Show(LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.Message1"), LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.Message1.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (m_addedNew)
            {
                PELDEBEXMessageBox.Show(LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.Message2"), LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.Message2.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (m_lstTemplates.Selection.Count == 1)
            {
                if (m_addedNew)
                {
                    PELDEBEXMessageBox.Show(LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.Message2"), LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.Message2.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                System.Windows.Forms.DialogResult result = PELDEBEXMessageBox.Show(LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.Message11"), LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.Message11.Caption"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result != System.Windows.Forms.DialogResult.Yes)
                    return;

                // Deleting the default is refused in full mode while other nodes exist, so another
                // default must be chosen first. Otherwise the Word default id in the config is
                // cleared at once.
                int templateImage = m_lstTemplates.Selection[0].StateImageIndex;
                if (templateImage == 0)
                {
                    if ((LicenseType == null || Global.Global.IsEnabled(LicenseType.Value)) && m_lstTemplates.Nodes.Count > 1)
                    {
                        PELDEBEXMessageBox.Show(LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.Message3"), LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.Message3.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    MSWordTemplateConfig settings = MSWordTemplateConfig.InstanceOf();
                    settings.MSWordTemplateId = Guid.Empty;
                    settings.SaveConfig();
                }

                try
                {
                    // The server delete comes first; if it throws, the error is logged, and the
                    // template and its node stay while OnChange is still raised.
                    MSWordTemplate template = (MSWordTemplate)m_lstTemplates.Selection[0].Tag;
                    m_MSWordTemplateDB.Delete(template.Id);
                    m_templates.Remove(template);
                    m_lstTemplates.DeleteSelectedNodes();
                }
                catch (Exception ex)
                {
                    m_logger.Error(ex);
                }

                OnChange();
                m_lstTemplates.Focus();
            }
        }

        /// <summary>
        /// Event of m_cmdSetAsDefault Control Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdSetAsDefault_Click(object sender, EventArgs e)
        {
            // Moves the default marker: every node is cleared, then the node whose Tag is the same
            // object as the selection is marked. The config is written only by SaveData.
            if (m_lstTemplates.Selection == null || m_lstTemplates.Selection.Count == 0) return;
            if (m_lstTemplates.Selection.Count == 1)
            {
                MSWordTemplate templateToDefault = (MSWordTemplate)m_lstTemplates.Selection[0].Tag;
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in m_lstTemplates.Nodes)
                {
                    node.StateImageIndex = -1;
                    if (node.Tag == templateToDefault)
                    {
                        node.StateImageIndex = 0;
                    }
                }
                OnChange();
            }
            m_lstTemplates.Focus();
        }

        /// <summary>
        /// Keys are templates with unsaved changes. The value is true once the template's file was
        /// replaced by a local copy recorded in m_TempLoc, and false for name or mapping changes
        /// only.
        /// </summary>
        Dictionary<MSWordTemplate, bool> m_changedTemplates = new Dictionary<MSWordTemplate, bool>();
        /// <summary>
        /// Path of the local working copy of each template's file, set by the file edit handler and
        /// read by SaveData.
        /// </summary>
        Dictionary<MSWordTemplate, string> m_TempLoc = new Dictionary<MSWordTemplate, string> ();
        /// <summary>
        /// Set when a template is added and cleared by SaveData; while set, delete, mapping edits
        /// and file edits are refused.
        /// </summary>
        bool m_addedNew = false;

        /// <summary>
        /// Event of m_colTemplateName ValidateEditor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_colTemplateName_Changed(object sender, EventArgs e)
        {
            // Copies the text of the active cell editor into the selected template's name and
            // records a metadata-only change. An existing true flag is kept, because entries are
            // only added here, never overwritten.
            if (m_lstTemplates.Selection == null || m_lstTemplates.Selection.Count == 0) return;
            DevExpress.XtraTreeList.Nodes.TreeListNode node = m_lstTemplates.Selection[0];

            MSWordTemplate template = (MSWordTemplate)m_lstTemplates.Selection[0].Tag;
            string name = ((TextEdit)m_lstTemplates.ActiveEditor).EditValue.ToString();
            template.TemplateName = name;

            if (!m_changedTemplates.ContainsKey(template))
                m_changedTemplates.Add(template, false);
            OnChange();
        }

        /// <summary>
        /// New templates waiting for SaveData; TempLoc holds the path of the file picked by the
        /// user.
        /// </summary>
        List<MSWordTemplateLong> m_addedTemplates = new List<MSWordTemplateLong>();

        /// <summary>
        /// Event of m_cmdAddTemplate Control Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdAddTemplate_Click(object sender, EventArgs e)
        {
            // Limited mode allows a single template, so adding is refused once the list has a
            // node.
            if (LicenseType != null && !Global.Global.IsEnabled(LicenseType.Value) && m_lstTemplates.Nodes.Count > 0)
            {
                PELDEBEXMessageBox.Show(LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.Message4"), LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.Message4.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (AllowHTML)
                m_openFileDialog.Filter = "(*docx)|*.docx|(*htm, *html)|*.htm;*.html";
            else
                m_openFileDialog.Filter = "(*docx)|*.docx";

            if (m_openFileDialog.ShowDialog(this) != DialogResult.OK)
                return;

            // The chosen file must still exist; otherwise only a message is shown and nothing is
            // added.
            if (string.IsNullOrEmpty(m_openFileDialog.FileName) || !File.Exists(m_openFileDialog.FileName))
            {
                PELDEBEXMessageBox.Show(LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.Message5"), LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.Message5.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // The name is the file name without extension, for example "Invoice" for a file
                // named Invoice.docx. The id stays unset until SaveData inserts the template.
                MSWordTemplate newTemplate = new MSWordTemplate();
                newTemplate.TemplateName = Path.GetFileNameWithoutExtension(m_openFileDialog.FileName);
                newTemplate.TemplateType = m_templateType;
                MSWordTemplateLong templateToAdd = new MSWordTemplateLong();
                templateToAdd.Template = newTemplate;
                templateToAdd.TempLoc = m_openFileDialog.FileName;

                m_addedTemplates.Add(templateToAdd);

                m_lstTemplates.BeginUnboundLoad();
                System.Data.DataRow dt = m_data.Rows.Add(new object[] { newTemplate.TemplateName });
                DevExpress.XtraTreeList.Nodes.TreeListNode node = m_lstTemplates.AppendNode(dt, parentForRootNodes);
                node.Tag = newTemplate;
                // The first template added to an empty list becomes the default automatically.
                if (m_lstTemplates.Nodes.Count == 1)
                    node.StateImageIndex = 0;
                m_lstTemplates.EndUnboundLoad();

                if (node != null)
                {
                    m_lstTemplates.SetFocusedNode(node);
                    m_cmdDeleteTemplate.Enabled = true;

                    // In limited mode the single template is the default, so setting it as default
                    // is disabled.
                    if (m_lstTemplates.Nodes.Count == 1 && LicenseType != null && !Global.Global.IsEnabled(LicenseType.Value))
                    {
                        node.StateImageIndex = 0;
                        m_cmdSetAsDefault.Enabled = false;
                    }
                }

                OnChange();

                m_addedNew = true;
                m_lstTemplates.Focus();
            }
        }

        /// <summary>
        /// Event of m_cmdEditMappings Control Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdEditMappings_Click(object sender, EventArgs e)
        {
            // Opens the selected template's file in a hidden Word instance and collects its field
            // names. It then lets the user map each name to a field in a dialog and stores the
            // result as a pending metadata change on the template.
            try
            {
                if (m_editing != null)
                {// currently editing a template
                    PELDEBEXMessageBox.Show(LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.Message6"), LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.Message6.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (m_addedNew)
                {
                    PELDEBEXMessageBox.Show(LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.Message7"), LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.Message7.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (m_lstTemplates.Selection == null || m_lstTemplates.Selection.Count == 0) return;
                DevExpress.XtraTreeList.Nodes.TreeListNode node = m_lstTemplates.Selection[0];
                MSWordTemplate editing = (MSWordTemplate)node.Tag;
                // m_editing is set before the checks below, so the finally block must reset it on
                // every return path.
                m_editing = editing;
                // Mappings are edited only for templates with no pending change, because the file
                // and mappings are read from the server here.
                if (m_changedTemplates.ContainsKey(editing))
                {
                    PELDEBEXMessageBox.Show(LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.Message8"), LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.Message8.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The server read supplies a file path in TempLoc; an empty path means there is
                // nothing to scan.
                MSWordTemplateLong template = m_MSWordTemplateDB.Read(editing.Id);
                if (string.IsNullOrEmpty(template.TempLoc)) return;

                //Reads the template into memory
                Microsoft.Office.Interop.Word.Application myWordApp = new ApplicationClass();
                object missing = System.Reflection.Missing.Value;
                object filename = template.TempLoc;
                object visible = false;

                myWordApp.Visible = false;
                // Documents.Add creates a new document based on the template file rather than
                // opening the file itself, so the file is not changed.
                m_myWordDoc = myWordApp.Documents.Add(ref filename, ref missing, ref missing, ref missing);

                Dictionary<string, MSWordMapping> mappings = new Dictionary<string, MSWordMapping>();

                //We loop through each field in the document and create an entry in the memory mappings collection
                foreach (Field field in m_myWordDoc.Fields)
                {
                    string fldName = field.Code.Text;
                    string fieldName = MSWordDocument.GetFieldName(fldName);

                    if (string.IsNullOrEmpty(fieldName))
                        continue;

                    //We only want to add each field once so skip duplicate fields
                    if (mappings.ContainsKey(fieldName)) continue;
                    mappings.Add(fieldName, new MSWordMapping());

                    mappings[fieldName].MSWordFieldName = fieldName;
                    mappings[fieldName].TemplateId = m_editing.Id;
                }

                //Load the existing mappings
                foreach (MSWordMapping mapping in m_editing.Mappings)
                {
                    if (mappings.ContainsKey(mapping.MSWordFieldName))
                        mappings[mapping.MSWordFieldName].FieldId = mapping.FieldId;
                }

                // The dialog is placed just right of the parent form at the same height. With the
                // parent at (100, 50) and 800 wide, it opens at x = 800 + 100 + 11 = 911, y = 50.
                frmMSWordTemplateMappings mappingForm = 
                    new frmMSWordTemplateMappings(mappings, m_allFields,
                        new System.Drawing.Point(ParentForm.Width + ParentForm.Location.X + 11, ParentForm.Location.Y), ParentForm.Height);
                try
                {
                    DialogResult showResult = mappingForm.ShowDialog();
                    // Word is quit as soon as the dialog closes, before a cancel returns.
                    myWordApp.Quit(ref visible, ref missing, ref missing);
                    if (showResult != DialogResult.OK) return;
                    mappings = mappingForm.Mappings;
                }
                finally
                {
                    if (mappingForm != null)
                        mappingForm.Dispose();
                }

                List<MSWordMapping> mappingList = new List<MSWordMapping>(mappings.Values);
                // The array replaces the one on the shared template object, which the node's Tag
                // and m_templates both hold.
                m_editing.Mappings = mappingList.ToArray(); //This updates the m_templates list

                if (!m_changedTemplates.ContainsKey(m_editing))
                    m_changedTemplates.Add(m_editing, false);

                OnChange();

                System.Runtime.InteropServices.Marshal.ReleaseComObject(myWordApp);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_myWordDoc);
            }
            catch (Exception ex)
            {
                // Failures here are only logged at debug level; the user sees no message.
                m_logger.Debug("Failed to edit templates. ex:" + ex.Message + " stack:" + ex.StackTrace);
            }
            finally
            {
                m_editing = null;
                m_myWordApp = null;
                m_myWordDoc = null;
                m_lstTemplates.Focus();
            }
        }

        /// <summary>
        /// Event of m_cmdEditTemplateFile Control Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdEditTemplateFile_Click(object sender, EventArgs e)
        {
            // Declared outside the try so that the catch block can log both paths.
            object file = string.Empty;
            object dest = string.Empty;

            try
            {
                // Refused while a new template is unsaved or another edit is in progress.
                if (m_addedNew)
                {
                    PELDEBEXMessageBox.Show(LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.Message12"), LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.Message12.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else if (m_editing != null)
                {// currently editing a template
                    PELDEBEXMessageBox.Show(LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.Message9"), LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.Message9.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (m_lstTemplates.Selection == null || m_lstTemplates.Selection.Count == 0) return;
                DevExpress.XtraTreeList.Nodes.TreeListNode node = m_lstTemplates.Selection[0];
                MSWordTemplate editing = (MSWordTemplate)node.Tag;
                m_editing = editing;
                MSWordTemplateLong template;
                // The local copy is used only while a file edit since the last save is pending
                // (value true); a rename or mappings change leaves it false, and a save deletes
                // the copy.
                if (!m_changedTemplates.ContainsKey(editing) || !m_changedTemplates[editing])
                    template = m_MSWordTemplateDB.Read(editing.Id);
                else
                {
                    template = new MSWordTemplateLong();
                    template.Template = editing; 
                    // Only reached when the flag is true; the flag and this path are always set
                    // together below.
                    template.TempLoc = m_TempLoc[editing];
                }

                // Cleared here because the finally block of this method does not reset m_editing.
                if (string.IsNullOrEmpty(template.TempLoc)) { m_editing = null; return; }

                file = template.TempLoc;
                // The working copy is renamed after the template in the same folder. For example,
                // TempLoc C:\t\abc.docx with name Invoice gives C:\t\Invoice.docx: the file is
                // copied with overwrite and the old name deleted.
                dest = Path.Combine(Path.GetDirectoryName(template.TempLoc), template.Template.TemplateName + Path.GetExtension(template.TempLoc));
                if (file.ToString() != dest.ToString())
                {
                    File.Copy(file.ToString(), dest.ToString(), true);
                    File.Delete(file.ToString());
                    template.TempLoc = dest.ToString();
                }

                // Records the file change and its path before the editor opens, so SaveData later
                // uploads this path and then deletes the file.
                if (!m_changedTemplates.ContainsKey(editing))
                    m_changedTemplates.Add(editing, true);
                else m_changedTemplates[editing] = true;

                if (!m_TempLoc.ContainsKey(editing))
                    m_TempLoc.Add(editing, template.TempLoc);
                else m_TempLoc[editing] = template.TempLoc;

                // The extension selects the editor: .htm and .html open in the built-in HTML
                // editor, and anything else goes to EditWordTemplate with the renamed path.
                string ext = Path.GetExtension(template.TempLoc).ToLower();
                if (ext == ".htm" || ext == ".html")
                    EditHTMLTemplate((string)dest);
                else
                    EditWordTemplate(dest);
            }
            catch (Exception ex)
            {
                m_logger.Debug("Failed to open template. ex:" + ex.Message + " file:" + file + " dest:" + dest + " stack:" + ex.StackTrace);
                m_editing = null;
                PELDEBEXMessageBox.Show(LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.Message10"), LanguageService.GetString("Form.Main.Preference.ctrlMsWordTemplates.Message10.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                m_lstTemplates.Focus();
            }
        }

        /// <summary>
        /// Shows the file's text in a modal HTML editor. On OK the text is written back over the
        /// same file and OnChange is raised; m_editing is cleared either way.
        /// </summary>
        private void EditHTMLTemplate(string filename)
        {
            using (PELDEBEX.Library.FormLibrary.SimpleEditorForm simpleEditor = new PELDEBEX.Library.FormLibrary.SimpleEditorForm())
            {
                simpleEditor.Html = File.ReadAllText(filename);
                if (simpleEditor.ShowDialog() == DialogResult.OK)
                {
                    File.WriteAllText(filename, simpleEditor.Html);
                    OnChange();
                }
            }
            m_editing = null;
        }

        /// <summary>
        /// Event for closing the word app that is editing the template
        /// </summary>
        private void cls_DocumentEvents_Event_Close()
        {
            // Saves the document and quits Word, then raises OnChange and releases the COM
            // objects. A failure in save or quit is logged, and the rest still runs.
            try
            {
                object missing = System.Reflection.Missing.Value;
                object visible = false;

                try
                {
                    m_myWordDoc.Save();
                    m_myWordApp.Quit(ref visible, ref missing, ref missing);
                }
                catch (Exception ex)
                {
                    m_logger.Error(ex);
                }
                OnChange();

                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_myWordApp);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_myWordDoc);

            }
            catch (Exception ex)
            {
                m_logger.Debug("Failed to open template. ex:" + ex.Message + " stack:" + ex.StackTrace);
            }
            finally
            {
                // Resets the edit state on every path, including when releasing the objects
                // throws.
                m_editing = null;
                m_myWordApp = null;
                m_myWordDoc = null;
            }
        }


        #endregion

        #region Ivents
        /// <summary>
        ///  Event of changing
        /// </summary>
        public event EventHandler Modified;
        /// <summary>
        ///  Method for execute changing event
        /// </summary>
        private void OnChange() {
            ////separate code to know: if modified have been set true, change event must be fired even for the same value
            m_txtForApply.Text = "";
            m_txtForApply.Text = " ";
            ////end.
            if (Modified != null) {
                    // Raised with this control as sender and null event data, so handlers must not
                    // read the event arguments.
                    Modified(this, null);
                }
        }
        #endregion
    }




}
