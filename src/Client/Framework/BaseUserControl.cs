using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PELDEBEX.Client.Framework
{
	/// <summary>
	/// Base of the program's user controls. Each of its controls is scaled to the font once, as the
	/// designer's sizes are meant: Mono scales them all again at each designer of an inheritance chain.
	/// </summary>
	public class BaseUserControl : UserControl
	{
		private readonly HashSet<Control> m_scaled = new HashSet<Control>();

		protected override bool ScaleChildren
		{
			get { return false; }
		}

		protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
		{
			if (m_scaled.Add(this))
			{
				base.ScaleControl(factor, specified);
			}
			foreach (Control control in Controls)
			{
				if (m_scaled.Add(control))
				{
					control.Scale(factor);
				}
			}
		}
	}
}
