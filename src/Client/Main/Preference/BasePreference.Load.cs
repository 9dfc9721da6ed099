using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PELDEBEX.Client.Main.Preference
{
	public partial class BasePreference
	{
		/// <summary>String ids of the document page.</summary>
		protected const string CST_LABLE_PROMPT_CHECKOUT = "CST_LABLE_PROMPT_CHECKOUT";

		protected const string CST_LABEL_PROMPT_CHECKOUT_INFO = "CST_LABEL_PROMPT_CHECKOUT_INFO";

		/// <summary>Fills the page with m_isLoading set.</summary>
		private void BasePreference_Load(object sender, EventArgs e)
		{
			m_isLoading = true;
			try
			{
				LoadControls();
			}
			finally
			{
				m_isLoading = false;
			}
		}

		/// <summary>
		/// Once every Load handler has filled the page (the pages' own, as CtrlList's, run after
		/// BasePreference_Load), a change to any of its editors (the hidden ones that pages set to
		/// say "changed" among them, and those the page adds while loading) or to the check of a
		/// list item marks the page modified.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			WatchEditors(this);
		}

		private void WatchEditors(Control parent)
		{
			foreach (Control control in parent.Controls)
			{
				var edit = control as BaseEdit;
				if (edit != null)
				{
					edit.EditValueChanged += Control_Modified;
					continue;
				}
				var check = control as CheckBox;
				if (check != null)
				{
					check.CheckedChanged += Control_Modified;
				}
				var radio = control as RadioButton;
				if (radio != null)
				{
					radio.CheckedChanged += Control_Modified;
				}
				var list = control as CheckedListBoxControl;
				if (list != null)
				{
					list.ItemCheck += Control_Modified;
				}
				WatchEditors(control);
			}
		}
	}
}
