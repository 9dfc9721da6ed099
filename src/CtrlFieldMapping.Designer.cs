using DevExpress.XtraEditors.Repository;

namespace PELDEBEX.Client.Main.Preference
{
    partial class CtrlFieldMapping
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cboMSWordField;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cboMSWordField = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cboMSWordField.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(3, 12);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(105, 13);
            this.labelControl1.TabIndex = 26;
            this.labelControl1.Text = "Field";
            // 
            // cboMSWordField
            // 
            this.cboMSWordField.Location = new System.Drawing.Point(110, 9);
            this.cboMSWordField.Margin = new System.Windows.Forms.Padding(0);
            this.cboMSWordField.Name = "cboMSWordField";
            this.cboMSWordField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboMSWordField.Size = new System.Drawing.Size(110, 20);
            this.cboMSWordField.TabIndex = 27;
            // 
            // CtrlFieldMapping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboMSWordField);
            this.Controls.Add(this.labelControl1);
            this.Name = "CtrlFieldMapping";
            this.Size = new System.Drawing.Size(220, 29);
            ((System.ComponentModel.ISupportInitialize)(this.cboMSWordField.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
