using Microsoft.Office.Interop.Word;

namespace PELDEBEX.Client.Main.Preference
{
	public partial class ctrlTemplateBase
	{
		/// <summary>
		/// Opens the template file in Word for the user to edit. When the user closes the document,
		/// cls_DocumentEvents_Event_Close saves it, quits Word, marks the tab changed and ends the edit.
		/// </summary>
		private void EditWordTemplate(object filename)
		{
			m_myWordApp = new ApplicationClass();
			m_myWordDoc = m_myWordApp.Documents.Open(ref filename);
			((DocumentEvents2_Event)m_myWordDoc).Close += cls_DocumentEvents_Event_Close;
			m_myWordApp.Visible = true;
		}
	}
}
