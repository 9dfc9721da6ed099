/*
 * Shows invoice products as an editable grid, reusing the ordered-list page for the InvoiceProduct
 * type. Loading wraps every product from the server's InvoiceProductDB in a new UpdateBag. Saving
 * sends the control's bag back through Update, and the returned bag is passed on to the base.
 * Localization lets the base set its texts first, then fills the description label and the two
 * column captions this class adds. The designer code hides the inherited default and icon columns
 * and adds name and description columns at visible indexes 1 and 2.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Main.Preference
{
	/// <summary>
	/// Summary description for CtrlInvoiceProduct.
	/// </summary>
	public class CtrlInvoiceProduct : CtrlInvoiceProductBase
	{

		#region Variables

		private IContainer components = null;
		private DevExpress.XtraGrid.Columns.GridColumn m_colProductName;
		private DevExpress.XtraGrid.Columns.GridColumn m_colDescription;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public CtrlInvoiceProduct()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			InitAppearance();
		}

		#region Layout

		/// <summary>
		/// Init appearance
		/// </summary>
		private void InitAppearance()
		{
			SuspendLayout();
			// Localized text is applied inside the suspended layout, so the caption changes
			// trigger only one relayout afterwards.
			ChangeUILanguage();
			ResumeLayout();
			PerformLayout();
		}

		#endregion Layout

		#endregion

		#region BaseConfigControl

		public override Client.Framework.Preference.Types.PreferenceType PreferenceType
		{
			get
			{
				return Client.Framework.Preference.Types.PreferenceType.InvoiceProduct;
			}
		}

		protected override UpdateBag<ServerCluster.Module.InvoiceProduct> LoadAll()
		{
			// The full server list becomes the starting bag for the inherited list editing.
			return new UpdateBag<ServerCluster.Module.InvoiceProduct>(ServerProvider.Server.InvoiceProductDB.LoadAll());
		}

		protected override UpdateBag<ServerCluster.Module.InvoiceProduct> Save(UpdateBag<ServerCluster.Module.InvoiceProduct> items)
		{
			return ServerProvider.Server.InvoiceProductDB.Update(m_items);
		}

		#endregion

		#region Localization

		protected override void OnLanguageChanged()
		{
			// Calling the base first lets the inherited texts be set, and the assignments below
			// then replace the description and column captions.
			base.OnLanguageChanged();
			#region Description

			// The localized invoice label fills the placeholder in the description format string.
			m_lblDescription.Text = string.Format(LanguageService.GetString("MSG_CONFIG_DESCRIPTION_INVOICE_PRODUCT"), LanguageService.GetString("LBL_INVOICE"));

			#endregion

			#region Grid

			m_colProductName.Caption = LanguageService.GetString("CMN_NAME");
			m_colDescription.Caption = LanguageService.GetString("CMN_DESCRIPTION");
			
			#endregion

		}

		#endregion Localization

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				components?.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Dispose

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_colProductName = new GridColumn();
			this.m_colDescription = new GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.m_repIsDefault)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_repIcon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_grdMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_grvMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_repName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
			this.SuspendLayout();
			// 
			// m_colIsDefault
			// 
			this.m_colIsDefault.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.m_colIsDefault.OptionsColumn.FixedWidth = true;
			this.m_colIsDefault.Visible = false;
			this.m_colIsDefault.VisibleIndex = -1;
			// 
			// m_colIcon
			// 
			this.m_colIcon.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.m_colIcon.OptionsColumn.FixedWidth = true;
			this.m_colIcon.Visible = false;
			this.m_colIcon.VisibleIndex = -1;
			// 
			// m_grdMain
			// 
			this.m_grdMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.m_repName,
			this.m_repIsDefault,
			this.m_repIcon});
			this.m_grvMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.m_colProductName,
			this.m_colDescription});
			// 
			// m_grvMain
			// 
			this.m_grvMain.OptionsCustomization.AllowColumnMoving = false;
			this.m_grvMain.OptionsCustomization.AllowFilter = false;
			this.m_grvMain.OptionsCustomization.AllowGroup = false;
			this.m_grvMain.OptionsCustomization.AllowQuickHideColumns = false;
			this.m_grvMain.OptionsDetail.AllowZoomDetail = false;
			this.m_grvMain.OptionsDetail.EnableMasterViewMode = false;
			this.m_grvMain.OptionsDetail.ShowDetailTabs = false;
			this.m_grvMain.OptionsDetail.SmartDetailExpand = false;
			this.m_grvMain.OptionsFilter.AllowColumnMRUFilterList = false;
			this.m_grvMain.OptionsFilter.AllowFilterEditor = false;
			this.m_grvMain.OptionsFilter.AllowFilterIncrementalSearch = false;
			this.m_grvMain.OptionsFilter.AllowMRUFilterList = false;
			this.m_grvMain.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
			this.m_grvMain.OptionsFind.AllowFindPanel = false;
			this.m_grvMain.OptionsMenu.EnableColumnMenu = false;
			this.m_grvMain.OptionsMenu.EnableFooterMenu = false;
			this.m_grvMain.OptionsMenu.EnableGroupPanelMenu = false;
			this.m_grvMain.OptionsSelection.MultiSelect = true;
			this.m_grvMain.OptionsView.ShowDetailButtons = false;
			this.m_grvMain.OptionsView.ShowGroupExpandCollapseButtons = false;
			this.m_grvMain.OptionsView.ShowGroupPanel = false;
			// 
			// m_colName
			// 
			this.m_colName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.m_colName.Width = 150;
			// 
			// m_lblTitle
			// 
			this.m_lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			// 
			// m_pnlTitleLine
			// 
			this.m_pnlTitleLine.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.m_pnlTitleLine.Appearance.Options.UseBackColor = true;
			// 
			// m_colProductName
			// 
			this.m_colProductName.Caption = "Name";
			this.m_colProductName.FieldName = "Name";
			this.m_colProductName.Name = "m_colName";
			this.m_colProductName.Visible = true;
			this.m_colProductName.VisibleIndex = 1;
			this.m_colProductName.Width = 200;
			// 
			// m_colDescription
			// 
			this.m_colDescription.Caption = "Description";
			this.m_colDescription.FieldName = "Description";
			this.m_colDescription.Name = "m_colDescription";
			this.m_colDescription.Visible = true;
			this.m_colDescription.VisibleIndex = 2;
			this.m_colDescription.Width = 132;
			// 
			// CtrlInvoiceProduct
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "CtrlInvoiceProduct";
			((System.ComponentModel.ISupportInitialize)(this.m_repIsDefault)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_repIcon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_grdMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_grvMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_repName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
