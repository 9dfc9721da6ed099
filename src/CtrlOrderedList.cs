/*
 * Extends the generic list control with user-controlled ordering. A grid column bound to
 * OrderIndex sorts the rows in ascending order, so the order shown always follows each entity's
 * OrderIndex. The Up and Down buttons swap OrderIndex between the focused row and its neighbour,
 * pass both entities to m_items, and refresh the grid so that the sort puts the rows in their new
 * places. Focus changes turn the buttons on or off. New entities get the next index after the last
 * row, and the first entity added becomes the default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Client.Language;

namespace PELDEBEX.Client.Main.Preference
{
    /// <summary>
    /// This class implements the default behavior of an ordered CtrlList. The class can
    /// be used to construct new controls.
    /// </summary>
    public class CtrlOrderedList<T> : CtrlList<T>
       where T : IObjectBase, IOrderIndex, IName, new()
    {
        /// <summary>
        /// The required designer variable.
        /// </summary>
        private IContainer components;

        #region Members

        /// <summary>
        /// This button moves down an entity in the grid.
        /// </summary>
        protected SimpleButton m_cmdMoveDown;

        /// <summary>
        /// This button moves up an entity in the grid.
        /// </summary>
        protected SimpleButton m_cmdMoveUp;

        /// <summary>
        /// This column id used to set the default items.
        /// </summary>
        protected GridColumn m_colIsDefault;

        /// <summary>
        /// This is the repository item for the default item check.
        /// </summary>
        protected DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit m_repIsDefault;

        /// <summary>
        /// This is the repository item for the icon.
        /// </summary>
        protected DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox m_repIcon;

        /// <summary>
        /// This is the column.
        /// </summary>
        protected GridColumn m_colIcon;

        #endregion //Members

        #region Constructors

        /// <summary>
        /// Constructor for CtrlOrderedList.
        /// </summary>
        public CtrlOrderedList()
        {
            // InitializeComponent creates the buttons, so it must run first; subscribing before
            // that would hit null fields.
            this.InitializeComponent();
            this.InstallEventHandlers();
        }

        #endregion

        #region Events

        #region Event install methods

        /// <summary>
        /// Install event handlers.
        /// </summary>
        private void InstallEventHandlers()
        {
            // Both buttons start disabled in the designer code and only this handler turns them
            // on, so they stay off until a row gains focus.
            m_grvMain.FocusedRowChanged += new FocusedRowChangedEventHandler(m_grvMain_FocusedRowChanged);
            m_cmdMoveUp.Click+=new EventHandler(m_cmdMoveUp_Click);
            m_cmdMoveDown.Click+=new EventHandler(m_cmdMoveDown_Click);
        }

        #endregion //Event install methods

        #region Event methods

        /// <summary>
        /// The focused row in the grid has changed. The method ensures that the buttons are enabled
        /// correctly.
        /// </summary>
        private void m_grvMain_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            GridView gridView = (GridView)sender;

            // Up is allowed only below the first row and Down only above the last, matching the
            // guards in MoveItem. A negative handle, such as when no row is focused, leaves both
            // disabled.
            m_cmdMoveUp.Enabled = gridView.FocusedRowHandle > 0;
            // Example with RowCount 3: handle 0 enables only Down, handle 1 enables both, and
            // handle 2 enables only Up.
            m_cmdMoveDown.Enabled = gridView.FocusedRowHandle >= 0 && gridView.FocusedRowHandle < gridView.RowCount - 1;
        }

        /// <summary>
        /// Move up
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArg</param>
        private void m_cmdMoveUp_Click(object sender, EventArgs e)
        {
            this.MoveItem(m_grvMain, MoveDirection.Up);
        }

        /// <summary>
        /// Move down
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArg</param>
        private void m_cmdMoveDown_Click(object sender, EventArgs e)
        {
            this.MoveItem(m_grvMain, MoveDirection.Down);
        }

        /// <summary>
        /// This method performs the actual move of the currently selected row.
        /// </summary>
        /// <param name="gridView">Reference to the grid view.</param>
        /// <param name="direction">Direction to move in.</param>
        private void MoveItem(GridView gridView, MoveDirection direction)
        {
            // Offset from the focused row to the row it trades places with: -1 for Up, +1 for
            // Down.
            int operand = 0;
            int focusedRow = gridView.FocusedRowHandle;

            if (direction == MoveDirection.Up)
            {
                // The top row has no row above it, and a negative handle means no row is focused.
                if (focusedRow <= 0)
                {
                    return;
                }

                operand = -1;
            }

            if (direction == MoveDirection.Down)
            {
                // Row RowCount - 1 is the bottom row, so it has nothing below to swap with.
                if (focusedRow < 0 || m_grvMain.FocusedRowHandle == m_grvMain.RowCount - 1)
                {
                    return;
                }

                operand = 1;
            }

            // Row handles count positions in the sorted view, so focusedRow + operand is the row
            // shown directly next to the focused one.
            T entity1 = (T)gridView.GetRow(focusedRow);
            T entity2 = (T)gridView.GetRow(focusedRow + operand);

            // Switch the order index
            int temp = entity1.OrderIndex;
            // Only the two index values trade places. Example: moving up a row with OrderIndex 3
            // past a row with 2 leaves it with 2 and the other row with 3.
            entity1.OrderIndex = entity2.OrderIndex;
            entity2.OrderIndex = temp;

            // Both changed entities are written back to the item collection, so the stored data
            // keeps the new order.
            m_items.Update(entity1);
            m_items.Update(entity2);

            // RefreshData reapplies the ascending OrderIndex sort, which is what makes the swapped
            // rows change places on screen. OnChange then reports the edit.
            gridView.RefreshData();
            this.OnChange();
        }

        /// <summary>
        /// This method is called just before an entity is added to the grid. The method is overriden
        /// to make sure that the order index is set correctly.
        /// </summary>
        /// <param name="entity">Entity to operate on.</param>
        protected override T OnAdding(T entity)
        {
            // The base method runs first, and the entity it returns is the one given an index.
            entity = base.OnAdding(entity);

            // Update the order index
            int orderIndex = (m_grvMain.RowCount > 0) ? ((T)m_grvMain.GetRow(m_grvMain.RowCount - 1)).OrderIndex : -1;
            // The last row holds the highest index because rows are sorted ascending. Example: a
            // last row with 4 gives the new entity 5, and an empty grid gives -1 + 1 = 0.
            entity.OrderIndex = orderIndex + 1;

            // If entity implements IDefault, the first entity added will be set as default
            IDefault defEntity = entity as IDefault;
            if (defEntity != null)
            {
                // The entity is counted before it joins the grid, so only an entity added to an
                // empty list is set as default; every later one is set to false.
                bool isDefault = (m_grvMain.RowCount == 0);

                defEntity.IsDefault = isDefault;
            }

            return entity;
        }

        /// <summary>
        /// This method is called when the language is changed.
        /// </summary>
        protected override void OnLanguageChanged()
        {
            base.OnLanguageChanged();

            // Replaces the fixed English captions set in InitializeComponent with strings for the
            // current language.
            m_colIcon.Caption = LanguageService.GetString(IconScalabillityHelper.LANGUAGE_COLUMN_CAPTION);
            m_colIsDefault.Caption = LanguageService.GetString(GridHelper.COLUMN_CAPTION_DEFAULT);
        }

        #endregion //Event methods

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Indicates if disposing.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it has been assigned;
            // base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component designer generated code

        /// <summary>
        // Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_cmdMoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.m_cmdMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.m_colIsDefault = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_repIsDefault = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.m_colIcon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_repIcon = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            DevExpress.XtraGrid.Columns.GridColumn gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblDescription
            // 
            this.m_lblDescription.TabIndex = 7;
            // 
            // m_grdMain
            // 
            this.m_grdMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.m_repName,
            this.m_repIsDefault,
            this.m_repIcon});
            this.m_grdMain.TabIndex = 4;
            // 
            // m_grvMain
            // 
            this.m_grvMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.m_colIcon,
            this.m_colIsDefault,
            gridColumn7});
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
            this.m_grvMain.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(gridColumn7, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.m_colName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.m_colName.Width = 392;
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblTitle.TabIndex = 5;
            // 
            // m_pnlTitleLine
            // 
            this.m_pnlTitleLine.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_pnlTitleLine.Appearance.Options.UseBackColor = true;
            this.m_pnlTitleLine.TabIndex = 6;
            // 
            // gridColumn7
            // 
            gridColumn7.Caption = "Source";
            gridColumn7.FieldName = "OrderIndex";
            gridColumn7.Name = "m_colSource";
            // 
            // m_cmdMoveDown
            // 
            this.m_cmdMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdMoveDown.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.m_cmdMoveDown.Enabled = false;
            this.m_cmdMoveDown.Image = global::PELDEBEX.Client.Main.Preference.Properties.Resources.down_16x16;
            this.m_cmdMoveDown.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.m_cmdMoveDown.Location = new System.Drawing.Point(476, 54);
            this.m_cmdMoveDown.Name = "m_cmdMoveDown";
            this.m_cmdMoveDown.Size = new System.Drawing.Size(34, 20);
            this.m_cmdMoveDown.TabIndex = 3;
            // 
            // m_cmdMoveUp
            // 
            this.m_cmdMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdMoveUp.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.m_cmdMoveUp.Enabled = false;
            this.m_cmdMoveUp.Image = global::PELDEBEX.Client.Main.Preference.Properties.Resources.up2_16x16;
            this.m_cmdMoveUp.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.m_cmdMoveUp.Location = new System.Drawing.Point(436, 54);
            this.m_cmdMoveUp.Name = "m_cmdMoveUp";
            this.m_cmdMoveUp.Size = new System.Drawing.Size(34, 20);
            this.m_cmdMoveUp.TabIndex = 2;
            // 
            // m_colIsDefault
            // 
            this.m_colIsDefault.Caption = "Default";
            this.m_colIsDefault.ColumnEdit = this.m_repIsDefault;
            this.m_colIsDefault.FieldName = "IsDefault";
            this.m_colIsDefault.MinWidth = 50;
            this.m_colIsDefault.Name = "m_colIsDefault";
            this.m_colIsDefault.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.m_colIsDefault.OptionsColumn.FixedWidth = true;
            this.m_colIsDefault.Visible = true;
            this.m_colIsDefault.VisibleIndex = 2;
            this.m_colIsDefault.Width = 50;
            // 
            // m_repIsDefault
            // 
            this.m_repIsDefault.AutoHeight = false;
            this.m_repIsDefault.Name = "m_repIsDefault";
            // 
            // m_colIcon
            // 
            this.m_colIcon.Caption = "Icon";
            this.m_colIcon.ColumnEdit = this.m_repIcon;
            this.m_colIcon.FieldName = "Icon";
            this.m_colIcon.MinWidth = 40;
            this.m_colIcon.Name = "m_colIcon";
            this.m_colIcon.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.m_colIcon.OptionsColumn.FixedWidth = true;
            this.m_colIcon.Visible = true;
            this.m_colIcon.VisibleIndex = 1;
            this.m_colIcon.Width = 40;
            // 
            // m_repIcon
            // 
            this.m_repIcon.AutoHeight = false;
            this.m_repIcon.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_repIcon.Name = "m_repIcon";
            // 
            // CtrlOrderedList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_cmdMoveDown);
            this.Controls.Add(this.m_cmdMoveUp);
            this.Name = "CtrlOrderedList";
            this.Controls.SetChildIndex(this.m_pnlTitleLine, 0);
            this.Controls.SetChildIndex(this.m_lblTitle, 0);
            this.Controls.SetChildIndex(this.m_picTitle, 0);
            this.Controls.SetChildIndex(this.m_lblDescription, 0);
            this.Controls.SetChildIndex(this.m_grdMain, 0);
            this.Controls.SetChildIndex(this.m_cmdMoveUp, 0);
            this.Controls.SetChildIndex(this.m_cmdMoveDown, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_grvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlTitleLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIsDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_repIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion //Component Designer generated code
    }
}
