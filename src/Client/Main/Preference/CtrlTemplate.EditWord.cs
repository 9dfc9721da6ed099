using Microsoft.Office.Interop.Word;

namespace PELDEBEX.Client.Main.Preference
{
	public partial class CtrlTemplate
	{
		/// <summary>
		/// Opens the template file in Word for the user to edit. When the user closes the document,
		/// SaveAs saves it, quits Word, marks the tab changed and ends the edit session.
		/// </summary>
		private void EditWord(string path)
		{
			_word = new ApplicationClass();
			object fileName = path;
			_document = _word.Documents.Open(ref fileName);
			((DocumentEvents2_Event)_document).Close += SaveAs;
			_word.Visible = true;
		}
	}
}
