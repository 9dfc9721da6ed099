// Stand-in for DevExpress.XtraTab (XtraTabControl, XtraTabPage), on the WinForms TabControl and TabPage.
using System.ComponentModel;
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
