// Stand-in for the DevExpress bars (DevExpress.XtraBars): the bar manager, its items and the popup
// menu, written on the WinForms ContextMenuStrip. SetPopupContextMenu gives a control a context menu
// made of the popup's links; BeforePopup runs before it opens, then the items show with their
// caption, image, Enabled and Visibility, and a click raises the item's ItemClick.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
	public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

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

		public string Caption { get; set; }

		public string Name { get; set; }

		public int Id { get; set; }

		public int ImageIndex { get; set; } = -1;

		public bool Enabled { get; set; } = true;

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

	public class BarDockControl : Control
	{
		public BarManager Manager { get; set; }
	}

	public class BarManager : Component, ISupportInitialize
	{
		public BarManager()
		{
		}

		public BarManager(IContainer container)
		{
			container?.Add(this);
		}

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

		public void EndInit()
		{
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
