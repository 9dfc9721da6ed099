namespace PELDEBEX.Client.Main.Preference
{
    partial class ctrlCalendarSharing
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_tpgCalendarSharing = new DevExpress.XtraTab.XtraTabPage();
            this.m_chkAlwaysSendResponses = new DevExpress.XtraEditors.CheckEdit();
            this.m_lblCheckUsers = new System.Windows.Forms.Label();
            this.m_lstUsers = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.m_chkPrivate = new DevExpress.XtraEditors.CheckEdit();
            this.m_tclFields = new DevExpress.XtraTab.XtraTabControl();
            this.m_tpgCategories = new DevExpress.XtraTab.XtraTabPage();
            this.lblCategoryInfo = new System.Windows.Forms.Label();
            this.ctrlCalendarCategories1 = new ctrlCalendarCategories();
            this.m_txtForApply = new DevExpress.XtraEditors.TextEdit();
            this.m_tpgCalendarSharing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkAlwaysSendResponses.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_lstUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkPrivate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tclFields)).BeginInit();
            this.m_tclFields.SuspendLayout();
            this.m_tpgCategories.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_tpgCalendarSharing
            // 
            this.m_tpgCalendarSharing.Controls.Add(this.m_chkAlwaysSendResponses);
            this.m_tpgCalendarSharing.Controls.Add(this.m_lblCheckUsers);
            this.m_tpgCalendarSharing.Controls.Add(this.m_lstUsers);
            this.m_tpgCalendarSharing.Controls.Add(this.m_chkPrivate);
            this.m_tpgCalendarSharing.ImageIndex = 1;
            this.m_tpgCalendarSharing.Name = "m_tpgCalendarSharing";
            this.m_tpgCalendarSharing.Size = new System.Drawing.Size(541, 463);
            this.m_tpgCalendarSharing.Text = "Calendar Sharing";
            // 
            // m_chkAlwaysSendResponses
            // 
            this.m_chkAlwaysSendResponses.Location = new System.Drawing.Point(20, 167);
            this.m_chkAlwaysSendResponses.Margin = new System.Windows.Forms.Padding(20, 10, 20, 0);
            this.m_chkAlwaysSendResponses.Name = "m_chkAlwaysSendResponses";
            this.m_chkAlwaysSendResponses.Properties.Caption = "Always send meeting responses to me";
            this.m_chkAlwaysSendResponses.Size = new System.Drawing.Size(501, 19);
            this.m_chkAlwaysSendResponses.TabIndex = 1;
            this.m_chkAlwaysSendResponses.Visible = false;
            // 
            // m_lblCheckUsers
            // 
            this.m_lblCheckUsers.AutoSize = true;
            this.m_lblCheckUsers.Location = new System.Drawing.Point(20, 59);
            this.m_lblCheckUsers.Margin = new System.Windows.Forms.Padding(20, 20, 20, 10);
            this.m_lblCheckUsers.Name = "m_lblCheckUsers";
            this.m_lblCheckUsers.Size = new System.Drawing.Size(262, 13);
            this.m_lblCheckUsers.TabIndex = 2;
            this.m_lblCheckUsers.Text = "Check users below to share your calendar with them.";
            // 
            // m_lstUsers
            // 
            this.m_lstUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lstUsers.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_lstUsers.Location = new System.Drawing.Point(22, 82);
            this.m_lstUsers.Margin = new System.Windows.Forms.Padding(20, 0, 20, 20);
            this.m_lstUsers.MultiColumn = true;
            this.m_lstUsers.Name = "m_lstUsers";
            this.m_lstUsers.Size = new System.Drawing.Size(499, 361);
            this.m_lstUsers.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.m_lstUsers.TabIndex = 2;
            // 
            // m_chkPrivate
            // 
            this.m_chkPrivate.Location = new System.Drawing.Point(20, 20);
            this.m_chkPrivate.Margin = new System.Windows.Forms.Padding(20, 20, 20, 0);
            this.m_chkPrivate.Name = "m_chkPrivate";
            this.m_chkPrivate.Properties.Caption = "Mark my appointments as private by default";
            this.m_chkPrivate.Size = new System.Drawing.Size(501, 19);
            this.m_chkPrivate.TabIndex = 0;
            // 
            // m_tclFields
            // 
            this.m_tclFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tclFields.Location = new System.Drawing.Point(19, 19);
            this.m_tclFields.Margin = new System.Windows.Forms.Padding(19);
            this.m_tclFields.Name = "m_tclFields";
            this.m_tclFields.SelectedTabPage = this.m_tpgCalendarSharing;
            this.m_tclFields.Size = new System.Drawing.Size(547, 489);
            this.m_tclFields.TabIndex = 24;
            this.m_tclFields.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.m_tpgCalendarSharing,
            this.m_tpgCategories});
            // 
            // m_tpgCategories
            // 
            this.m_tpgCategories.Controls.Add(this.ctrlCalendarCategories1);
            this.m_tpgCategories.Controls.Add(this.lblCategoryInfo);
            this.m_tpgCategories.Name = "m_tpgCategories";
            this.m_tpgCategories.Size = new System.Drawing.Size(541, 463);
            this.m_tpgCategories.Text = "Categories";
            // 
            // lblCategoryInfo
            // 
            this.lblCategoryInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCategoryInfo.Location = new System.Drawing.Point(20, 20);
            this.lblCategoryInfo.Margin = new System.Windows.Forms.Padding(20, 20, 20, 10);
            this.lblCategoryInfo.Name = "lblCategoryInfo";
            this.lblCategoryInfo.Size = new System.Drawing.Size(501, 24);
            this.lblCategoryInfo.TabIndex = 1;
            this.lblCategoryInfo.Text = "Define and customize categories for calendar appointments here.";
            // 
            // ctrlCalendarCategories1
            // 
            this.ctrlCalendarCategories1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlCalendarCategories1.CalendarCategories = null;
            this.ctrlCalendarCategories1.Location = new System.Drawing.Point(23, 57);
            this.ctrlCalendarCategories1.Name = "ctrlCalendarCategories1";
            this.ctrlCalendarCategories1.Size = new System.Drawing.Size(498, 381);
            this.ctrlCalendarCategories1.TabIndex = 2;
            // 
            // m_txtForApply
            // 
            this.m_txtForApply.Location = new System.Drawing.Point(568, 3);
            this.m_txtForApply.Name = "m_txtForApply";
            this.m_txtForApply.Size = new System.Drawing.Size(14, 20);
            this.m_txtForApply.TabIndex = 30;
            this.m_txtForApply.Visible = false;
            // 
            // ctrlCalendarSharing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_txtForApply);
            this.Controls.Add(this.m_tclFields);
            this.Name = "ctrlCalendarSharing";
            this.Size = new System.Drawing.Size(585, 527);
            this.m_tpgCalendarSharing.ResumeLayout(false);
            this.m_tpgCalendarSharing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkAlwaysSendResponses.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_lstUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkPrivate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tclFields)).EndInit();
            this.m_tclFields.ResumeLayout(false);
            this.m_tpgCategories.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_txtForApply.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabPage m_tpgCalendarSharing;
        private DevExpress.XtraTab.XtraTabControl m_tclFields;
        private DevExpress.XtraEditors.CheckEdit m_chkPrivate;
        private System.Windows.Forms.Label m_lblCheckUsers;
        private DevExpress.XtraEditors.CheckedListBoxControl m_lstUsers;
        private DevExpress.XtraEditors.CheckEdit m_chkAlwaysSendResponses;
        private DevExpress.XtraTab.XtraTabPage m_tpgCategories;
        private System.Windows.Forms.Label lblCategoryInfo;
        private ctrlCalendarCategories ctrlCalendarCategories1;
        private DevExpress.XtraEditors.TextEdit m_txtForApply;
    }
}
