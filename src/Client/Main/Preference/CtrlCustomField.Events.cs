using System;
using System.Collections.Generic;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using PELDEBEX.ServerCluster.MetaData;

namespace PELDEBEX.Client.Main.Preference
{
	partial class CtrlCustomField<TMetaEntity>
	{
		/// <summary>
		/// A new field name or section name must pass ValidatingName before the grid takes it.
		/// </summary>
		private void GrvMainOnValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
		{
			if (m_grvMain.FocusedColumn == m_colFieldName || m_grvMain.FocusedColumn == m_colSectionName)
			{
				ValidatingName(Convert.ToString(e.Value), e);
			}
		}

		/// <summary>
		/// When a field's data type changes, it drops the data values and multi-select that only combo
		/// fields have, and the length that only text and combo fields have.
		/// </summary>
		private void GrvMainOnCellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			if (e.Column != m_colDataType || e.RowHandle < 0)
			{
				return;
			}
			var metaEntity = (TMetaEntity)m_grvMain.GetRow(e.RowHandle);
			if (metaEntity.DataType != DataType.Combo)
			{
				metaEntity.DataValues = new List<string>();
				metaEntity.MultiSelect = false;
			}
			if (metaEntity.DataType != DataType.Text && metaEntity.DataType != DataType.Combo)
			{
				metaEntity.Length = 0;
			}
		}
	}
}
