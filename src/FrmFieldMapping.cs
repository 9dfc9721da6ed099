/*
 * Shows a dialog that lets the user choose, for each MS Word bookmark name in a mapping
 * dictionary, which custom field it maps to. The public constructor sorts the available fields by
 * name, builds one CtrlFieldMapping row per dictionary entry inside a scrolling panel, then wires
 * the buttons and the language event. On OK, the selected field id from each row is written back
 * into the caller's MSWordMapping objects. Mappings then returns only the entries whose FieldId is
 * not Guid.Empty.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

using PELDEBEX.Client.Language;

using PELDEBEX.ServerCluster.Common;

using Library.FormLibrary;

namespace PELDEBEX.Client.Main.Preference
{
    public class FrmFieldMapping : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Available fields sorted by FieldName, handed to each row control as its choices.
        /// </summary>
        private IList<MSWordField> mswordFields;

        /// <summary>
        /// The caller's dictionary, keyed by bookmark name; OK updates its values in place.
        /// </summary>
        private Dictionary<String, MSWordMapping> mappings;

        private List<CtrlFieldMapping> lstControl = new List<CtrlFieldMapping>();

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl m_controlContainer;
        private DevExpress.XtraEditors.SimpleButton m_btnCancel;
        private DevExpress.XtraEditors.SimpleButton m_btnOK;
        private DevExpress.XtraEditors.XtraScrollableControl m_panelContainer;

        public FrmFieldMapping()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains through the private constructor, so InitializeComponent runs first and Location
        /// and Height are applied after it. The dictionary and the sorted field list must be set
        /// before InitControls builds rows from them. A null allFields makes OrderBy throw.
        /// </summary>
        public FrmFieldMapping(Dictionary<string, MSWordMapping> mappings, IList<MSWordField> allFields, System.Drawing.Point location, Int32 height)
            : this(location, height)
        {
            this.mappings = mappings;
            mswordFields = allFields.OrderBy(t => t.FieldName).ToList();
            InitControls();
            InitEvent();
        }

        private FrmFieldMapping(System.Drawing.Point location, Int32 height)
            : this()
        {
            Location = location;
            Height = height;
        }

        private void InitControls()
        {
            if (this.mappings == null)
            {
                return;
            }

            // Rows are stacked starting 4 pixels down the panel, each placed at the running sum of
            // the earlier rows' heights; with 30-pixel rows the tops would be 4, 34, 64.
            int iTop = 4;
            int index = 0;
            this.SuspendLayout();

            foreach (KeyValuePair<String, MSWordMapping> mappingPair in this.mappings)
            {

                CtrlFieldMapping ctrlFieldmapping = new CtrlFieldMapping(mappingPair.Key, mappingPair.Value.FieldId, this.mswordFields);

                ctrlFieldmapping.Location = new System.Drawing.Point(16, iTop);
                ctrlFieldmapping.Name = "lableEditControl" + index;
                ctrlFieldmapping.TabIndex = index;
                ctrlFieldmapping.Visible = true;
                ctrlFieldmapping.Dock = System.Windows.Forms.DockStyle.None;

                m_panelContainer.Controls.Add(ctrlFieldmapping);
                ctrlFieldmapping.BringToFront(); //什么叫在面板上侧对齐加入边界滚动条，panel底部离开边界一定距离，导致边界滚动条出现，原来顺序加入的控件会浮在底层，被边界滚动条遮挡，这个命令强行就是把它置于最顶层。

                iTop += ctrlFieldmapping.Height;
                index++;
            }

            this.ResumeLayout(false);

            // Past 12 rows the panel scrolls, so the form grows 25 pixels wider and moves 25
            // pixels left, keeping its right edge where it was.
            if (this.mappings.Count > 12)
            {
                this.Width += 25;
                this.Location = new Point(this.Location.X - 25, this.Location.Y);
                m_panelContainer.AutoScroll = true;
            }

            RefreshLanguage();
        }

        private void InitEvent()
        {
            this.m_btnCancel.Click += M_btnCancel_Click;
            this.m_btnOK.Click += M_btnOK_Click;
            LanguageService.LanguageChanged += LanguageChanged;
        }

        private void M_btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modally shown form closes it; no mapping is changed.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void M_btnOK_Click(object sender, EventArgs e)
        {
            // Each row's current selection overwrites the FieldId of the entry found by the row's
            // MSWordField name. The rows were built from the dictionary keys, and a name not among
            // them would make the indexer throw.
            foreach (Control ctrl in this.m_panelContainer.Controls)
            {
                if (ctrl is CtrlFieldMapping)
                {
                    CtrlFieldMapping mapping = ctrl as CtrlFieldMapping;
                    string fieldName = mapping.MSWordField;
                    Guid fieldId = mapping.SelectedFieldId;
                    mappings[fieldName].FieldId = fieldId;
                }
            }

            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Builds a new dictionary on every read that holds only the entries with a field chosen,
        /// so unmapped bookmarks are dropped; the MSWordMapping values are the same objects held in
        /// the caller's dictionary.
        /// </summary>
        public Dictionary<String, MSWordMapping> Mappings
        {
            get
            {
                Dictionary<String, MSWordMapping> result = new Dictionary<string, MSWordMapping>();
                foreach (KeyValuePair<String, MSWordMapping> mapping in mappings)
                {
                    if (mapping.Value.FieldId != Guid.Empty)
                    {
                        result.Add(mapping.Key, mapping.Value);
                    }
                }
                return result;
            }
        }

        #region [Language Pack]

        private void LanguageChanged(object sender, string e)
        {
            // Language changes may arrive on another thread, so the refresh is posted to the UI
            // thread with BeginInvoke.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new System.Action(this.RefreshLanguage));
                return;
            }
            RefreshLanguage();
        }

        private void RefreshLanguage()						//Language
        {
            //non-preset controls
            this.Text = LanguageService.GetString("21631");//Custom Field Mapping.
            this.m_controlContainer.Text = LanguageService.GetString("21632");//Please select a custom field to mapping for each MS word bookmark.
            this.m_btnOK.Text = LanguageService.GetString("7764");//&OK
            this.m_btnCancel.Text = LanguageService.GetString("8100");//&Cancel
        }

        //dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removes the static language subscription so the closed form is no longer
                // referenced by it.
                LanguageService.LanguageChanged -= LanguageChanged;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFieldMapping));
            this.m_controlContainer = new DevExpress.XtraEditors.LabelControl();
            this.m_btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.m_btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.m_panelContainer = new DevExpress.XtraEditors.XtraScrollableControl();
            this.SuspendLayout();
            // 
            // m_controlContainer
            // 
            this.m_controlContainer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_controlContainer.Location = new System.Drawing.Point(16, 16);
            this.m_controlContainer.Name = "m_controlContainer";
            this.m_controlContainer.Size = new System.Drawing.Size(220, 13);
            this.m_controlContainer.TabIndex = 27;
            this.m_controlContainer.Text = "Please select a custom field to mapping for each MS word bookmark.";
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(171, 431);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 30;
            this.m_btnCancel.Text = "&Cancel";
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOK.Location = new System.Drawing.Point(90, 431);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(75, 23);
            this.m_btnOK.TabIndex = 29;
            this.m_btnOK.Text = "&OK";
            // 
            // m_panelContainer
            // 
            this.m_panelContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelContainer.AutoScroll = false;
            this.m_panelContainer.Location = new System.Drawing.Point(2, 31);
            this.m_panelContainer.Name = "m_panelContainer";
            this.m_panelContainer.Size = new System.Drawing.Size(249, 392);
            this.m_panelContainer.TabIndex = 31;
            // 
            // FrmFieldMapping
            // 
            this.AcceptButton = this.m_btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(253, 462);
            this.Controls.Add(this.m_panelContainer);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_controlContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFieldMapping";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Custom Field Mapping";
            this.ResumeLayout(false);

        }
    }
}
