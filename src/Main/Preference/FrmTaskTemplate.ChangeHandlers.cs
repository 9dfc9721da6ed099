/*
 * Hooks one handler, OnFieldChanged, onto the EditValueChanged event of every editor that
 * ChangeEditors lists, and unhooks it again; detaching removes what attaching added because both
 * walk the same list.
 */
using System;

namespace PELDEBEX.Client.Main.Preference
{
	internal partial class FrmTaskTemplate
	{
		/// <summary>
		/// Marks the form dirty (through OnFieldChanged) when any field of the template is edited.
		/// </summary>
		private void AttachChangeHandlers()
		{
			foreach (var editor in ChangeEditors)
			{
				editor.EditValueChanged += OnFieldChanged;
			}
		}

		private void DetachChangeHandlers()
		{
			foreach (var editor in ChangeEditors)
			{
				editor.EditValueChanged -= OnFieldChanged;
			}
		}

		/// <summary>
		/// Builds a new array on each read, so an editor left out of it is neither watched nor
		/// unhooked.
		/// </summary>
		private DevExpress.XtraEditors.BaseEdit[] ChangeEditors
		{
			get
			{
				return new DevExpress.XtraEditors.BaseEdit[]
				{
					txtSubject, memDescription, spnComplete, cboStartDateType, spnStartDateGap, dteStartDate,
					cboEndDateType, spnEndDateGap, dteEndDate, cboStatus, cboPriority, cboType,
					chkEmailReminder, cboEmailReminder, chkPopupReminder, cboPopupReminder
				};
			}
		}
	}
}
