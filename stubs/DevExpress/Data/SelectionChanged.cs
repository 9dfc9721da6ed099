// Stand-in for the DevExpress selection change event (DevExpress.Data), raised when a view's selected
// rows change.
using System;

namespace DevExpress.Data
{
	public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

	public class SelectionChangedEventArgs : EventArgs
	{
	}
}
