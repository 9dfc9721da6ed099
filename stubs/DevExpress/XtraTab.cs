// Stand-in for DevExpress.XtraTab (XtraTabControl, XtraTabPage), on the WinForms TabControl and TabPage.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
	/// <summary>A tab control whose pages are XtraTabPages.</summary>
	public class XtraTabControl : TabControl, ISupportInitialize
	{
		/// <summary>The page shown.</summary>
		public XtraTabPage SelectedTabPage
		{
			get { return SelectedTab as XtraTabPage; }
			set { SelectedTab = value; }
		}

		/// <summary>The image list the pages' image indexes point into.</summary>
		public object Images
		{
			get { return ImageList; }
			set { ImageList = (ImageList)value; }
		}

		/// <summary>
		/// When the page shown leaves, the page selected in its place is shown (Mono's TabControl keeps
		/// the index and leaves that page hidden).
		/// </summary>
		protected override void OnControlRemoved(ControlEventArgs e)
		{
			base.OnControlRemoved(e);
			int index = SelectedIndex;
			if (IsHandleCreated && SelectedTab != null && !SelectedTab.Visible)
			{
				SelectedIndex = -1;
				SelectedIndex = index;
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>A page of an XtraTabControl, which can be hidden from its control.</summary>
	public class XtraTabPage : TabPage
	{
		private TabControl m_owner;

		private bool m_pageVisible = true;

		private Image m_image;

		/// <summary>The image shown on the page's tab, through its tab control's image list.</summary>
		public Image Image
		{
			get { return m_image; }
			set
			{
				m_image = value;
				ShowImage();
			}
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			ShowImage();
		}

		private void ShowImage()
		{
			var owner = Parent as TabControl;
			if (owner == null || m_image == null)
			{
				return;
			}
			if (owner.ImageList == null)
			{
				owner.ImageList = new ImageList();
			}
			owner.ImageList.Images.Add(m_image);
			ImageIndex = owner.ImageList.Images.Count - 1;
		}

		/// <summary>Whether the page's tab shows; a hidden page comes back at the end of the tabs.</summary>
		public bool PageVisible
		{
			get { return m_pageVisible; }
			set
			{
				if (value == m_pageVisible)
				{
					return;
				}
				m_pageVisible = value;
				if (!value)
				{
					m_owner = Parent as TabControl;
					m_owner?.TabPages.Remove(this);
				}
				else if (m_owner != null)
				{
					m_owner.TabPages.Add(this);
				}
			}
		}
	}
}
