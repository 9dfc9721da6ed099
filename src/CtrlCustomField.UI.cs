/*
 * Edits custom field definitions in the grid through event handlers. List-valued cells (data
 * values and meta types) are shown as delimited strings in unbound columns and parsed back into
 * the entity when edited. Whether a cell is grayed and locked depends on whether its row is new
 * and on the row's data type. The data type column shows a localized group name, and captions and
 * combo items are reloaded when the language changes. The handlers share the metaTypes lookup list
 * and the IsNew test from CtrlCustomField.cs, and are attached there in InitOtherEvent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using PELDEBEX.Client.Language;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Text;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Main.Preference
{
    partial class CtrlCustomField<TMetaEntity>
    {
        #region Events

        #region GridView Event

        /// <summary>
        /// The grid raises this to read (IsGetData) or write back an unbound cell; rows that are
        /// not IEntityMeta are ignored.
        /// </summary>
        private void GrvMainOnCustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            IEntityMeta entityMeta = e.Row as IEntityMeta;
            if (entityMeta == null)
            {
                return;
            }
            if (e.Column == m_colDataValues)
            {
                if (e.IsGetData)
                {
                    // Each value is followed by ';', so ["a","b"] is shown as "a;b;".
                    e.Value = this.FormatListToString(entityMeta.DataValues, ';');
                }
                else
                {
                    // Parsing drops blank pieces, so the trailing separator written above does not
                    // add an empty value: "a;b;" becomes ["a","b"].
                    entityMeta.DataValues = this.ParseStringToList(e.Value as string, ';');
                }
            }
            else if (e.Column == m_colMetaType)
            {
                if (e.IsGetData)
                {
                    // Joins the meta types with commas, with no trailing comma, using each
                    // MetaType's string form, e.g. two types give "A,B".
                    StringBuilder builder = new StringBuilder();
                    foreach (MetaType metaType in entityMeta.MetaTypes ?? new List<MetaType>())
                    {
                        if (builder.Length != 0)
                        {
                            builder.Append(@",");
                        }
                        builder.Append(metaType);
                    }
                    e.Value = builder.ToString();
                }
                else
                {
                    // The list is replaced rather than merged, so the parsed text becomes the
                    // row's whole set of types.
                    entityMeta.MetaTypes = new List<MetaType>();
                    // A null cell value is treated as an empty string here instead of an exception
                    // because it is replaced before Split.
                    string[] metaTypeStrings = ((e.Value as string) ?? string.Empty).Split(',');
                    for (int i = 0; i < metaTypeStrings.Length; i++)
                    {
                        string s = metaTypeStrings[i];
                        if (!string.IsNullOrWhiteSpace(s))
                        {
                            // Each piece is trimmed and matched by Name against the list loaded in
                            // bindMetaType; First throws InvalidOperationException when no name
                            // matches.
                            entityMeta.MetaTypes.Add(this.metaTypes.First(m => m.Name == s.Trim()));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Opens the value-list dialog for the focused Data Values cell, seeded with the editor's
        /// current text split on ';'.
        /// </summary>
        private void RepItemBtnDataValuesOnClick(object sender, EventArgs e)
        {
            using (FrmComboValue frm = new FrmComboValue(this.ParseStringToList(m_grvMain.EditingValue as string, ';')))
            {
                // Only Cancel leaves the cell as it was; any other dialog result writes the list
                // back.
                if (frm.ShowDialog(this) == DialogResult.Cancel)
                {
                    return;
                }

                IList<string> valueList = frm.GetDataValues();

                string engString = this.FormatListToString(valueList, ';');

                // Writing to the unbound column makes the grid call
                // GrvMainOnCustomUnboundColumnData with set data, which stores the parsed list on
                // the entity.
                m_grvMain.SetFocusedRowCellValue(m_colDataValues, engString);
            }
        }
        /// <summary>
        /// Grays exactly the cells whose editors GrvMainOnShowingEditor cancels, so the two
        /// handlers must be changed together.
        /// </summary>
        private void GrvMainOnRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            int rowHandle = e.RowHandle;
            // Negative handles, such as group or new-item rows, have no entity to check.
            if (rowHandle < 0)
            {
                return;
            }
            TMetaEntity metaEntity = (TMetaEntity)m_grvMain.GetRow(rowHandle);

            // Rows already saved keep their data type, length and multi-select; only Combo rows
            // keep an editable value list.
            if (!this.IsNew(metaEntity))
            {
                if (e.Column == m_colDataType || e.Column == m_colLength || e.Column == m_colMultiSelect)
                {
                    e.Appearance.BackColor = Color.LightGray;
                }

                if (e.Column == m_colDataValues)
                {
                    if (metaEntity.DataType != DataType.Combo)
                    {
                        e.Appearance.BackColor = Color.LightGray;
                    }
                }
            }
            else
            {
                // For a new row, length applies only to Text and Combo; value list and
                // multi-select apply only to Combo. For example, a new Int row has all three
                // grayed.
                if (e.Column == m_colLength)
                {
                    if (metaEntity.DataType != DataType.Text &&
                        metaEntity.DataType != DataType.Combo)
                    {
                        e.Appearance.BackColor = Color.LightGray;
                    }
                }

                if (e.Column == m_colDataValues || e.Column == m_colMultiSelect)
                {
                    if (metaEntity.DataType != DataType.Combo)
                    {
                        e.Appearance.BackColor = Color.LightGray;
                    }
                }
            }
        }

        /// <summary>
        /// Stops editing for the same column and row rules that GrvMainOnRowCellStyle shows in
        /// gray. For example, an existing Combo row can still edit Data Values but not Length.
        /// </summary>
        private void GrvMainOnShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int rowHandle = m_grvMain.FocusedRowHandle;
            GridColumn column = m_grvMain.FocusedColumn;
            if (rowHandle < 0)
            {
                return;
            }
            TMetaEntity metaEntity = (TMetaEntity)m_grvMain.GetRow(rowHandle);

            if (!this.IsNew(metaEntity))
            {
                if (column == m_colDataType || column == m_colLength || column == m_colMultiSelect)
                {
                    e.Cancel = true;
                }

                if (column == m_colDataValues)
                {
                    if (metaEntity.DataType != DataType.Combo)
                    {
                        e.Cancel = true;
                    }
                }
            }
            else
            {
                if (column == m_colLength)
                {
                    if (metaEntity.DataType != DataType.Text &&
                        metaEntity.DataType != DataType.Combo)
                    {
                        e.Cancel = true;
                    }
                }

                if (column == m_colDataValues || column == m_colMultiSelect)
                {
                    if (metaEntity.DataType != DataType.Combo)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        #endregion GridView Event

        #region Other Event

        private void GrvMainOnCustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Rows whose source index is int.MinValue, and empty values, keep the grid's default
            // text.
            if (e.ListSourceRowIndex == int.MinValue)
            {
                return;
            }
            if (e.Value == null)
            {
                return;
            }
            if (e.Column == m_colDataType)
            {
                // The cell holds the row's DataType value, so it is unboxed and shown by its group
                // name, e.g. Long as "Number".
                DataType value = (DataType)e.Value;
                e.DisplayText = this.GetDataTypeName(value);
            }
        }

        /// <summary>
        /// 获取类别名称
        /// </summary>
        private string GetDataTypeName(DataType dataType)
        {
            // Several enum members share one label. Values with no case, and Text or String, fall
            // back to "Text".
            switch (dataType)
            {
                case DataType.Text:
                case DataType.String:
                    return LanguageService.GetString(@"Text");
                case DataType.Short:
                case DataType.Int:
                case DataType.Long:
                case DataType.Decimal:
                    return LanguageService.GetString(@"Number");
                case DataType.Check:
                case DataType.Boolean:
                    return LanguageService.GetString(@"Boolean");
                case DataType.Date:
                case DataType.DateTime:
                    return LanguageService.GetString(@"Date");
                case DataType.Link:
                    return LanguageService.GetString(@"Link");
                case DataType.Email:
                    return LanguageService.GetString(@"Email");
                case DataType.RichText:
                case DataType.Attachment:
                    return LanguageService.GetString(@"Rich Text");
                case DataType.PhoneNumber:
                    return LanguageService.GetString(@"phone number");
                case DataType.Combo:
                    return LanguageService.GetString(@"Combo");
                default:
                    return LanguageService.GetString(@"Text");
            }
        }

        protected override void OnLanguageChanged()
        {
            base.OnLanguageChanged();

            m_colFieldName.Caption = LanguageService.GetString(@"Field Name");
            m_colDataType.Caption = LanguageService.GetString(@"Data Type");
            m_colPrintable.Caption = LanguageService.GetString(@"Printable");
            m_colLength.Caption = LanguageService.GetString(@"Length");
            m_colDataValues.Caption = LanguageService.GetString(@"Data Values");
            m_colMetaType.Caption = LanguageService.GetString(@"Type");

            // Clearing first keeps repeated language changes from adding the items twice.
            this.m_imgDataType.Items.Clear();
            // Only one member per group is offered, e.g. Int for "Number" and Date for "Date",
            // while GetDataTypeName can still label the other members already stored on existing
            // rows.
            this.m_imgDataType.Items.AddRange(new ImageComboBoxItem[] {
                new ImageComboBoxItem(LanguageService.GetString(@"Text"), DataType.Text, -1),
                new ImageComboBoxItem(LanguageService.GetString(@"Combo"), DataType.Combo, -1),
                new ImageComboBoxItem(LanguageService.GetString(@"Link"), DataType.Link, -1),
                new ImageComboBoxItem(LanguageService.GetString(@"Email"), DataType.Email, -1),
                new ImageComboBoxItem(LanguageService.GetString(@"Rich Text"), DataType.RichText, -1),
                new ImageComboBoxItem(LanguageService.GetString(@"Number"), DataType.Int, -1),
                new ImageComboBoxItem(LanguageService.GetString(@"Boolean"), DataType.Boolean, -1),
                new ImageComboBoxItem(LanguageService.GetString(@"Date"), DataType.Date, -1),
                new ImageComboBoxItem(LanguageService.GetString(@"phone number"), DataType.PhoneNumber, -1),
            });

            m_lblTabName.Text = LanguageService.GetString(@"Options control name");
            m_lblDescription.Text = LanguageService.GetString(@"Name, description and details of any additional information fields that you create will be shown above");

            // This assignment runs after the Printable caption set above, so this key is the text
            // that shows.
            m_colPrintable.Caption = LanguageService.GetString(@"PrintableCaption");
            m_colMultiSelect.Caption = LanguageService.GetString(@"MultiSelectCaption");
            m_colSectionName.Caption = LanguageService.GetString(@"Section Name");

        }
        #endregion Other Event

        #endregion Events
    }
}
