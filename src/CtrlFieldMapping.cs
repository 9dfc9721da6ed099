/*
 * A row editor that pairs one fixed field name, shown in the label, with a drop-down for choosing
 * which MSWordField it maps to. The data constructor chains to the parameterless one so the
 * controls exist. It then builds a dictionary holding a placeholder under Guid.Empty plus the
 * supplied fields, and LoadControls turns those entries into combo items and preselects the
 * earlier choice. Callers read the result through SelectedFieldId.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.Client.Library.FormLibrary.Config.Objects;
using DevExpress.XtraEditors;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.Client.Language;
using PELDEBEX.Client.Library.ClientLibrary;

namespace PELDEBEX.Client.Main.Preference
{
    public partial class CtrlFieldMapping : UserControl
    {
        private readonly Guid oldFieldId = Guid.Empty;
        private readonly Dictionary<Guid, MSWordField> allFields;
        private readonly string mswordField;

        public CtrlFieldMapping(string fieldName, Guid selection, IList<MSWordField> allFields)
            : this()
        {
            mswordField = fieldName;
            oldFieldId = selection;
            this.allFields = new Dictionary<Guid, MSWordField>();
            // The placeholder is added before the real fields; SelectedFieldId treats combo index
            // 0 as this unmapped choice.
            this.allFields[Guid.Empty] = new MSWordField(Guid.Empty, EntityEditLanguage.IDS_UNMAPPED);
            foreach (MSWordField aField in allFields)
            {
                // Keyed by Id, so a supplied field whose Id repeats an earlier one, or is
                // Guid.Empty, replaces that entry instead of adding an item.
                this.allFields[aField.Id] = aField;
            }
            LoadControls();
        }

        /// <summary>
        /// required zero argument constructor
        /// </summary>
        public CtrlFieldMapping()
        {
            ExceptionEngager.TryCode(this.InitializeComponent);
        }

        /// <summary>
        /// Loads the controls with the data
        /// </summary>
        private void LoadControls()
        {
            // Stays 0 when no item matches oldFieldId. Example: selection G2 with fields G1 and G2
            // gives items placeholder, G1, G2 at indexes 0, 1, 2, so index 2 is selected; an
            // unknown Id leaves the placeholder selected.
            int selectedIndex = 0;

            foreach (MSWordField aField in allFields.Values)
            {
                // Wrapping each field lets the combo show the name from ToString while
                // SelectedItem still carries the whole MSWordField.
                int index = cboMSWordField.Properties.Items.Add(new MSWordFieldAndControlAllocator(aField));
                if (aField.Id == oldFieldId)
                    selectedIndex = index;
            }
            if (oldFieldId != Guid.Empty)
                cboMSWordField.SelectedIndex = selectedIndex;
            else
                cboMSWordField.SelectedIndex = 0;

            this.labelControl1.Text = MSWordField;

            ChangeLanguage();

            // Static event; Dispose removes this handler so the event does not keep the control
            // alive.
            LanguageService.LanguageChanged += new LanguageChangedDlg(LanguageService_LanguageChanged);
        }

        public string MSWordField { get { return mswordField; } }

        /// <summary>
        /// Gets the selected field Id
        /// </summary>
        public Guid SelectedFieldId
        {
            get
            {
                // Index 0 returns Guid.Empty without reading the item; any other index casts the
                // selected wrapper back to read its field Id.
                if (cboMSWordField.SelectedIndex == 0)
                    return Guid.Empty;
                // return the id
                MSWordFieldAndControlAllocator item = (MSWordFieldAndControlAllocator)cboMSWordField.SelectedItem;
                return item.Field.Id;
            }
        }

        /// <summary>
        /// handler for when the language changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="languageCode"></param>
        private void LanguageService_LanguageChanged(object sender, string languageCode)
        {
            // When the event is raised off the UI thread, the update is posted to the control's
            // thread with BeginInvoke.
            if (this.InvokeRequired)
                BeginInvoke((Action)ChangeLanguage);
            else
                ChangeLanguage();
        }


        /// <summary>
        /// Changes language controls
        /// </summary>
        private void ChangeLanguage()
        {

        }

        #region IDisposable implementation

        /// <summary>
        /// Free resource(s) being used.
        /// </summary>
        /// <param name="disposing">true if the resources are being disposed, false if the resource are being collected by the GC.</param>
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
        #endregion

        /// <summary>
        /// simple combo box allocation class
        /// </summary>
        private class MSWordFieldAndControlAllocator
        {
            private MSWordField field;
            public MSWordField Field { get { return field; } private set { field = value; } }
            public MSWordFieldAndControlAllocator(MSWordField msWordField)
            {
                Field = msWordField;
            }

            public override string ToString()
            {
                return Field.FieldName;
            }
        }
    }
}
