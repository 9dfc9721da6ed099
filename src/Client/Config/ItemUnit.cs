using System;
using PELDEBEX.Client.Language;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// A statistic of a summary page: whether it is shown and how many entries it counts
	/// (Int32.MinValue where it counts none). Changes are written to the settings it came from.
	/// </summary>
	public class ItemUnit
	{
		private readonly Action<ItemUnit> m_changed;

		private bool m_visible;

		private int m_max;

		internal ItemUnit(string id, bool visible, int max, Action<ItemUnit> changed)
		{
			Id = id;
			m_visible = visible;
			m_max = max;
			m_changed = changed;
		}

		public string Id { get; }

		public string Name
		{
			get { return LanguageService.GetString(Id); }
		}

		public bool Visible
		{
			get { return m_visible; }
			set { m_visible = value; Changed(); }
		}

		public int Max
		{
			get { return m_max; }
			set { m_max = value; Changed(); }
		}

		protected void Changed()
		{
			m_changed(this);
		}
	}
}
