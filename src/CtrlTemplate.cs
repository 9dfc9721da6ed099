/*
 * Shows the templates of one template type in an editable list and stages every change in memory
 * until SaveData writes it through the template database. LoadData fills the list, and in
 * restricted license mode it keeps a single template. New, rename, set-default, file edit and
 * field mapping only record work in _listNew, _listMS and _dicNew, then call OnChanged to raise
 * Modified. Delete is the exception: it goes to the database at once. _template and _isNewTemplate
 * act as busy flags, so a second edit, a mapping or a delete is refused until the current one ends
 * or the data is saved.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Extensions.Logging;
using Microsoft.Office.Interop.Word;
using DevExpress.XtraTreeList.Columns;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Language;
using PELDEBEX.Client.Global;
using PELDEBEX.Utils.Common;
using PELDEBEX.ServerCluster.License;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.Library.FormLibrary;
using MSWordTemplate = PELDEBEX.ServerCluster.Common.MSWordTemplate;

namespace PELDEBEX.Client.Main.Preference;

public partial class CtrlTemplate : UserControl
{
    private static readonly ILogger Logger = AppLogger.CreateLogger(MethodBase.GetCurrentMethod()?.DeclaringType!);
    /// <summary>
    /// Set by LoadData. Every later read, insert, update and delete goes through it.
    /// </summary>
    private IMSWordTemplateDB? _templateDB;
    /// <summary>
    /// Field catalogue loaded in LoadData and offered as mapping targets in the field-mapping
    /// dialog.
    /// </summary>
    private IList<MSWordField>? _listField;
    /// <summary>
    /// Templates backing the list nodes. Delete removes from it, and New appends to it.
    /// </summary>
    private IList<MSWordTemplate>? _listTemplate;
    /// <summary>
    /// Single-column table that provides a row for each appended list node.
    /// </summary>
    private DataTable? _dtTemplateNames;
    /// <summary>
    /// True after New until SaveData succeeds. While set, Delete, Edit and Mappings show the
    /// save-first message instead of acting.
    /// </summary>
    private bool _isNewTemplate;

    [Category("Behavior")]
    [Bindable(true)]
    [Description("Gets or sets whether mappings are allowed to be edited.")]
    [DefaultValue(true)]
    public bool AllowEditMappings
    {
        get { return _cmdMappings.Visible; }
        set { _cmdMappings.Visible = value; }
    }

    private bool _allowHtml = false;

    [Description("Gets or sets whether HTML documents are allowed.")]
    [Category("Behavior")]
    [DefaultValue(false)]
    [Bindable(true)]
    public bool AllowHtml
    {
        get { return _allowHtml; }
        set { _allowHtml = value; }
    }

    /// <summary>
    /// Templates with unsaved changes. A value of true means the file content was edited locally
    /// and must be uploaded with UpdateWithFile; false means only metadata (name, default flag,
    /// mappings) needs Update. Entries are added with false only when absent, so a pending file
    /// edit is never downgraded.
    /// </summary>
    private readonly Dictionary<MSWordTemplate, bool> _listMS = new Dictionary<MSWordTemplate, bool>();
    /// <summary>
    /// Local path of the edited file copy for each template. Set together with a true entry in
    /// _listMS, so SaveData and repeated edits find the copy.
    /// </summary>
    private readonly Dictionary<MSWordTemplate, string> _dicNew = new Dictionary<MSWordTemplate, string>();
    /// <summary>
    /// Templates created by New that are not yet in the database. Each carries the picked file's
    /// path until SaveData inserts it.
    /// </summary>
    private readonly List<MSWordTemplateLong> _listNew = new List<MSWordTemplateLong>();
    private Microsoft.Office.Interop.Word.Application? _word;
    private Microsoft.Office.Interop.Word.Document? _document;
    /// <summary>
    /// Template currently open for editing or mapping. While it is non-null, Edit and Mappings
    /// refuse to start.
    /// </summary>
    private MSWordTemplate? _template;
    /// <summary>
    /// Type passed to LoadData, stamped on templates created by New.
    /// </summary>
    private MSWordTemplateType _templateType;

    /// <summary>
    /// When set and the feature is not enabled, the control runs restricted: LoadData shows one
    /// template and New refuses once any template exists.
    /// </summary>
    public ClientFeatureType? LicenseType { get; set; }

    private IContainer? components;
    private SimpleButton _cmdNew;
    private TreeList _lstTemplates;
    private TreeListColumn _columnName;
    private RepositoryItemTextEdit _editNameTemplate;
    private SimpleButton _cmdDelete;
    protected SimpleButton m_cmdSetAsDefault;
    private TableLayoutPanel _tableLayoutPanel;
    private FlowLayoutPanel _flowLayoutPanel;
    private OpenFileDialog openFileDialog;
    private ImageList imageList;
    private SimpleButton _cmdEdit;
    private SimpleButton _cmdMappings;
    private TextEdit _tbxDirty;

    /// <summary>
    /// InitializeComponent must run first because the following calls touch the controls it
    /// creates.
    /// </summary>
    public CtrlTemplate()
    {
        InitializeComponent();
        AllowEditMappings = true;
        AllowHtml = false;
        InitControls();
        RegisterEvents();
    }

    /// <summary>
    /// Action buttons start disabled and become enabled through focus changes or LoadData. Captions
    /// are then filled from the current language.
    /// </summary>
    private void InitControls()
    {
        _dtTemplateNames = new DataTable();
        _dtTemplateNames.Columns.Add("Name", typeof(string));
        _lstTemplates.StateImageList = imageList;
        _columnName.SortOrder = SortOrder.Ascending;
        _cmdDelete.Enabled = false;
        _cmdMappings.Enabled = false;
        _cmdEdit.Enabled = false;
        m_cmdSetAsDefault.Enabled = false;
        _GetString();
    }

    /// <summary>
    /// The language subscription is removed again in Dispose, so the service no longer holds this
    /// control afterwards.
    /// </summary>
    private void RegisterEvents()
    {
        _editNameTemplate.EditValueChanged += _editNameTemplate_EditValueChanged;
        _cmdNew.Click += _cmdNew_Click;
        _cmdEdit.Click += _cmdEdit_Click;
        _cmdMappings.Click += _cmdMappings_Click;
        m_cmdSetAsDefault.Click += _cmdSetAsDefault_Click;
        _cmdDelete.Click += _cmdDelete_Click;
        _lstTemplates.FocusedNodeChanged += _lstTemplates_FocusedNodeChanged;
        LanguageService.LanguageChanged += _GetString;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            LanguageService.LanguageChanged -= _GetString;
            components?.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The language event may arrive on another thread. The call is re-posted to the UI thread
    /// through the parameterless overload, and the caption update then runs there.
    /// </summary>
    private void _GetString(Object? e, String f)
    {
        if (InvokeRequired)
        {
            BeginInvoke((Action)_GetString);
            return; 
        }
        _GetString();
    }

    private void _GetString()
    {
        _columnName.Caption = LanguageService.GetString("name");
        m_cmdSetAsDefault.Text = LanguageService.GetString("set-default");
        _cmdNew.Text = LanguageService.GetString("new");
        _cmdDelete.Text = LanguageService.GetString("delete");
        _cmdEdit.Text = LanguageService.GetString("edit");
        _cmdMappings.Text = LanguageService.GetString("maping-field");
    }

    /// <summary>
    /// In restricted mode only one template is listed: the first default one, or else the first one
    /// read. For example, A, B (default), C shows only B, and A, B, C with no default shows only A.
    /// Otherwise every template is listed, with state image 0 marking the default.
    /// </summary>
    public void LoadData(MSWordTemplateType templateType)
    {
        _templateType = templateType;
        _templateDB = ServerProvider.Server.MSWordTemplateDB;
        var templates = _templateDB.ReadAll(templateType);
        _listField = ServerProvider.Server.MSWordFieldDB.LoadAll();
        if (LicenseType != null && !Global.Global.IsEnabled(LicenseType.Value))
        {
            _listTemplate = new List<MSWordTemplate>(1);
            TreeListNode? firstNode = null;
            foreach (var template in templates)
            {
                if (template.IsDefault)
                {
                    _listTemplate.Add(template);
                    _lstTemplates.BeginUnboundLoad();
                    foreach (var temp2 in _listTemplate)
                    {
                        var row = _dtTemplateNames.Rows.Add(temp2.TemplateName);
                        var node = _lstTemplates.AppendNode(row, null);
                        node.Tag = temp2;
                        node.StateImageIndex = 0;
                        // Only the first node is kept. In restricted mode it is not focused here.
                        firstNode ??= node;
                    }
                    _lstTemplates.EndUnboundLoad();
                    break;
                }
            }
            // Fallback when no template is marked default: the first template read is shown
            // instead.
            if (_lstTemplates.Nodes.Count == 0 && templates.Count > 0)
            {
                var template = templates[0];
                _listTemplate.Add(template);
                _lstTemplates.BeginUnboundLoad();
                foreach (var temp2 in _listTemplate)
                {
                    var row = _dtTemplateNames.Rows.Add(temp2.TemplateName);
                    var node = _lstTemplates.AppendNode(row, null);
                    node.Tag = temp2;
                    node.StateImageIndex = 0;
                    firstNode ??= node;
                }
                _lstTemplates.EndUnboundLoad();
            }
        }
        else
        {
            _listTemplate = new List<MSWordTemplate>(templates.Count);
            foreach (var template in templates)
            {
                _listTemplate.Add(template);
            }
            TreeListNode? firstNode = null;
            _lstTemplates.BeginUnboundLoad();
            foreach (var template in _listTemplate)
            {
                var row = _dtTemplateNames.Rows.Add(template.TemplateName);
                var node = _lstTemplates.AppendNode(row, null);
                node.Tag = template;
                // Index 0 is the default marker from the image list, and -1 shows no image.
                node.StateImageIndex = template.IsDefault ? 0 : -1;
                firstNode ??= node;
            }
            _lstTemplates.EndUnboundLoad();
            if (firstNode != null)
            {
                _lstTemplates.SetFocusedNode(firstNode);
                // Set-default makes no sense for a node that is already the default.
                m_cmdSetAsDefault.Enabled = firstNode.StateImageIndex != 0;
                _cmdDelete.Enabled = true;
            }
            else
            {
                m_cmdSetAsDefault.Enabled = false;
                _cmdDelete.Enabled = false;
            }
        }
        if (_lstTemplates.Nodes.Count > 0)
        {
            _lstTemplates.Focus();
        }
    }

    /// <summary>
    /// New templates are inserted first, so a renamed or re-defaulted new template already has its
    /// Id when the pending updates below run. After each write the stored Version and Timestamp are
    /// read back onto the in-memory object. Any exception is logged, a warning is shown and false
    /// is returned, leaving the collections not yet cleared in place.
    /// </summary>
    public bool SaveData()
    {
        try
        {
            foreach (var template in _listNew)
            {
                template.Template.Id = _templateDB!.Insert(template);
                var updateTemplate = _templateDB.Read(template.Template.Id);
                template.Template.Version = updateTemplate.Template.Version;
                template.Template.Timestamp = updateTemplate.Template.Timestamp;
            }
            _listNew.Clear();
            foreach (var kvTemp in _listMS)
            {
                // A true flag always has a _dicNew path, because the Edit handler writes both
                // together. The local copy is deleted once it has been uploaded.
                if (kvTemp.Value)
                {
                    var temp = new MSWordTemplateLong { Template = kvTemp.Key };
                    if (_dicNew.TryGetValue(kvTemp.Key, out var value))
                    {
                        temp.TempLoc = value;
                    }
                    _templateDB!.UpdateWithFile(temp);
                    File.Delete(temp.TempLoc);
                }
                else
                {
                    _templateDB!.Update(kvTemp.Key);
                }
                var updateTemplate = _templateDB.Read(kvTemp.Key.Id);
                kvTemp.Key.Version = updateTemplate.Template.Version;
                kvTemp.Key.Timestamp = updateTemplate.Template.Timestamp;
            }
            // Client-side template configuration is saved with the rest. Only after everything
            // succeeded are the pending set and the new-template flag reset.
            PELDEBEX.Client.Config.MSWordTemplate.InstanceOf().SaveConfig();
            _listMS.Clear();
            _isNewTemplate = false;
            return true;
        }
        catch (Exception ex)
        {
            Logger.LogError(ex, "Error in CtrlTemplate.");
            PELDEBEXMessageBox.Show(LanguageService.GetString("error-execute-query"), LanguageService.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }
    }

    /// <summary>
    /// Buttons follow the focused node. Set-default stays disabled on the node already showing the
    /// default marker.
    /// </summary>
    private void _lstTemplates_FocusedNodeChanged(object? sender, FocusedNodeChangedEventArgs e)
    {
        _cmdDelete.Enabled = e.Node != null;
        _cmdMappings.Enabled = e.Node != null;
        _cmdEdit.Enabled = e.Node != null;
        m_cmdSetAsDefault.Enabled = e.Node != null && e.Node.StateImageIndex != 0;
    }

    /// <summary>
    /// Deletes one selected template directly in the database after confirmation. It refuses while
    /// any change is pending or a new template is unsaved, so staged work cannot refer to a deleted
    /// record.
    /// </summary>
    private void _cmdDelete_Click(object? sender, EventArgs e)
    {
        if (_lstTemplates.Selection == null || _lstTemplates.Selection.Count == 0)
        {
            return;
        }
        if (_listMS.Keys.Count > 0)
        {
            PELDEBEXMessageBox.Show(LanguageService.GetString("save-edit-template"), LanguageService.GetString("information"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
        if (_isNewTemplate)
        {
            PELDEBEXMessageBox.Show(LanguageService.GetString("save-edit-template"), LanguageService.GetString("information"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
        if (_lstTemplates.Selection.Count == 1)
        {
            var template = (MSWordTemplate)_lstTemplates.Selection[0].Tag;
            if (PELDEBEXMessageBox.Show(LanguageService.GetString("delete-the-selected-record", LanguageService.GetString("this").ToLower(), template.TemplateName), LanguageService.GetString("message"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                _templateDB!.Delete(template.Id);
                _listTemplate!.Remove(template);
                _lstTemplates.DeleteSelectedNodes();
                // A deleted default is replaced by the first entry of _listTemplate, which is
                // saved at once. The first list node gets the marker.
                if (template.IsDefault && _listTemplate.Count > 0)
                {
                    _listTemplate[0].IsDefault = true;
                    _templateDB.Update(_listTemplate[0]);
                    _lstTemplates.Nodes[0].StateImageIndex = 0;
                }
            }
            catch(Exception dbEx)
            {
                Logger.LogError(dbEx, "Error in CtrlTemplate.");
            }
            OnChanged();
            _lstTemplates.Focus();
        }
    }

    /// <summary>
    /// Moves the default marker to the selected node and clears it on every other marked node. Only
    /// templates that already have a database Id are staged for Update; unsaved new templates carry
    /// their IsDefault flag into Insert.
    /// </summary>
    private void _cmdSetAsDefault_Click(object? sender, EventArgs e)
    {
        if (_lstTemplates.Selection == null || _lstTemplates.Selection.Count == 0)
        {
            return;
        }
        if (_lstTemplates.Selection.Count == 1)
        {
            var nodePick = _lstTemplates.Selection[0];
            var templatePick = (MSWordTemplate)nodePick.Tag;
            if (templatePick.IsDefault)
            {
                return;
            }
            templatePick.IsDefault = true;
            nodePick.StateImageIndex = 0;
            if (templatePick.Id != Guid.Empty && !_listMS.ContainsKey(templatePick))
            {
                _listMS.Add(templatePick, false);
            }
            foreach (TreeListNode node in _lstTemplates.Nodes)
            {
                if (node.Tag != templatePick && node.StateImageIndex == 0)
                {
                    var template = (MSWordTemplate)node.Tag;
                    template.IsDefault = false;
                    if (template.Id != Guid.Empty && !_listMS.ContainsKey(template))
                    {
                        _listMS.Add(template, false);
                    }
                    node.StateImageIndex = -1;
                }
            }
            OnChanged();
        }
        _lstTemplates.Focus();
    }

    /// <summary>
    /// Copies the in-place editor's text into the selected template's name and stages a metadata
    /// update unless the template is already pending.
    /// </summary>
    private void _editNameTemplate_EditValueChanged(Object? sender, EventArgs e)
    {
        if (_lstTemplates.Selection == null || _lstTemplates.Selection.Count == 0)
        {
            return;
        }
        var templatePick = (MSWordTemplate)_lstTemplates.Selection[0].Tag;
        var newName = _lstTemplates.ActiveEditor.EditValue.ToString();
        templatePick.TemplateName = (string)newName!;
        if (!_listMS.ContainsKey(templatePick))
        {
            _listMS.Add(templatePick, false);
        }
        OnChanged();
    }

    /// <summary>
    /// Restricted mode allows a single template, so New is refused once the list has any node. A
    /// template created here becomes the default only when the list was empty, and its file stays
    /// at the picked path until SaveData inserts it.
    /// </summary>
    private void _cmdNew_Click(Object? sender, EventArgs e)
    {
        if (LicenseType != null && !Global.Global.IsEnabled(LicenseType.Value) && _lstTemplates.Nodes.Count > 0)
        {
            PELDEBEXMessageBox.Show(LanguageService.GetString("permit-3-word-license"), LanguageService.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
        openFileDialog.Filter = AllowHtml ? "(*.Doc, *.Html, *.Htm, *.docx)|*.Doc;*.Html;*.Htm;*.docx" : "(*.doc, *.docx)|*.doc;*.docx";
        if (openFileDialog.ShowDialog(this) != DialogResult.OK)
        {
            return;
        }
        if (String.IsNullOrEmpty(openFileDialog.FileName) || !File.Exists(openFileDialog.FileName))
        {
            PELDEBEXMessageBox.Show(LanguageService.GetString("no-file-selected"), LanguageService.GetString("flag"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
        var newtemplate = new MSWordTemplate
        {
            TemplateName = Path.GetFileNameWithoutExtension(openFileDialog.FileName),
            TemplateType = _templateType,
            IsDefault = _lstTemplates.Nodes.Count == 0
        };
        _listTemplate!.Add(newtemplate);
        var newtemplatelong = new MSWordTemplateLong { Template = newtemplate, TempLoc = openFileDialog.FileName };
        _listNew.Add(newtemplatelong);
        _lstTemplates.BeginUnboundLoad();
        var row = _dtTemplateNames.Rows.Add(newtemplate.TemplateName);
        var node = _lstTemplates.AppendNode(row, null);
        node.Tag = newtemplate;
        // The first node added to an empty list gets the default marker, matching IsDefault above.
        if (_lstTemplates.Nodes.Count == 1)
        {
            node.StateImageIndex = 0;
        }
        _lstTemplates.EndUnboundLoad();
        _lstTemplates.SetFocusedNode(node);
        _cmdDelete.Enabled = true;
        if (_lstTemplates.Nodes.Count == 1) // If added first template, should restrict as the rule of feature
        {
            if (LicenseType != null && !Global.Global.IsEnabled(LicenseType.Value))
            {
                node.StateImageIndex = 0;
                m_cmdSetAsDefault.Enabled = false;
            }
        }
        OnChanged();
        // Blocks Edit, Delete and Mappings until SaveData inserts the new template.
        _isNewTemplate = true;
        _lstTemplates.Focus();
    }

    /// <summary>
    /// Opens the selected template's file in a hidden Word instance to collect its field names, and
    /// lets the user map each field in a dialog. It is refused while another edit is open, a new
    /// template is unsaved or the template already has pending changes. The finally block clears
    /// the Word references and _template on every path.
    /// </summary>
    private void _cmdMappings_Click(Object? sender, EventArgs e)
    {
        try
        {
            if (_template != null)
            {
                PELDEBEXMessageBox.Show(
                    LanguageService.GetString("save-edit-template"),
                    LanguageService.GetString("information"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            if (_isNewTemplate)
            {
                PELDEBEXMessageBox.Show(
                    LanguageService.GetString("save-edit-template"),
                    LanguageService.GetString("information"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            if (_lstTemplates.Selection == null || _lstTemplates.Selection.Count == 0)
            {
                return;
            }

            var selectedTemplate = (MSWordTemplate)_lstTemplates.Selection[0].Tag;
            // Set before the pending check, so the finally block resets it even when that check
            // returns.
            _template = selectedTemplate;

            if (_listMS.ContainsKey(selectedTemplate))
            {
                PELDEBEXMessageBox.Show(
                    LanguageService.GetString("save-edit-template"),
                    LanguageService.GetString("information"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            // The file is fetched from the database, which is why unsaved changes are refused
            // above. Without a local path, nothing is opened.
            var templateWithFile = _templateDB!.Read(selectedTemplate.Id);
            if (string.IsNullOrEmpty(templateWithFile.TempLoc))
            {
                return;
            }

            // Open document
            _word = new ApplicationClass();
            object fileName = templateWithFile.TempLoc;
            _word.Visible = false;
            // Documents.Add creates a new document based on the file, so the template itself is
            // not opened for writing.
            _document = _word.Documents.Add(ref fileName);
            
            // Get existing mappings and their properties from template
            var fieldMappings = new Dictionary<string, MSWordMapping>();
            
            // Add fields from Word document
            foreach (Field field in _document.Fields)
            {
                var fieldName = MSWordDocument.GetFieldName(field.Code.Text);
                // Each distinct field name gets one mapping, and repeated fields keep the first
                // entry.
                if (!string.IsNullOrEmpty(fieldName) && !fieldMappings.ContainsKey(fieldName))
                {
                    fieldMappings.Add(fieldName, new MSWordMapping
                    {
                        MSWordFieldName = fieldName,
                        TemplateId = _template.Id
                    });
                }
            }
            
            // Update mappings with existing values from template
            foreach (var existingMapping in _template.Mappings)
            {
                if (fieldMappings.TryGetValue(existingMapping.MSWordFieldName, out var mapping))
                {
                    mapping.FieldId = existingMapping.FieldId;
                }
            }

            // The dialog is placed just right of the parent form (11 pixels past its right edge),
            // at the same top and height.
            using var dialog = new FrmFieldMapping(fieldMappings, _listField!, 
                new System.Drawing.Point(ParentForm.Width + ParentForm.Location.X + 11, ParentForm.Location.Y),
                ParentForm.Height);
            var dialogResult = dialog.ShowDialog();
            // Word is closed whatever the dialog result, before a cancel returns.
            _word.Application.Quit(); 
            if (dialogResult != DialogResult.OK)
            {
                return;
            }
            fieldMappings = dialog.Mappings;
            var newMappings = new List<MSWordMapping>(fieldMappings.Values);
            // The dialog's mappings replace the template's list, staged as a metadata-only update.
            _template.Mappings = newMappings.ToArray();
            if (!_listMS.ContainsKey(_template))
            {
                _listMS.Add(_template, false);
            }
            OnChanged();
            System.Runtime.InteropServices.Marshal.ReleaseComObject(_word);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(_document);
        }
        catch (Exception ex)
        {
            Logger.LogError(ex, "Error in CtrlTemplate.");
        }
        finally
        {
            _template = null;
            _word = null;
            _document = null;
            _lstTemplates.Focus();
        }
    }

    /// <summary>
    /// Edits the selected template's file on a local copy and stages it for upload. The first edit
    /// reads the file from the database, and later edits reuse the copy recorded in _dicNew, so
    /// earlier changes are kept.
    /// </summary>
    private void _cmdEdit_Click(Object? sender, EventArgs e)
    {
        try
        {
            if (_isNewTemplate)
            {
                PELDEBEXMessageBox.Show(LanguageService.GetString("save-edit-template"), LanguageService.GetString("information"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (_template != null)
            {
                PELDEBEXMessageBox.Show(LanguageService.GetString("save-edit-template"), LanguageService.GetString("information"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (_lstTemplates.Selection == null || _lstTemplates.Selection.Count == 0)
            {
                return;
            }
            var template = (MSWordTemplate)_lstTemplates.Selection[0].Tag;
            _template = template;
            MSWordTemplateLong t;
            // A missing entry or a false flag means there is no local edited copy yet.
            if (!_listMS.TryGetValue(template, out var edited) || !edited)
            {
                t = _templateDB!.Read(template.Id);
            }
            else
            {
                t = new MSWordTemplateLong { Template = template, TempLoc = _dicNew[template] };
            }
            if (string.IsNullOrEmpty(t.TempLoc))
            {
                _template = null;
                return;
            }
            var oldPath = t.TempLoc;
            // The copy is renamed to the template name in the same folder. For example, a file
            // named abc.docx in a temporary folder, for a template named Invoice, becomes
            // Invoice.docx in that folder. When the name already matches, newPath equals TempLoc,
            // so the calls below get the current path either way.
            var newPath = Path.Combine(Path.GetDirectoryName(t.TempLoc), t.Template.TemplateName + Path.GetExtension(t.TempLoc));
            if (oldPath != newPath)
            {
                File.Copy(oldPath, newPath, true);
                File.Delete(oldPath);
                t.TempLoc = newPath;
            }
            // Staged as a file upload before the editor opens, so it stays staged even if the
            // editor is cancelled.
            _listMS[template] = true;
            _dicNew[template] = t.TempLoc;
            var ext = Path.GetExtension(t.TempLoc).ToLowerInvariant();
            // The lower-cased extension picks the editor: .html and .htm go to the HTML editor,
            // and everything else goes to Word.
            if (ext is ".html" or ".htm")
            {
                EditHtml(newPath);
            }
            else
            {
                EditWord(newPath);
            }
        }
        catch (Exception ex)
        {
            Logger.LogError(ex, "Error in CtrlTemplate.");
            _template = null;
            PELDEBEXMessageBox.Show(LanguageService.GetString("edit-file-failed", LanguageService.GetString("this").ToLower()), LanguageService.GetString("information"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
        finally
        {
            _lstTemplates.Focus();
        }
    }

    /// <summary>
    /// Loads the file's text into the HTML editor with the configured default font. Only OK writes
    /// the text back and flags a change; the busy flag is cleared in either case.
    /// </summary>
    private void EditHtml(string path)
    {
        using (var hf = new SimpleEditorForm())
        {
            hf.EditorFont = EditorConfig.DefaultFont;
            hf.EditorFontSize = EditorConfig.DefaultFontSize;
            hf.Html = File.ReadAllText(path);
            if (hf.ShowDialog() == DialogResult.OK)
            {
                File.WriteAllText(path, hf.Html);
                OnChanged();
            }
        }
        _template = null;
    }

    /// <summary>
    /// Saves the open Word document, quits Word without further arguments and releases both COM
    /// objects. Errors while saving are logged, but the change is still signalled. The finally
    /// block resets the Word references and the busy flag.
    /// </summary>
    private void SaveAs()
    {
        try
        {
            try
            {
                _document!.Save();
                var doc = _word!.Application;
                object missing = Type.Missing;
                object falsePhrase = Type.Missing;
                object falseNumber = Type.Missing;
                doc.Quit(ref missing, ref falsePhrase, ref falseNumber);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, "Error in CtrlTemplate.");
            }
            OnChanged();
            System.Runtime.InteropServices.Marshal.ReleaseComObject(_word!);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(_document!);
        }
        catch (Exception ex)
        {
            Logger.LogError(ex, "Error in CtrlTemplate.");
        }
        finally
        {
            _template = null;
            _word = null;
            _document = null;
        }
    }

    /// <summary>
    /// Raised by OnChanged after every staged change and after a delete. The event arguments are
    /// null.
    /// </summary>
    public event EventHandler? Modified;

    private void OnChanged()
    {
        // Clearing first makes the next assignment a real change of value even when the box
        // already holds the same text.
        _tbxDirty.Text = "";
        _tbxDirty.Text = "C";   // Just to signal that the tab has changed and needs to be saved
        Modified?.Invoke(this, null!);
    }

    /// <summary>
    /// Places the buttons in a flow panel row above the template list, which fills the remaining
    /// space. The hidden dirty text box sits at the end of that row. Image 0 of the image list is
    /// the default marker used as StateImageIndex 0, and the Name column is edited in place through
    /// the text repository item.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(CtrlTemplate));
        _cmdNew = new SimpleButton();
        _lstTemplates = new TreeList();
        _columnName = new TreeListColumn();
        _editNameTemplate = new RepositoryItemTextEdit();
        _cmdDelete = new SimpleButton();
        m_cmdSetAsDefault = new SimpleButton();
        _tableLayoutPanel = new TableLayoutPanel();
        _flowLayoutPanel = new FlowLayoutPanel();
        _cmdEdit = new SimpleButton();
        _cmdMappings = new SimpleButton();
        _tbxDirty = new TextEdit();
        openFileDialog = new OpenFileDialog();
        imageList = new ImageList();
        ((ISupportInitialize)_lstTemplates).BeginInit();
        ((ISupportInitialize)_editNameTemplate).BeginInit();
        _tableLayoutPanel.SuspendLayout();
        _flowLayoutPanel.SuspendLayout();
        ((ISupportInitialize)_tbxDirty.Properties).BeginInit();
        SuspendLayout();
        // _cmdNew
        _cmdNew.ButtonStyle = BorderStyles.HotFlat;
        _cmdNew.Image = (System.Drawing.Image)resources.GetObject("_cmdNew.Image");
        _cmdNew.ImageLocation = ImageLocation.MiddleCenter;
        _cmdNew.Location = new System.Drawing.Point(0, 0);
        _cmdNew.Margin = new Padding(0, 0, 10, 10);
        _cmdNew.Name = "_cmdNew";
        _cmdNew.Size = new System.Drawing.Size(72, 20);
        _cmdNew.TabIndex = 24;
        _cmdNew.Text = "New";
        // _lstTemplates
        _lstTemplates.Columns.AddRange(new TreeListColumn[] { _columnName });
        _lstTemplates.Dock = DockStyle.Fill;
        _lstTemplates.Location = new System.Drawing.Point(0, 30);
        _lstTemplates.Margin = new Padding(0);
        _lstTemplates.Name = "_lstTemplates";
        _lstTemplates.OptionsMenu.EnableColumnMenu = false;
        _lstTemplates.OptionsMenu.EnableFooterMenu = false;
        _lstTemplates.OptionsView.ShowIndicator = false;
        _lstTemplates.OptionsView.ShowRoot = false;
        _lstTemplates.OptionsView.ShowVertLines = false;
        _lstTemplates.RepositoryItems.AddRange(new RepositoryItem[] { _editNameTemplate });
        _lstTemplates.Size = new System.Drawing.Size(500, 465);
        _lstTemplates.TabIndex = 23;
        // _columnName
        _columnName.Caption = "Name";
        _columnName.ColumnEdit = _editNameTemplate;
        _columnName.FieldName = "Name";
        _columnName.Name = "_columnName";
        _columnName.OptionsColumn.AllowMove = false;
        _columnName.OptionsColumn.AllowMoveToCustomizationForm = false;
        _columnName.OptionsColumn.ShowInCustomizationForm = false;
        _columnName.Visible = true;
        _columnName.VisibleIndex = 0;
        _columnName.Width = 316;
        // _editNameTemplate
        _editNameTemplate.AutoHeight = false;
        _editNameTemplate.HideSelection = false;
        _editNameTemplate.Name = "_editNameTemplate";
        // _cmdDelete
        _cmdDelete.ButtonStyle = BorderStyles.HotFlat;
        _cmdDelete.Image = (System.Drawing.Image)resources.GetObject("_cmdDelete.Image");
        _cmdDelete.Location = new System.Drawing.Point(277, 0);
        _cmdDelete.Margin = new Padding(0, 0, 10, 10);
        _cmdDelete.Name = "_cmdDelete";
        _cmdDelete.Size = new System.Drawing.Size(77, 20);
        _cmdDelete.TabIndex = 25;
        _cmdDelete.Text = "Delete";
        // m_cmdSetAsDefault
        m_cmdSetAsDefault.ButtonStyle = BorderStyles.HotFlat;
        m_cmdSetAsDefault.Image = (System.Drawing.Image)resources.GetObject("m_cmdSetAsDefault.Image");
        m_cmdSetAsDefault.ImageLocation = ImageLocation.MiddleCenter;
        m_cmdSetAsDefault.Location = new System.Drawing.Point(162, 0);
        m_cmdSetAsDefault.Margin = new Padding(0, 0, 10, 10);
        m_cmdSetAsDefault.Name = "m_cmdSetAsDefault";
        m_cmdSetAsDefault.Size = new System.Drawing.Size(105, 20);
        m_cmdSetAsDefault.TabIndex = 26;
        m_cmdSetAsDefault.Text = "Set as default";
        // _tableLayoutPanel
        _tableLayoutPanel.ColumnCount = 1;
        _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        _tableLayoutPanel.Controls.Add(_flowLayoutPanel, 0, 0);
        _tableLayoutPanel.Controls.Add(_lstTemplates, 0, 1);
        _tableLayoutPanel.Dock = DockStyle.Fill;
        _tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
        _tableLayoutPanel.Margin = new Padding(0);
        _tableLayoutPanel.Name = "_tableLayoutPanel";
        _tableLayoutPanel.RowCount = 2;
        _tableLayoutPanel.RowStyles.Add(new RowStyle());
        _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        _tableLayoutPanel.Size = new System.Drawing.Size(500, 495);
        _tableLayoutPanel.TabIndex = 27;
        // _flowLayoutPanel
        _flowLayoutPanel.AutoSize = true;
        _flowLayoutPanel.Controls.Add(_cmdNew);
        _flowLayoutPanel.Controls.Add(_cmdEdit);
        _flowLayoutPanel.Controls.Add(m_cmdSetAsDefault);
        _flowLayoutPanel.Controls.Add(_cmdDelete);
        _flowLayoutPanel.Controls.Add(_cmdMappings);
        _flowLayoutPanel.Controls.Add(_tbxDirty);
        _flowLayoutPanel.Dock = DockStyle.Fill;
        _flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
        _flowLayoutPanel.Margin = new Padding(0);
        _flowLayoutPanel.Name = "_flowLayoutPanel";
        _flowLayoutPanel.Size = new System.Drawing.Size(500, 30);
        _flowLayoutPanel.TabIndex = 24;
        // _cmdEdit
        _cmdEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        _cmdEdit.ButtonStyle = BorderStyles.HotFlat;
        _cmdEdit.Image = (System.Drawing.Image)resources.GetObject("_cmdEdit.Image");
        _cmdEdit.ImageLocation = ImageLocation.MiddleCenter;
        _cmdEdit.Location = new System.Drawing.Point(82, 0);
        _cmdEdit.Margin = new Padding(0, 0, 10, 10);
        _cmdEdit.Name = "_cmdEdit";
        _cmdEdit.Size = new System.Drawing.Size(70, 20);
        _cmdEdit.TabIndex = 27;
        _cmdEdit.Text = "Edit";
        // _cmdMappings
        _cmdMappings.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        _cmdMappings.ButtonStyle = BorderStyles.HotFlat;
        _cmdMappings.Image = (System.Drawing.Image)resources.GetObject("_cmdMappings.Image");
        _cmdMappings.ImageLocation = ImageLocation.MiddleCenter;
        _cmdMappings.Location = new System.Drawing.Point(364, 0);
        _cmdMappings.Margin = new Padding(0, 0, 10, 10);
        _cmdMappings.Name = "_cmdMappings";
        _cmdMappings.Size = new System.Drawing.Size(97, 20);
        _cmdMappings.TabIndex = 28;
        _cmdMappings.Text = "Mappings";
        // _tbxDirty
        _tbxDirty.Location = new System.Drawing.Point(471, 0);
        _tbxDirty.Margin = new Padding(0);
        _tbxDirty.Name = "_tbxDirty";
        _tbxDirty.Size = new System.Drawing.Size(6, 20);
        _tbxDirty.TabIndex = 29;
        _tbxDirty.Visible = false;
        // openFileDialog
        openFileDialog.Filter = "(*.doc, *.docx)|*.doc;*.docx";
        // imageList
        imageList.ImageStream = (ImageListStreamer)resources.GetObject("imageList.ImageStream");
        imageList.TransparentColor = System.Drawing.Color.Transparent;
        imageList.Images.SetKeyName(0, "default");
        // CtrlTemplate
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(_tableLayoutPanel);
        Name = "CtrlTemplate";
        Size = new System.Drawing.Size(500, 495);
        ((ISupportInitialize)_lstTemplates).EndInit();
        ((ISupportInitialize)_editNameTemplate).EndInit();
        _tableLayoutPanel.ResumeLayout(false);
        _tableLayoutPanel.PerformLayout();
        _flowLayoutPanel.ResumeLayout(false);
        ((ISupportInitialize)_tbxDirty.Properties).EndInit();
        ResumeLayout(false);
    }
}
