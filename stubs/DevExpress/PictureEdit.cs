// Stand-in for the DevExpress picture editor (DevExpress.XtraEditors.PictureEdit): shows its Image
// at ZoomPercent, centred while smaller than the control, and maps control points to image points.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
	public class PictureEdit : BaseEdit
	{
		private readonly RepositoryItemPictureEdit m_properties = new RepositoryItemPictureEdit();

		public PictureEdit()
		{
			DoubleBuffered = true;
			m_properties.Changed += (s, e) => Invalidate();
		}

		public RepositoryItemPictureEdit Properties
		{
			get { return m_properties; }
		}

		public override RepositoryItem PropertiesBase
		{
			get { return m_properties; }
		}

		public Image Image
		{
			get { return EditValue as Image; }
			set { EditValue = value; }
		}

		public object GetViewInfo()
		{
			return new PictureEditViewInfo(ClientRectangle);
		}

		/// <summary>The image point shown at a point of the control.</summary>
		public Point ViewportToImage(Point point)
		{
			double zoom = m_properties.ZoomPercent / 100;
			PointF offset = Offset(zoom);
			return new Point((int)Math.Round((point.X - offset.X) / zoom), (int)Math.Round((point.Y - offset.Y) / zoom));
		}

		private PointF Offset(double zoom)
		{
			Image image = Image;
			if (image == null)
			{
				return PointF.Empty;
			}
			return new PointF((float)Math.Max(0, (ClientSize.Width - image.Width * zoom) / 2), (float)Math.Max(0, (ClientSize.Height - image.Height * zoom) / 2));
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			// In this stub the wheel only raises the MouseWheel event and never changes
			// ZoomPercent, unlike DevExpress, where the wheel zooms the image when zooming is
			// allowed; AllowZoom, ZoomingOperationMode and the other settings below are stored
			// here but never read.
			m_properties.RaiseMouseWheel(this, e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Image image = Image;
			if (image != null)
			{
				double zoom = m_properties.ZoomPercent / 100;
				PointF offset = Offset(zoom);
				e.Graphics.DrawImage(image, offset.X, offset.Y, (float)(image.Width * zoom), (float)(image.Height * zoom));
			}
		}

		protected override void ShowValue()
		{
			Invalidate();
		}
	}
}

namespace DevExpress.XtraEditors.ViewInfo
{
	public class PictureEditViewInfo
	{
		public PictureEditViewInfo(Rectangle clientRect)
		{
			ClientRect = clientRect;
		}

		public Rectangle ClientRect { get; }
	}
}

namespace DevExpress.XtraEditors.Repository
{
	public enum ZoomingOperationMode { Default, MouseWheel, ControlMouseWheel }

	public class RepositoryItemPictureEdit : RepositoryItem
	{
		private double m_zoomPercent = 100;

		public event MouseEventHandler MouseWheel;

		public double ZoomPercent
		{
			get { return m_zoomPercent; }
			set { m_zoomPercent = value; OnChanged(); }
		}

		public bool AllowScrollViaMouseDrag { get; set; }

		public DefaultBoolean AllowZoom { get; set; }

		public DefaultBoolean ShowZoomSubMenu { get; set; }

		public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }

		public ZoomingOperationMode ZoomingOperationMode { get; set; }

		internal void RaiseMouseWheel(object sender, MouseEventArgs e)
		{
			MouseWheel?.Invoke(sender, e);
		}
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public enum CameraMenuItemVisibility { Auto, Always, Never }
}
