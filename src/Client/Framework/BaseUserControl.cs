using System.Windows.Forms;

namespace PELDEBEX.Client.Framework
{
	/// <summary>
	/// Base of the program's user controls.
	/// </summary>
	public class BaseUserControl : UserControl
	{
	}
}
