/*
 * Shows one Word field name beside a combo box of fields and reports which field the user mapped
 * it to. The three-argument constructor first runs the parameterless one, so the label and combo
 * box already exist. It then builds a Guid-keyed table holding a "None" entry under Guid.Empty
 * plus the supplied fields, and fills the combo from that table. SelectedFieldId turns the chosen
 * row back into a field Id, with the first row meaning no mapping.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Common;

#endregion

namespace PELDEBEX.Client.Main.Preference
{
    public class ctrlMSWordMapping : UserControl
    {
        private String m_MSWordField;
        private Guid m_selection;
        /// <summary>
        /// Keyed by field Id, so a later field with a repeated Id replaces the earlier one and
        /// yields a single combo row. A field whose Id is Guid.Empty replaces the "None" entry.
        /// </summary>
        private Dictionary<Guid, MSWordField> m_allFields;
        private LabelControl m_lblMSFieldName;
        private ComboBoxEdit m_cmbField;

        public ctrlMSWordMapping(string fieldName, Guid selection, IList<MSWordField> allFields) : this()
        {
            this.m_MSWordField = fieldName;
            this.m_selection = selection;
            this.m_allFields = new Dictionary<Guid, MSWordField>();
            this.m_allFields[Guid.Empty] = new MSWordField(Guid.Empty, "None");
            foreach (MSWordField field in allFields)
            {
                this.m_allFields[field.Id] = field;
            }
            InitControls();
        }

        public ctrlMSWordMapping()
        {
            InitializeComponent();
        }

        private void InitControls()
        {
            // selectedIndex stays 0 when no row's Id matches m_selection, so an unknown selection
            // falls back to the first row.
            int selectedIndex = 0, itemIndex;
            foreach (MSWordField field in m_allFields.Values)
            {
                itemIndex = m_cmbField.Properties.Items.Add(new FieldHelper(field));
                if (field.Id == m_selection)
                    selectedIndex = itemIndex;
            }
            if (m_selection != Guid.Empty)
                m_cmbField.SelectedIndex = selectedIndex;
            else
                m_cmbField.SelectedIndex = 0;
            m_lblMSFieldName.Text = m_MSWordField;
        }

        public String MSWordField
        {
            get { return m_MSWordField; }
        }

        public Guid SelectedFieldId
        {
            get
            {
                // The first row counts as no mapping and returns Guid.Empty without reading the
                // item. Any other row is unwrapped through FieldHelper to its field Id.
                if (m_cmbField.SelectedIndex == 0) return Guid.Empty;
                else
                    return ((FieldHelper) m_cmbField.SelectedItem).Field.Id;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_lblMSFieldName = new DevExpress.XtraEditors.LabelControl();
            this.m_cmbField = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize) (this.m_cmbField.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblMSFieldName
            // 
            this.m_lblMSFieldName.Anchor = ((System.Windows.Forms.AnchorStyles)
                                            ((System.Windows.Forms.AnchorStyles.Bottom |
                                              System.Windows.Forms.AnchorStyles.Left)));
            this.m_lblMSFieldName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblMSFieldName.Location = new System.Drawing.Point(3, 26);
            this.m_lblMSFieldName.Name = "m_lblMSFieldName";
            this.m_lblMSFieldName.Size = new System.Drawing.Size(105, 13);
            this.m_lblMSFieldName.TabIndex = 26;
            this.m_lblMSFieldName.Text = "<<fieldName>>";
            // 
            // m_cmbField
            // 
            this.m_cmbField.Anchor = ((System.Windows.Forms.AnchorStyles)
                                      ((System.Windows.Forms.AnchorStyles.Bottom |
                                        System.Windows.Forms.AnchorStyles.Left)));
            this.m_cmbField.Location = new System.Drawing.Point(110, 21);
            this.m_cmbField.Name = "m_cmbField";
            this.m_cmbField.Properties.Buttons.AddRange(new[]
                                                            {new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_cmbField.Size = new System.Drawing.Size(110, 20);
            this.m_cmbField.TabIndex = 27;
            // 
            // ctrlMSWordMapping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_cmbField);
            this.Controls.Add(this.m_lblMSFieldName);
            this.Name = "ctrlMSWordMapping";
            this.Size = new System.Drawing.Size(220, 44);
            ((System.ComponentModel.ISupportInitialize) (this.m_cmbField.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Nested type: FieldHelper

        /// <summary>
        /// Lets the combo box show FieldName through ToString while each item still carries the
        /// whole field for SelectedFieldId.
        /// </summary>
        private class FieldHelper
        {
            private MSWordField _F;

            public MSWordField Field
            {
                get { return _F; }
                private set { _F = value; }
            }

            public FieldHelper(MSWordField f)
            {
                this.Field = f;
            }

            public override string ToString()
            {
                return Field.FieldName;
            }
        }

        #endregion
    }
}
