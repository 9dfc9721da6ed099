// Stand-in for the DevExpress split container (DevExpress.XtraEditors.SplitContainerControl), on a
// WinForms SplitContainer: two panels side by side with a movable splitter; SplitterPosition is the
// width of the first panel and MinSize the least width of a panel.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
	public enum SplitFixedPanel { None, Panel1, Panel2 }

	public class SplitGroupPanel : PanelControl
	{
		private readonly SplitContainerControl m_owner;

		internal SplitGroupPanel(SplitContainerControl owner)
		{
			m_owner = owner;
			Dock = DockStyle.Fill;
		}

		/// <summary>The least width of the panel.</summary>
		public int MinSize
		{
			get { return m_owner.GetMinSize(this); }
			set { m_owner.SetMinSize(this, value); }
		}
	}

	public class SplitContainerControl : PanelControl
	{
		private readonly SplitContainer m_split = new SplitContainer { Dock = DockStyle.Fill };
		private int m_splitterPosition = -1;

		public SplitContainerControl()
		{
			Panel1 = new SplitGroupPanel(this);
			Panel2 = new SplitGroupPanel(this);
			m_split.Panel1.Controls.Add(Panel1);
			m_split.Panel2.Controls.Add(Panel2);
			Controls.Add(m_split);
		}

		public SplitGroupPanel Panel1 { get; }

		public SplitGroupPanel Panel2 { get; }

		public SplitFixedPanel FixedPanel
		{
			get { return (SplitFixedPanel)(int)m_split.FixedPanel; }
			set { m_split.FixedPanel = (FixedPanel)(int)value; }
		}

		public int SplitterPosition
		{
			get { return m_split.SplitterDistance; }
			set { m_splitterPosition = value; ApplyPosition(); }
		}

		internal int GetMinSize(SplitGroupPanel panel)
		{
			return panel == Panel1 ? m_split.Panel1MinSize : m_split.Panel2MinSize;
		}

		internal void SetMinSize(SplitGroupPanel panel, int value)
		{
			if (value + m_split.Panel2MinSize + m_split.SplitterWidth > m_split.Width)
			{
				m_split.Width = value + m_split.Panel2MinSize + m_split.SplitterWidth;
			}
			if (panel == Panel1)
			{
				m_split.Panel1MinSize = value;
			}
			else
			{
				m_split.Panel2MinSize = value;
			}
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			ApplyPosition();
		}

		/// <summary>Moves the splitter to SplitterPosition once the container is wide enough.</summary>
		private void ApplyPosition()
		{
			if (m_splitterPosition >= m_split.Panel1MinSize && m_splitterPosition <= m_split.Width - m_split.Panel2MinSize - m_split.SplitterWidth)
			{
				m_split.SplitterDistance = m_splitterPosition;
			}
		}
	}
}
