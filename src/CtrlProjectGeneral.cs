/*
 * A preferences panel that lets the user choose or clear a default project category and stores it
 * in the project configuration. LoadControls reloads the config and looks up the stored category
 * id through CategoryDB. If that category no longer exists, it resets the id to empty and saves at
 * once. The select button opens the category module as a modal dialog, takes the first picked
 * entity, rejects the root category and keeps the id only in the categoryID field. The clear
 * button empties that field, and SaveChanges later copies it into ProjectConfig and saves.
 */
using DevExpress.XtraEditors;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Reflection;
using PELDEBEX.Client.Access.Cache.Shared;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Business;
using PELDEBEX.Client.Framework.Default.EventArgs;
using PELDEBEX.Client.Framework.Main.BusinessPanel.EventArgs;
using PELDEBEX.Client.Global;
using PELDEBEX.Client.Language;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Main.Preference
{
    public class CtrlProjectGeneral : BasePreference
    {
        /// <summary>
        /// The pending choice; Guid.Empty means no default, shown with the upper-cased
        /// all-categories text. It reaches ProjectConfig only through SaveChanges, apart from the
        /// reset of a missing stored category in LoadControls.
        /// </summary>
        private Guid categoryID;

        private static readonly ILogger LOG =
            AppLogger.CreateLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        private DevExpress.XtraEditors.GroupControl groupControl_ContactSetting;
        private DevExpress.XtraEditors.SimpleButton m_btnClear;
        private DevExpress.XtraEditors.LabelControl lblCategory;
        private DevExpress.XtraEditors.SimpleButton m_btnSelectCategory;
        private DevExpress.XtraEditors.LabelControl lblDefaultCategory;
        private DevExpress.XtraEditors.TextEdit txt_layout;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCategory;
        private System.ComponentModel.IContainer components;

        public CtrlProjectGeneral()
        {
            InitializeComponent();
            InitializeLanguage();
            InitializeEvents();
        }

        private void InitializeEvents()
        {
            LanguageService.LanguageChanged += LanguageChanged;
            m_btnSelectCategory.Click += m_btlnSelectCategory_Click;
            m_btnClear.Click += btnClear_Click;
        }

        private void InitializeLanguage()
        {
            UpdateDisplayForLanguageChanged();
        }

        protected override void LoadControls()
        {
            ProjectConfig.InstanceOf().LoadConfig();

            categoryID = ProjectConfig.InstanceOf().DefaultCategoryId;
            // An empty stored id skips the lookup, so the label keeps the all-categories text set
            // by UpdateDisplayForLanguageChanged in the constructor.
            if (categoryID != Guid.Empty)
            {
                CategoryItem category = CategoryDB.CategoryFromCategoryId(categoryID);
                // A null result means the stored id points to a missing category. The config is
                // cleared and saved right away so later loads start from an empty default.
                if (category == null)
                {
                    ProjectConfig.InstanceOf().DefaultCategoryId = Guid.Empty;
                    categoryID = Guid.Empty;
                    lblCategory.Text =
                        LanguageService.GetString(LanguageConstant_Category.STRING_ALL_CATEGORY)?.ToUpper(
                            System.Threading.Thread.CurrentThread.CurrentUICulture);
                    ProjectConfig.InstanceOf().SaveConfig();
                }
                else
                {
                    lblCategory.Text = category.FullPathWithoutAllCategories;
                }
            }

            // When the Category feature is not enabled, the whole group is hidden, but categoryID
            // is still loaded and is still saved by SaveChanges.
            groupControl_ContactSetting.Visible = Global.Global.IsEnabled(PELDEBEX.ServerCluster.License.ClientFeatureType.Category);
        }

        private void m_btlnSelectCategory_Click(object sender, EventArgs e)
        {
            IModule selectCategory =
                ModuleInfoCollection.InstanceOf()[MetaDataNameConst.ModuleCategoryName]
                    .CreateModule(new LoadOptionsArgs(true), false);
            // The cast requires the created module to be a Form; an incompatible module type would
            // throw here.
            Common.CenterFormStartPosition((System.Windows.Forms.Form)selectCategory, Global.Global.FrmMain);

            var SelectResult = selectCategory.ShowUI(true, null, false);
            // Any result other than OK, such as a cancel, disposes the dialog and leaves
            // categoryID and the label unchanged.
            if (SelectResult !=  System.Windows.Forms.DialogResult.OK)
            {
                selectCategory.Dispose();
                return;
            }

            // The picked items are read through the action before the module is disposed on the
            // next line.
            var actionResult =
            (ParameterEventArgs<IList<IEntityItem>>)Framework.Actions.PerformAction(selectCategory,
                   MetaDataNameConst.ActionBusinessPanelPickFirst, this, null);
            selectCategory.Dispose();
            // An empty pick list keeps the previous choice.
            if (actionResult.Value.Count <= 0) return;
            IEntityItem category = actionResult.Value[0];

            Guid rootId = CategoryDB.GetRootCategoryId();
            // The root category cannot be the default, so a warning is shown and the choice, label
            // and layout are not updated.
            if (category.Id == rootId)
            {
                string strMessage = LanguageService.GetString(LanguageConstant_Category.STRING_SIMULTANEOUS_CATEGORY);
                string strTitle = LanguageService.GetString(LanguageConstant_Category.STRING_WARNING_IN_APPLY_FILTER);
                PELDEBEXMessageBox.Show(strMessage, strTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            categoryID = category.Id;
            // The label uses the full category path from CategoryDB rather than data from the
            // picked entity.
            CategoryItem categoryItem = CategoryDB.CategoryFromCategoryId(categoryID);
            lblCategory.Text = categoryItem.FullPathWithoutAllCategories;

            changeLayout();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            categoryID = Guid.Empty;
            lblCategory.Text =
                LanguageService.GetString(LanguageConstant_Category.STRING_ALL_CATEGORY)?.ToUpper(
                    System.Threading.Thread.CurrentThread.CurrentUICulture);
            changeLayout();
        }

        private void changeLayout()
        {
            // Setting the text to an empty string and then to a space makes the hidden editor's
            // text change on every call, even when it already held a space.
            txt_layout.Text = "";
            txt_layout.Text = " ";
        }

        private void LanguageChanged(object sender, string newLanguageId)
        {
            // LanguageChanged may be raised off the UI thread, so the update is posted to the
            // control's thread before any control is touched.
            if (InvokeRequired)
            {
                BeginInvoke(new System.Action(UpdateDisplayForLanguageChanged));
                return;
            }

            UpdateDisplayForLanguageChanged();
        }

        /// <summary>
        /// Runs once from the constructor, before LoadControls, and again on each language change,
        /// resetting lblCategory to the all-categories text each time.
        /// </summary>
        private void UpdateDisplayForLanguageChanged()
        {
            groupControl_ContactSetting.Text = LanguageService.GetString(LanguageConstant_Category.STRING_DEFAULT_CATEGORY);
            lblCategory.Text =
                LanguageService.GetString(LanguageConstant_Category.STRING_ALL_CATEGORY)?.ToUpper(
                    System.Threading.Thread.CurrentThread.CurrentUICulture);
            m_btnSelectCategory.Text = EntityName.Category;
            m_btnClear.Text = LanguageService.GetString(LanguageConstant_Category.STRING_CLEAR);
            lblDefaultCategory.Text = LanguageService.GetString(LanguageKey.s_Project_Category) + " " + EntityName.Category + ":";
        }

        /// <summary>
        /// Failures are logged and reported as false instead of being thrown to the caller.
        /// </summary>
        protected override bool SaveChanges()
        {
            try
            {
                ProjectConfig.InstanceOf().DefaultCategoryId = categoryID;
                ProjectConfig.InstanceOf().SaveConfig();
                return true;
            }
            catch (Exception exp)
            {
                LOG.LogError(exp, "Unable to save setting configuration file", Array.Empty<object>());
                return false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // LanguageService.LanguageChanged is static, so it must be unsubscribed here.
                // Otherwise it would keep a reference to this control and keep calling it after
                // disposal.
                LanguageService.LanguageChanged -= LanguageChanged;
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code; txt_layout is created hidden at the bottom-right, and
        /// groupControl_ContactSetting holds the category table and both buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl_ContactSetting = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanelCategory = new System.Windows.Forms.TableLayoutPanel();
            this.lblDefaultCategory = new DevExpress.XtraEditors.LabelControl();
            this.lblCategory = new DevExpress.XtraEditors.LabelControl();
            this.m_btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.m_btnSelectCategory = new DevExpress.XtraEditors.SimpleButton();
            this.txt_layout = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_ContactSetting)).BeginInit();
            this.groupControl_ContactSetting.SuspendLayout();
            this.tableLayoutPanelCategory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_layout.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblTitle.Appearance.Options.UseFont = true;
            // 
            // m_pnlTitleLine
            // 
            this.m_pnlTitleLine.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_pnlTitleLine.Appearance.Options.UseBackColor = true;
            this.m_pnlTitleLine.Size = new System.Drawing.Size(502, 1);
            // 
            // groupControl_ContactSetting
            // 
            this.groupControl_ContactSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl_ContactSetting.Controls.Add(this.tableLayoutPanelCategory);
            this.groupControl_ContactSetting.Controls.Add(this.m_btnClear);
            this.groupControl_ContactSetting.Controls.Add(this.m_btnSelectCategory);
            this.groupControl_ContactSetting.Location = new System.Drawing.Point(16, 36);
            this.groupControl_ContactSetting.Name = "groupControl_ContactSetting";
            this.groupControl_ContactSetting.Size = new System.Drawing.Size(502, 149);
            this.groupControl_ContactSetting.TabIndex = 15;
            this.groupControl_ContactSetting.Text = "Default Category";
            // 
            // tableLayoutPanelCategory
            // 
            this.tableLayoutPanelCategory.ColumnCount = 2;
            this.tableLayoutPanelCategory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelCategory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelCategory.Controls.Add(this.lblDefaultCategory, 0, 0);
            this.tableLayoutPanelCategory.Controls.Add(this.lblCategory, 1, 0);
            this.tableLayoutPanelCategory.Location = new System.Drawing.Point(21, 62);
            this.tableLayoutPanelCategory.Name = "tableLayoutPanelCategory";
            this.tableLayoutPanelCategory.RowCount = 1;
            this.tableLayoutPanelCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCategory.Size = new System.Drawing.Size(200, 31);
            this.tableLayoutPanelCategory.TabIndex = 26;
            // 
            // lblDefaultCategory
            // 
            this.lblDefaultCategory.Location = new System.Drawing.Point(3, 3);
            this.lblDefaultCategory.Name = "lblDefaultCategory";
            this.lblDefaultCategory.Size = new System.Drawing.Size(87, 13);
            this.lblDefaultCategory.TabIndex = 17;
            this.lblDefaultCategory.Text = "Default category:";
            // 
            // lblCategory
            // 
            this.lblCategory.Location = new System.Drawing.Point(96, 3);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(28, 13);
            this.lblCategory.TabIndex = 24;
            this.lblCategory.Text = "Test";
            // 
            // m_btnClear
            // 
            this.m_btnClear.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_btnClear.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.m_btnClear.Location = new System.Drawing.Point(118, 34);
            this.m_btnClear.Name = "m_btnClear";
            this.m_btnClear.Size = new System.Drawing.Size(90, 20);
            this.m_btnClear.TabIndex = 25;
            this.m_btnClear.Text = "Clear";
            // 
            // m_btnSelectCategory
            // 
            this.m_btnSelectCategory.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_btnSelectCategory.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.m_btnSelectCategory.Location = new System.Drawing.Point(22, 34);
            this.m_btnSelectCategory.Name = "m_btnSelectCategory";
            this.m_btnSelectCategory.Size = new System.Drawing.Size(90, 20);
            this.m_btnSelectCategory.TabIndex = 23;
            this.m_btnSelectCategory.Text = "Category";
            // 
            // txt_layout
            // 
            this.txt_layout.Location = new System.Drawing.Point(521, 553);
            this.txt_layout.Name = "txt_layout";
            this.txt_layout.Size = new System.Drawing.Size(13, 20);
            this.txt_layout.TabIndex = 26;
            this.txt_layout.Visible = false;
            // 
            // CtrlProjectGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txt_layout);
            this.Controls.Add(this.groupControl_ContactSetting);
            this.Name = "CtrlProjectGeneral";
            this.Size = new System.Drawing.Size(534, 573);
            this.Controls.SetChildIndex(this.m_lblTitle, 0);
            this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
            this.Controls.SetChildIndex(this.m_picTitle, 0);
            this.Controls.SetChildIndex(this.groupControl_ContactSetting, 0);
            this.Controls.SetChildIndex(this.txt_layout, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_ContactSetting)).EndInit();
            this.groupControl_ContactSetting.ResumeLayout(false);
            this.tableLayoutPanelCategory.ResumeLayout(false);
            this.tableLayoutPanelCategory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_layout.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
