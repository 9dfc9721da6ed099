using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PELDEBEX.Client.Framework
{
	/// <summary>
	/// Base of the program's user controls. As in WinForms, the control and each of its controls are
	/// scaled to the font once, and again only where a later designer sets their location or size:
	/// Mono scales them all again at each designer of an inheritance chain.
	/// </summary>
	public class BaseUserControl : UserControl
	{
		/// <summary>The controls scaled, with the bounds they were given.</summary>
		private readonly Dictionary<Control, Rectangle> m_scaled = new Dictionary<Control, Rectangle>();

		private SizeF m_factor;

		protected override bool ScaleChildren
		{
			get { return false; }
		}

		protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
		{
			if (m_factor.IsEmpty)
			{
				base.ScaleControl(factor, specified);
				m_factor = factor;
			}
			foreach (Control control in Controls)
			{
				Rectangle scaled;
				if (!m_scaled.TryGetValue(control, out scaled))
				{
					control.Scale(factor);
				}
				else
				{
					if (control.Location != scaled.Location)
					{
						control.Location = new Point(Scale(control.Left, factor.Width), Scale(control.Top, factor.Height));
					}
					if (control.Size != scaled.Size)
					{
						control.Size = new Size(Scale(control.Width, factor.Width), Scale(control.Height, factor.Height));
					}
				}
				m_scaled[control] = control.Bounds;
			}
		}

		/// <summary>A size a later designer gives the control is scaled as the first one was.</summary>
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			if (!m_factor.IsEmpty && (specified & BoundsSpecified.Size) != 0)
			{
				width = Scale(width, m_factor.Width);
				height = Scale(height, m_factor.Height);
			}
			base.SetBoundsCore(x, y, width, height, specified);
		}

		private static int Scale(int value, float factor)
		{
			return (int)Math.Round(value * factor);
		}
	}
}
