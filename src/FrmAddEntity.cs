/*
 * Modal dialog that hosts the Entity module's selection UI in a panel and returns the entities the
 * user checked. Init creates the module and shows it in pnlSelectEntity; AssignEvents then
 * registers for the module's EntitySelected event, whose handler keeps the latest selection. OK
 * closes the dialog with DialogResult.OK only when at least one entity is selected and otherwise
 * shows a warning. Callers read SelectedEntities after the dialog closes.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Task;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Business;
using PELDEBEX.Client.Framework.Main.BusinessPanel.EventArgs;
using PELDEBEX.Client.Language;
using DevExpress.XtraEditors;
using PELDEBEX.Library.FormLibrary;

#endregion Using Directives

namespace PELDEBEX.Client.Main.Preference
{
    public sealed class FrmAddEntity : XtraForm
    {
        #region => Private Members

        private static readonly log4net.ILog LOG = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private Label label1;
        private Panel pnlSelectEntity;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private System.ComponentModel.Container components = null;
        private IModule module;
        /// <summary>
        /// Latest selection reported by the module; null until the first EntitySelected event
        /// arrives.
        /// </summary>
        private IEntityItem[] selectedEntityItems;

        private delegate void LanguageNotify();
        
        #endregion

        #region => Public Properties

        public IEntityItem[] SelectedEntities
        {
            get { return selectedEntityItems; }
        }

        #endregion

        #region => Constructor

        public FrmAddEntity()
        {
            //
            // Required for Windows Forms Designer support
            //
            InitializeComponent();

            Init();
            AssignEvents();
        }

        #endregion Constructor

        #region => Private Methods


        private void Init()
        {
            SuspendLayout();

            // Defaults the result to Cancel, so any close other than a successful OK reports
            // Cancel.
            this.DialogResult = DialogResult.Cancel;

            // One load option depends on whether the Entities client feature is enabled.
            module = ModuleInfoCollection.InstanceOf()[ModuleNames.Entity].CreateModule(new LoadOptionsArgs(true, true, true, Client.Global.Global.IsEnabled(PELDEBEX.ServerCluster.License.ClientFeatureType.Entities), false), false);
            // The module's UI is placed inside pnlSelectEntity, below the instruction label.
            module.ShowUI(false, this.pnlSelectEntity, true);

            BuildLanguageSupport();

            ResumeLayout(false);
        }


        private void AssignEvents()
        {
            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.btnCancel.Click += new EventHandler(btnCancel_Click);

            // Must run after Init, because module is created there.
            module.AddSupportedEvent(ModuleEventKeys.EntitySelected, new EventModuleHandler(module_EntitySelected), false);

            LanguageService.LanguageChanged += new LanguageChangedDlg(LanguageService_LanguageChanged);
        }

        private EventArgs module_EntitySelected(string eventKey, object sender, EventArgs e)
        {
            // Ignores events from any other module instance, so only this dialog's selection is
            // stored.
            if (sender != module) return null;

            // Each event replaces the stored selection as a whole rather than adding to it.
            MultiEntityArgs selectedArgs = (MultiEntityArgs)e;
            selectedEntityItems = selectedArgs.Entities;

            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                LanguageService.LanguageChanged -= new LanguageChangedDlg(LanguageService_LanguageChanged);

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddEntity));
            this.label1 = new System.Windows.Forms.Label();
            this.pnlSelectEntity = new System.Windows.Forms.Panel();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(334, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Select entities by using checkboxes in the Entity Selection window below:";
            // 
            // pnlSelectEntity
            // 
            this.pnlSelectEntity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSelectEntity.Location = new System.Drawing.Point(16, 43);
            this.pnlSelectEntity.Name = "pnlSelectEntity";
            this.pnlSelectEntity.Size = new System.Drawing.Size(356, 362);
            this.pnlSelectEntity.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(196, 421);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(84, 28);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(288, 421);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 28);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            // 
            // FrmAddEntity
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(384, 461);
            this.Controls.Add(this.pnlSelectEntity);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 500);
            this.Name = "FrmAddEntity";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Entity";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion => Private Members

        #region => Private Events

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty array is treated like no selection, so the dialog stays open after the
            // warning.
            if (selectedEntityItems == null || selectedEntityItems.Length == 0)
                PELDEBEXMessageBox.Show(this, LanguageService.GetString("NO_ENTITY_SELECTED_CAPTION"), LanguageService.GetString("ADD_ENTITIES_MSG_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        #region - - Language Support - -

        /// <summary>
        /// LanguageChanged may come from another thread; BeginInvoke moves the text update onto the
        /// form's thread.
        /// </summary>
        private void LanguageService_LanguageChanged(object sender, string newLanguageID)
        {
            if (InvokeRequired)
                BeginInvoke(new LanguageNotify(BuildLanguageSupport));
            else
                BuildLanguageSupport();
        }

        private void BuildLanguageSupport()
        {
            // With the language service disabled, the designer's English texts stay in place.
            if (!LanguageService.Enabled) return;

            // - - data bindings - -
            this.label1.Text = LanguageService.GetString("SELECTENT_MSG_CAPTION");
            this.btnOK.Text = LanguageService.GetString("OK_TEXT");
            this.btnCancel.Text = LanguageService.GetString("CANCEL_TEXT");
            this.Text = LanguageService.GetString("ADD_ENTITITES_CAPTION");
        }

        #endregion

        #endregion => Private Events
    }


}
