using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PELDEBEX.Client.Framework.DragDrop;
using PELDEBEX.Client.Framework.Windows.DragItems;

namespace PELDEBEX.Client.DragDrop
{
	/// <summary>
	/// Decides what a drop on a control does: a control registers the kind of dragged item it takes,
	/// with a callback that gives the effect and one that takes the items. Files dragged from the
	/// shell come as an <see cref="OleFileDragItem"/>.
	/// </summary>
	public static class Facade
	{
		private class SupportedDrop
		{
			public Type ItemType;
			public Func<object, IDragParam, DragDropEffects> GetEffect;
			public Action<object, IDragParam> Drop;
		}

		private static readonly Dictionary<Control, List<SupportedDrop>> s_drops = new Dictionary<Control, List<SupportedDrop>>();

		/// <summary>Lets the control take dropped items of the given type.</summary>
		public static void AddSupportedDrop(Control control, Type itemType, DragDropAction action, int priority, string successMessage, string failMessage, Func<object, IDragParam, DragDropEffects> getEffect, Action<object, IDragParam> drop)
		{
			List<SupportedDrop> drops;
			if (!s_drops.TryGetValue(control, out drops))
			{
				drops = new List<SupportedDrop>();
				s_drops[control] = drops;
			}
			drops.Add(new SupportedDrop { ItemType = itemType, GetEffect = getEffect, Drop = drop });
		}

		public static void RemoveSupportedDrop(Control control)
		{
			s_drops.Remove(control);
		}

		/// <summary>The effect of dropping the dragged data on the control, or None when it takes no such item.</summary>
		public static DragDropEffects GetDropEffect(Control control, DragEventArgs e, IDragParam param)
		{
			object item;
			SupportedDrop drop = Find(control, e.Data, out item);
			return drop == null ? DragDropEffects.None : drop.GetEffect(item, param);
		}

		/// <summary>Hands the dropped data to the control's callback.</summary>
		public static void DoDropAction(Control control, IDataObject data, DragDropEffects effect, IDragParam param)
		{
			object item;
			SupportedDrop drop = Find(control, data, out item);
			if (drop != null && effect != DragDropEffects.None)
			{
				drop.Drop(item, param);
			}
		}

		/// <summary>Hands data dropped on a control (a tree, say) to the control's callback.</summary>
		public static void DoDropAction(Control control, DragEventArgs e, IDragParam param)
		{
			DoDropAction(control, e.Data, e.Effect, param);
		}

		private static SupportedDrop Find(Control control, IDataObject data, out object item)
		{
			item = null;
			List<SupportedDrop> drops;
			if (data == null || !s_drops.TryGetValue(control, out drops))
			{
				return null;
			}
			foreach (SupportedDrop drop in drops)
			{
				if (drop.ItemType == typeof(OleFileDragItem) && data.GetDataPresent(DataFormats.FileDrop))
				{
					item = new OleFileDragItem((string[])data.GetData(DataFormats.FileDrop));
					return drop;
				}
			}
			return null;
		}
	}
}
