using System;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// A block of a summary page: its place, whether it is shown and how many entries it lists
	/// (Int32.MinValue where it lists none). Changes are written to the settings it came from.
	/// </summary>
	public class GeneralUnit : ItemUnit
	{
		private int m_order;

		internal GeneralUnit(string id, int order, bool visible, int max, Action<ItemUnit> changed) : base(id, visible, max, changed)
		{
			m_order = order;
		}

		public int Order
		{
			get { return m_order; }
			set { m_order = value; Changed(); }
		}
	}
}
