namespace PELDEBEX.Client.Main.Preference
{
    partial class ctrlNotifications
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_grpEmail = new DevExpress.XtraEditors.GroupControl();
            this.m_spnEmailMax = new DevExpress.XtraEditors.SpinEdit();
            this.m_lblEmailNotify2 = new DevExpress.XtraEditors.LabelControl();
            this.m_lblEmailNotify1 = new DevExpress.XtraEditors.LabelControl();
            this.m_chkEmailNotification = new DevExpress.XtraEditors.CheckEdit();
            this.m_lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.m_grpScan = new DevExpress.XtraEditors.GroupControl();
            this.m_spnScanMax = new DevExpress.XtraEditors.SpinEdit();
            this.m_lblScanNotify2 = new DevExpress.XtraEditors.LabelControl();
            this.m_lblScanNotify1 = new DevExpress.XtraEditors.LabelControl();
            this.m_chkScanNotification = new DevExpress.XtraEditors.CheckEdit();
            this.m_grpEvent = new DevExpress.XtraEditors.GroupControl();
            this.m_spnEventMax = new DevExpress.XtraEditors.SpinEdit();
            this.m_lblEventNotify2 = new DevExpress.XtraEditors.LabelControl();
            this.m_chkEventNotification = new DevExpress.XtraEditors.CheckEdit();
            this.m_lblEventNotify1 = new DevExpress.XtraEditors.LabelControl();
            this.m_grpTask = new DevExpress.XtraEditors.GroupControl();
            this.m_spnTaskMax = new DevExpress.XtraEditors.SpinEdit();
            this.m_lblTaskNotify2 = new DevExpress.XtraEditors.LabelControl();
            this.m_chkTaskNotification = new DevExpress.XtraEditors.CheckEdit();
            this.m_lblTaskNotify1 = new DevExpress.XtraEditors.LabelControl();
            this.m_grpOpportunity = new DevExpress.XtraEditors.GroupControl();
            this.m_spnOppMax = new DevExpress.XtraEditors.SpinEdit();
            this.m_lblOppNotify2 = new DevExpress.XtraEditors.LabelControl();
            this.m_chkOppNotification = new DevExpress.XtraEditors.CheckEdit();
            this.m_lblOppNotify1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpEmail)).BeginInit();
            this.m_grpEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spnEmailMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkEmailNotification.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpScan)).BeginInit();
            this.m_grpScan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spnScanMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkScanNotification.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpEvent)).BeginInit();
            this.m_grpEvent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spnEventMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkEventNotification.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpTask)).BeginInit();
            this.m_grpTask.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spnTaskMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkTaskNotification.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpOpportunity)).BeginInit();
            this.m_grpOpportunity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spnOppMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkOppNotification.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_grpEmail
            // 
            this.m_grpEmail.Controls.Add(this.m_spnEmailMax);
            this.m_grpEmail.Controls.Add(this.m_lblEmailNotify2);
            this.m_grpEmail.Controls.Add(this.m_lblEmailNotify1);
            this.m_grpEmail.Controls.Add(this.m_chkEmailNotification);
            this.m_grpEmail.Location = new System.Drawing.Point(12, 39);
            this.m_grpEmail.Margin = new System.Windows.Forms.Padding(5);
            this.m_grpEmail.Name = "m_grpEmail";
            this.m_grpEmail.Size = new System.Drawing.Size(450, 75);
            this.m_grpEmail.TabIndex = 29;
            this.m_grpEmail.Text = "Email Notifications";
            // 
            // m_spnEmailMax
            // 
            this.m_spnEmailMax.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spnEmailMax.Location = new System.Drawing.Point(210, 46);
            this.m_spnEmailMax.Name = "m_spnEmailMax";
            this.m_spnEmailMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spnEmailMax.Properties.IsFloatValue = false;
            this.m_spnEmailMax.Properties.Mask.EditMask = "N00";
            this.m_spnEmailMax.Properties.MaxValue = 5;
            this.m_spnEmailMax.Properties.MinValue = 1;
            this.m_spnEmailMax.Size = new System.Drawing.Size(50, 20);
            this.m_spnEmailMax.TabIndex = 2;
            // 
            // m_lblEmailNotify2
            // 
            this.m_lblEmailNotify2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblEmailNotify2.Location = new System.Drawing.Point(266, 49);
            this.m_lblEmailNotify2.Name = "m_lblEmailNotify2";
            this.m_lblEmailNotify2.Size = new System.Drawing.Size(47, 13);
            this.m_lblEmailNotify2.TabIndex = 29;
            this.m_lblEmailNotify2.Text = "messages";
            // 
            // m_lblEmailNotify1
            // 
            this.m_lblEmailNotify1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblEmailNotify1.Location = new System.Drawing.Point(11, 49);
            this.m_lblEmailNotify1.Name = "m_lblEmailNotify1";
            this.m_lblEmailNotify1.Size = new System.Drawing.Size(162, 13);
            this.m_lblEmailNotify1.TabIndex = 28;
            this.m_lblEmailNotify1.Text = "Group notifications for more than ";
            // 
            // m_chkEmailNotification
            // 
            this.m_chkEmailNotification.Location = new System.Drawing.Point(9, 24);
            this.m_chkEmailNotification.Name = "m_chkEmailNotification";
            this.m_chkEmailNotification.Properties.Caption = "Display a Desktop Notification when new message arrives";
            this.m_chkEmailNotification.Size = new System.Drawing.Size(434, 19);
            this.m_chkEmailNotification.TabIndex = 1;
            // 
            // m_lblInfo
            // 
            this.m_lblInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.m_lblInfo.Location = new System.Drawing.Point(12, 18);
            this.m_lblInfo.Name = "m_lblInfo";
            this.m_lblInfo.Size = new System.Drawing.Size(450, 13);
            this.m_lblInfo.TabIndex = 28;
            this.m_lblInfo.Text = "Please setup desktop notifications for new messages";
            // 
            // m_grpScan
            // 
            this.m_grpScan.Controls.Add(this.m_spnScanMax);
            this.m_grpScan.Controls.Add(this.m_lblScanNotify2);
            this.m_grpScan.Controls.Add(this.m_lblScanNotify1);
            this.m_grpScan.Controls.Add(this.m_chkScanNotification);
            this.m_grpScan.Location = new System.Drawing.Point(12, 124);
            this.m_grpScan.Margin = new System.Windows.Forms.Padding(5);
            this.m_grpScan.Name = "m_grpScan";
            this.m_grpScan.Size = new System.Drawing.Size(450, 75);
            this.m_grpScan.TabIndex = 30;
            this.m_grpScan.Text = "Scan Notifications";
            // 
            // m_spnScanMax
            // 
            this.m_spnScanMax.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spnScanMax.Location = new System.Drawing.Point(208, 46);
            this.m_spnScanMax.Name = "m_spnScanMax";
            this.m_spnScanMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spnScanMax.Properties.IsFloatValue = false;
            this.m_spnScanMax.Properties.Mask.EditMask = "N00";
            this.m_spnScanMax.Properties.MaxValue = 5;
            this.m_spnScanMax.Properties.MinValue = 1;
            this.m_spnScanMax.Size = new System.Drawing.Size(50, 20);
            this.m_spnScanMax.TabIndex = 4;
            // 
            // m_lblScanNotify2
            // 
            this.m_lblScanNotify2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblScanNotify2.Location = new System.Drawing.Point(264, 49);
            this.m_lblScanNotify2.Name = "m_lblScanNotify2";
            this.m_lblScanNotify2.Size = new System.Drawing.Size(27, 13);
            this.m_lblScanNotify2.TabIndex = 29;
            this.m_lblScanNotify2.Text = "scans";
            // 
            // m_lblScanNotify1
            // 
            this.m_lblScanNotify1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblScanNotify1.Location = new System.Drawing.Point(11, 49);
            this.m_lblScanNotify1.Name = "m_lblScanNotify1";
            this.m_lblScanNotify1.Size = new System.Drawing.Size(162, 13);
            this.m_lblScanNotify1.TabIndex = 28;
            this.m_lblScanNotify1.Text = "Group notifications for more than ";
            // 
            // m_chkScanNotification
            // 
            this.m_chkScanNotification.Location = new System.Drawing.Point(9, 24);
            this.m_chkScanNotification.Name = "m_chkScanNotification";
            this.m_chkScanNotification.Properties.Caption = "Display a Desktop Notification when new scan arrives";
            this.m_chkScanNotification.Size = new System.Drawing.Size(434, 19);
            this.m_chkScanNotification.TabIndex = 3;
            // 
            // m_grpEvent
            // 
            this.m_grpEvent.Controls.Add(this.m_spnEventMax);
            this.m_grpEvent.Controls.Add(this.m_lblEventNotify2);
            this.m_grpEvent.Controls.Add(this.m_chkEventNotification);
            this.m_grpEvent.Controls.Add(this.m_lblEventNotify1);
            this.m_grpEvent.Location = new System.Drawing.Point(12, 294);
            this.m_grpEvent.Margin = new System.Windows.Forms.Padding(5);
            this.m_grpEvent.Name = "m_grpEvent";
            this.m_grpEvent.Size = new System.Drawing.Size(450, 75);
            this.m_grpEvent.TabIndex = 31;
            this.m_grpEvent.Text = "Event Notifications";
            // 
            // m_spnEventMax
            // 
            this.m_spnEventMax.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spnEventMax.Location = new System.Drawing.Point(204, 48);
            this.m_spnEventMax.Name = "m_spnEventMax";
            this.m_spnEventMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spnEventMax.Properties.IsFloatValue = false;
            this.m_spnEventMax.Properties.Mask.EditMask = "N00";
            this.m_spnEventMax.Properties.MaxValue = 5;
            this.m_spnEventMax.Properties.MinValue = 1;
            this.m_spnEventMax.Size = new System.Drawing.Size(50, 20);
            this.m_spnEventMax.TabIndex = 32;
            // 
            // m_lblEventNotify2
            // 
            this.m_lblEventNotify2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblEventNotify2.Location = new System.Drawing.Point(260, 51);
            this.m_lblEventNotify2.Name = "m_lblEventNotify2";
            this.m_lblEventNotify2.Size = new System.Drawing.Size(33, 13);
            this.m_lblEventNotify2.TabIndex = 34;
            this.m_lblEventNotify2.Text = "events";
            // 
            // m_chkEventNotification
            // 
            this.m_chkEventNotification.Location = new System.Drawing.Point(5, 24);
            this.m_chkEventNotification.Name = "m_chkEventNotification";
            this.m_chkEventNotification.Properties.Caption = "Display a Desktop Notification for an event";
            this.m_chkEventNotification.Size = new System.Drawing.Size(438, 19);
            this.m_chkEventNotification.TabIndex = 3;
            // 
            // m_lblEventNotify1
            // 
            this.m_lblEventNotify1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblEventNotify1.Location = new System.Drawing.Point(7, 51);
            this.m_lblEventNotify1.Name = "m_lblEventNotify1";
            this.m_lblEventNotify1.Size = new System.Drawing.Size(162, 13);
            this.m_lblEventNotify1.TabIndex = 33;
            this.m_lblEventNotify1.Text = "Group notifications for more than ";
            // 
            // m_grpTask
            // 
            this.m_grpTask.Controls.Add(this.m_spnTaskMax);
            this.m_grpTask.Controls.Add(this.m_lblTaskNotify2);
            this.m_grpTask.Controls.Add(this.m_chkTaskNotification);
            this.m_grpTask.Controls.Add(this.m_lblTaskNotify1);
            this.m_grpTask.Location = new System.Drawing.Point(12, 209);
            this.m_grpTask.Margin = new System.Windows.Forms.Padding(5);
            this.m_grpTask.Name = "m_grpTask";
            this.m_grpTask.Size = new System.Drawing.Size(450, 75);
            this.m_grpTask.TabIndex = 32;
            this.m_grpTask.Text = "Task Notifications";
            // 
            // m_spnTaskMax
            // 
            this.m_spnTaskMax.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spnTaskMax.Location = new System.Drawing.Point(208, 48);
            this.m_spnTaskMax.Name = "m_spnTaskMax";
            this.m_spnTaskMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spnTaskMax.Properties.IsFloatValue = false;
            this.m_spnTaskMax.Properties.Mask.EditMask = "N00";
            this.m_spnTaskMax.Properties.MaxValue = 5;
            this.m_spnTaskMax.Properties.MinValue = 1;
            this.m_spnTaskMax.Size = new System.Drawing.Size(50, 20);
            this.m_spnTaskMax.TabIndex = 32;
            // 
            // m_lblTaskNotify2
            // 
            this.m_lblTaskNotify2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblTaskNotify2.Location = new System.Drawing.Point(264, 51);
            this.m_lblTaskNotify2.Name = "m_lblTaskNotify2";
            this.m_lblTaskNotify2.Size = new System.Drawing.Size(25, 13);
            this.m_lblTaskNotify2.TabIndex = 34;
            this.m_lblTaskNotify2.Text = "tasks";
            // 
            // m_chkTaskNotification
            // 
            this.m_chkTaskNotification.Location = new System.Drawing.Point(9, 24);
            this.m_chkTaskNotification.Name = "m_chkTaskNotification";
            this.m_chkTaskNotification.Properties.Caption = "Display a Desktop Notification when new task is assigned";
            this.m_chkTaskNotification.Size = new System.Drawing.Size(434, 19);
            this.m_chkTaskNotification.TabIndex = 3;
            // 
            // m_lblTaskNotify1
            // 
            this.m_lblTaskNotify1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblTaskNotify1.Location = new System.Drawing.Point(11, 51);
            this.m_lblTaskNotify1.Name = "m_lblTaskNotify1";
            this.m_lblTaskNotify1.Size = new System.Drawing.Size(162, 13);
            this.m_lblTaskNotify1.TabIndex = 33;
            this.m_lblTaskNotify1.Text = "Group notifications for more than ";
            // 
            // m_grpOpportunity
            // 
            this.m_grpOpportunity.Controls.Add(this.m_spnOppMax);
            this.m_grpOpportunity.Controls.Add(this.m_lblOppNotify2);
            this.m_grpOpportunity.Controls.Add(this.m_chkOppNotification);
            this.m_grpOpportunity.Controls.Add(this.m_lblOppNotify1);
            this.m_grpOpportunity.Location = new System.Drawing.Point(12, 379);
            this.m_grpOpportunity.Margin = new System.Windows.Forms.Padding(5);
            this.m_grpOpportunity.Name = "m_grpOpportunity";
            this.m_grpOpportunity.Size = new System.Drawing.Size(450, 75);
            this.m_grpOpportunity.TabIndex = 33;
            this.m_grpOpportunity.Text = "Opportunity Notifications";
            // 
            // m_spnOppMax
            // 
            this.m_spnOppMax.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_spnOppMax.Location = new System.Drawing.Point(204, 48);
            this.m_spnOppMax.Name = "m_spnOppMax";
            this.m_spnOppMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_spnOppMax.Properties.IsFloatValue = false;
            this.m_spnOppMax.Properties.Mask.EditMask = "N00";
            this.m_spnOppMax.Properties.MaxValue = 5;
            this.m_spnOppMax.Properties.MinValue = 1;
            this.m_spnOppMax.Size = new System.Drawing.Size(50, 20);
            this.m_spnOppMax.TabIndex = 32;
            // 
            // m_lblOppNotify2
            // 
            this.m_lblOppNotify2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblOppNotify2.Location = new System.Drawing.Point(260, 51);
            this.m_lblOppNotify2.Name = "m_lblOppNotify2";
            this.m_lblOppNotify2.Size = new System.Drawing.Size(63, 13);
            this.m_lblOppNotify2.TabIndex = 34;
            this.m_lblOppNotify2.Text = "opportunities";
            // 
            // m_chkOppNotification
            // 
            this.m_chkOppNotification.Location = new System.Drawing.Point(5, 24);
            this.m_chkOppNotification.Name = "m_chkOppNotification";
            this.m_chkOppNotification.Properties.Caption = "Display a Desktop Notification when an opportunity is assigned";
            this.m_chkOppNotification.Size = new System.Drawing.Size(438, 19);
            this.m_chkOppNotification.TabIndex = 3;
            // 
            // m_lblOppNotify1
            // 
            this.m_lblOppNotify1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.m_lblOppNotify1.Location = new System.Drawing.Point(7, 51);
            this.m_lblOppNotify1.Name = "m_lblOppNotify1";
            this.m_lblOppNotify1.Size = new System.Drawing.Size(162, 13);
            this.m_lblOppNotify1.TabIndex = 33;
            this.m_lblOppNotify1.Text = "Group notifications for more than ";
            // 
            // ctrlNotifications
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_grpOpportunity);
            this.Controls.Add(this.m_grpTask);
            this.Controls.Add(this.m_grpEvent);
            this.Controls.Add(this.m_grpScan);
            this.Controls.Add(this.m_grpEmail);
            this.Controls.Add(this.m_lblInfo);
            this.Name = "ctrlNotifications";
            this.Size = new System.Drawing.Size(490, 468);
            ((System.ComponentModel.ISupportInitialize)(this.m_grpEmail)).EndInit();
            this.m_grpEmail.ResumeLayout(false);
            this.m_grpEmail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spnEmailMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkEmailNotification.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpScan)).EndInit();
            this.m_grpScan.ResumeLayout(false);
            this.m_grpScan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spnScanMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkScanNotification.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpEvent)).EndInit();
            this.m_grpEvent.ResumeLayout(false);
            this.m_grpEvent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spnEventMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkEventNotification.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpTask)).EndInit();
            this.m_grpTask.ResumeLayout(false);
            this.m_grpTask.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spnTaskMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkTaskNotification.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpOpportunity)).EndInit();
            this.m_grpOpportunity.ResumeLayout(false);
            this.m_grpOpportunity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_spnOppMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkOppNotification.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl m_grpEmail;
        private DevExpress.XtraEditors.LabelControl m_lblInfo;
        private DevExpress.XtraEditors.LabelControl m_lblEmailNotify1;
        private DevExpress.XtraEditors.CheckEdit m_chkEmailNotification;
        private DevExpress.XtraEditors.LabelControl m_lblEmailNotify2;
        private DevExpress.XtraEditors.SpinEdit m_spnEmailMax;
        private DevExpress.XtraEditors.GroupControl m_grpScan;
        private DevExpress.XtraEditors.SpinEdit m_spnScanMax;
        private DevExpress.XtraEditors.LabelControl m_lblScanNotify2;
        private DevExpress.XtraEditors.LabelControl m_lblScanNotify1;
        private DevExpress.XtraEditors.CheckEdit m_chkScanNotification;
        private DevExpress.XtraEditors.GroupControl m_grpEvent;
        private DevExpress.XtraEditors.CheckEdit m_chkEventNotification;
        private DevExpress.XtraEditors.SpinEdit m_spnEventMax;
        private DevExpress.XtraEditors.LabelControl m_lblEventNotify2;
        private DevExpress.XtraEditors.LabelControl m_lblEventNotify1;
        private DevExpress.XtraEditors.GroupControl m_grpTask;
        private DevExpress.XtraEditors.SpinEdit m_spnTaskMax;
        private DevExpress.XtraEditors.LabelControl m_lblTaskNotify2;
        private DevExpress.XtraEditors.CheckEdit m_chkTaskNotification;
        private DevExpress.XtraEditors.LabelControl m_lblTaskNotify1;
        private DevExpress.XtraEditors.GroupControl m_grpOpportunity;
        private DevExpress.XtraEditors.SpinEdit m_spnOppMax;
        private DevExpress.XtraEditors.LabelControl m_lblOppNotify2;
        private DevExpress.XtraEditors.CheckEdit m_chkOppNotification;
        private DevExpress.XtraEditors.LabelControl m_lblOppNotify1;
    }
}
