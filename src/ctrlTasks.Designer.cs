namespace PELDEBEX.Client.Main.Preference
{
    partial class ctrlTasks
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabStatus = new DevExpress.XtraTab.XtraTabPage();
            this.tskStatus = new PELDEBEX.Client.Main.Preference.ctrlTaskProperties();
            this.lblStatusInfo = new System.Windows.Forms.Label();
            this.tabType = new DevExpress.XtraTab.XtraTabPage();
            this.tskType = new PELDEBEX.Client.Main.Preference.ctrlTaskProperties();
            this.lblTypeInfo = new System.Windows.Forms.Label();
            this.tabPriority = new DevExpress.XtraTab.XtraTabPage();
            this.tskPriority = new PELDEBEX.Client.Main.Preference.ctrlTaskProperties();
            this.lblPriorityInfo = new System.Windows.Forms.Label();
            this.m_txtForApply = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tabStatus.SuspendLayout();
            this.tabType.SuspendLayout();
            this.tabPriority.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl1.Location = new System.Drawing.Point(19, 19);
            this.xtraTabControl1.Margin = new System.Windows.Forms.Padding(19);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tabStatus;
            this.xtraTabControl1.Size = new System.Drawing.Size(452, 452);
            this.xtraTabControl1.TabIndex = 28;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabType,
            this.tabStatus,
            this.tabPriority});
            // 
            // tabStatus
            // 
            this.tabStatus.Controls.Add(this.tskStatus);
            this.tabStatus.Controls.Add(this.lblStatusInfo);
            this.tabStatus.Name = "tabStatus";
            this.tabStatus.Size = new System.Drawing.Size(446, 426);
            this.tabStatus.Text = "Status";
            // 
            // tskStatus
            // 
            this.tskStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tskStatus.Location = new System.Drawing.Point(23, 52);
            this.tskStatus.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
            this.tskStatus.Name = "tskStatus";
            this.tskStatus.ShowCompletedColumn = true;
            this.tskStatus.Size = new System.Drawing.Size(403, 354);
            this.tskStatus.TabIndex = 1;
            this.tskStatus.TaskProperties = null;
            // 
            // lblStatusInfo
            // 
            this.lblStatusInfo.Location = new System.Drawing.Point(20, 20);
            this.lblStatusInfo.Margin = new System.Windows.Forms.Padding(20);
            this.lblStatusInfo.Name = "lblStatusInfo";
            this.lblStatusInfo.Size = new System.Drawing.Size(406, 53);
            this.lblStatusInfo.TabIndex = 0;
            this.lblStatusInfo.Text = "States that a task can take on are defined here.  They can be assigned to new or " +
                "existing tasks.";
            // 
            // tabType
            // 
            this.tabType.Controls.Add(this.tskType);
            this.tabType.Controls.Add(this.lblTypeInfo);
            this.tabType.Name = "tabType";
            this.tabType.Size = new System.Drawing.Size(446, 426);
            this.tabType.Text = "Type";
            // 
            // tskType
            // 
            this.tskType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tskType.Location = new System.Drawing.Point(23, 52);
            this.tskType.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
            this.tskType.Name = "tskType";
            this.tskType.Size = new System.Drawing.Size(403, 354);
            this.tskType.TabIndex = 2;
            this.tskType.TaskProperties = null;
            // 
            // lblTypeInfo
            // 
            this.lblTypeInfo.Location = new System.Drawing.Point(20, 20);
            this.lblTypeInfo.Margin = new System.Windows.Forms.Padding(20);
            this.lblTypeInfo.Name = "lblTypeInfo";
            this.lblTypeInfo.Size = new System.Drawing.Size(406, 53);
            this.lblTypeInfo.TabIndex = 1;
            this.lblTypeInfo.Text = "Different types of tasks can be defined here.  They can be assigned to new or exi" +
                "sting tasks.";
            // 
            // tabPriority
            // 
            this.tabPriority.Controls.Add(this.tskPriority);
            this.tabPriority.Controls.Add(this.lblPriorityInfo);
            this.tabPriority.Name = "tabPriority";
            this.tabPriority.Size = new System.Drawing.Size(446, 426);
            this.tabPriority.Text = "Priority";
            // 
            // tskPriority
            // 
            this.tskPriority.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tskPriority.Location = new System.Drawing.Point(23, 52);
            this.tskPriority.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
            this.tskPriority.Name = "tskPriority";
            this.tskPriority.Size = new System.Drawing.Size(403, 354);
            this.tskPriority.TabIndex = 2;
            this.tskPriority.TaskProperties = null;
            // 
            // lblPriorityInfo
            // 
            this.lblPriorityInfo.Location = new System.Drawing.Point(20, 20);
            this.lblPriorityInfo.Margin = new System.Windows.Forms.Padding(20);
            this.lblPriorityInfo.Name = "lblPriorityInfo";
            this.lblPriorityInfo.Size = new System.Drawing.Size(406, 53);
            this.lblPriorityInfo.TabIndex = 1;
            this.lblPriorityInfo.Text = "Please define task priorities here.  They can be assigned to new or existing task" +
                "s.";
            // 
            // m_txtForApply
            // 
            this.m_txtForApply.Location = new System.Drawing.Point(473, 3);
            this.m_txtForApply.Name = "m_txtForApply";
            this.m_txtForApply.Size = new System.Drawing.Size(14, 20);
            this.m_txtForApply.TabIndex = 29;
            this.m_txtForApply.Visible = false;
            // 
            // ctrlTasks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_txtForApply);
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "ctrlTasks";
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tabStatus.ResumeLayout(false);
            this.tabType.ResumeLayout(false);
            this.tabPriority.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabStatus;
        private DevExpress.XtraTab.XtraTabPage tabPriority;
        private DevExpress.XtraTab.XtraTabPage tabType;
        private System.Windows.Forms.Label lblStatusInfo;
        private DevExpress.XtraEditors.TextEdit m_txtForApply;
        private System.Windows.Forms.Label lblPriorityInfo;
        private System.Windows.Forms.Label lblTypeInfo;
        private ctrlTaskProperties tskStatus;
        private ctrlTaskProperties tskPriority;
        private ctrlTaskProperties tskType;
    }
}
