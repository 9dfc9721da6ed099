// Stand-in for the DevExpress bars (DevExpress.XtraBars): the bar manager, its items and the popup
// menu, written on the WinForms ContextMenuStrip. SetPopupContextMenu gives a control a context menu
// made of the popup's links; BeforePopup runs before it opens, then the items show with their
// caption, image, Enabled and Visibility, and a click raises the item's ItemClick. A bar (toolbar)
// shows its links as buttons of a ToolStrip in the form's dock control on the bar's side.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
	/// <summary>What gives editors their menus.</summary>
	public interface IDXMenuManager
	{
	}
}

namespace DevExpress.XtraBars
{
	public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

	public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

	public enum BarLinkUserDefines { None, Caption, Glyph, PaintStyle }

	public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }

	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	public class ItemClickEventArgs : EventArgs
	{
		public ItemClickEventArgs(BarItem item)
		{
			Item = item;
		}

		public BarItem Item { get; }
	}

	public class BarItem : Component
	{
		public event ItemClickEventHandler ItemClick;

		private string m_caption;
		private bool m_enabled = true;

		/// <summary>Raised when the caption or Enabled changes, so that shown buttons follow.</summary>
		internal event EventHandler Changed;

		public string Caption
		{
			get { return m_caption; }
			set { m_caption = value; Changed?.Invoke(this, EventArgs.Empty); }
		}

		public string Name { get; set; }

		public int Id { get; set; }

		public int ImageIndex { get; set; } = -1;

		public bool Enabled
		{
			get { return m_enabled; }
			set { m_enabled = value; Changed?.Invoke(this, EventArgs.Empty); }
		}

		public BarItemVisibility Visibility { get; set; }

		internal BarManager Manager { get; set; }

		/// <summary>Raises ItemClick, as a click on the item does.</summary>
		public void PerformClick()
		{
			if (Enabled)
			{
				ItemClick?.Invoke(this, new ItemClickEventArgs(this));
			}
		}
	}

	public class BarButtonItem : BarItem
	{
	}

	public class LinkPersistInfo
	{
		public LinkPersistInfo(BarItem item) : this(item, false)
		{
		}

		public LinkPersistInfo(BarItem item, bool beginGroup)
		{
			Item = item;
			BeginGroup = beginGroup;
		}

		public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item, false)
		{
		}

		public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool mostRecentlyUsed, int width, object glyph, BarItemPaintStyle paintStyle) : this(item, beginGroup)
		{
		}

		public BarItem Item { get; }

		public bool BeginGroup { get; }
	}

	public class LinksInfo : Collection<LinkPersistInfo>
	{
		public void AddRange(LinkPersistInfo[] links)
		{
			foreach (LinkPersistInfo link in links)
			{
				Add(link);
			}
		}
	}

	public class BarItems : Collection<BarItem>
	{
		public void AddRange(BarItem[] items)
		{
			foreach (BarItem item in items)
			{
				Add(item);
			}
		}
	}

	public class BarOptions
	{
		public bool AllowQuickCustomization { get; set; } = true;

		public bool DrawDragBorder { get; set; } = true;

		public bool UseWholeRow { get; set; }
	}

	/// <summary>A toolbar: its links are shown as buttons.</summary>
	public class Bar
	{
		public string BarName { get; set; }

		public int DockCol { get; set; }

		public int DockRow { get; set; }

		public BarDockStyle DockStyle { get; set; }

		public string Text { get; set; }

		public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

		public BarOptions OptionsBar { get; } = new BarOptions();

		/// <summary>A tool strip with one button per link.</summary>
		internal ToolStrip CreateStrip(ImageList images)
		{
			var strip = new ToolStrip { Dock = System.Windows.Forms.DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, ImageList = images };
			foreach (LinkPersistInfo link in LinksPersistInfo)
			{
				BarItem item = link.Item;
				if (link.BeginGroup && strip.Items.Count > 0)
				{
					strip.Items.Add(new ToolStripSeparator());
				}
				var button = new ToolStripButton { ImageIndex = item.ImageIndex, DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
				EventHandler show = (s, e) => { button.Text = item.Caption; button.Enabled = item.Enabled; };
				show(null, EventArgs.Empty);
				item.Changed += show;
				button.Click += (s, e) => item.PerformClick();
				strip.Items.Add(button);
			}
			return strip;
		}
	}

	public class Bars : Collection<Bar>
	{
		public void AddRange(Bar[] bars)
		{
			foreach (Bar bar in bars)
			{
				Add(bar);
			}
		}
	}

	public class BarDockControl : Control
	{
		public BarManager Manager { get; set; }
	}

	public class BarManager : Component, ISupportInitialize, DevExpress.Utils.Menu.IDXMenuManager
	{
		public BarManager()
		{
		}

		public BarManager(IContainer container)
		{
			container?.Add(this);
		}

		public Bars Bars { get; } = new Bars();

		public Collection<BarDockControl> DockControls { get; } = new Collection<BarDockControl>();

		public BarItems Items { get; } = new BarItems();

		public ContainerControl Form { get; set; }

		public ImageList Images { get; set; }

		public int MaxItemId { get; set; }

		/// <summary>Shows the popup menu when the control is right-clicked.</summary>
		public void SetPopupContextMenu(Control control, PopupMenu menu)
		{
			var strip = new ContextMenuStrip();
			strip.Opening += (s, e) =>
			{
				var cancel = new CancelEventArgs();
				menu.OnBeforePopup(cancel);
				e.Cancel = cancel.Cancel;
				if (!e.Cancel)
				{
					menu.Fill(strip, Images);
					e.Cancel = strip.Items.Count == 0;
				}
			};
			control.ContextMenuStrip = strip;
		}

		public void BeginUpdate()
		{
		}

		public void EndUpdate()
		{
		}

		public void BeginInit()
		{
		}

		/// <summary>Puts each bar in the dock control on its side.</summary>
		public void EndInit()
		{
			foreach (Bar bar in Bars)
			{
				foreach (BarDockControl dock in DockControls)
				{
					if (dock.Dock.ToString() == bar.DockStyle.ToString())
					{
						dock.Controls.Add(bar.CreateStrip(Images));
						break;
					}
				}
			}
		}
	}

	public class PopupMenu : Component, ISupportInitialize
	{
		public PopupMenu()
		{
		}

		public PopupMenu(IContainer container)
		{
			container?.Add(this);
		}

		public event CancelEventHandler BeforePopup;

		public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

		public BarManager Manager { get; set; }

		public string Name { get; set; }

		internal void OnBeforePopup(CancelEventArgs e)
		{
			BeforePopup?.Invoke(this, e);
		}

		/// <summary>Puts the shown links in a menu strip.</summary>
		internal void Fill(ContextMenuStrip strip, ImageList images)
		{
			strip.Items.Clear();
			foreach (LinkPersistInfo link in LinksPersistInfo)
			{
				BarItem item = link.Item;
				if (item.Visibility == BarItemVisibility.Never)
				{
					continue;
				}
				if (link.BeginGroup && strip.Items.Count > 0)
				{
					strip.Items.Add(new ToolStripSeparator());
				}
				var menuItem = new ToolStripMenuItem(item.Caption) { Enabled = item.Enabled };
				if (images != null && item.ImageIndex >= 0 && item.ImageIndex < images.Images.Count)
				{
					menuItem.Image = images.Images[item.ImageIndex];
				}
				menuItem.Click += (s, e) => item.PerformClick();
				strip.Items.Add(menuItem);
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
