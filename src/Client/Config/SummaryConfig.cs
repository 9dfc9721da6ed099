using System.Collections.Generic;
using System.Linq;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings of a summary page: its blocks (general units) and statistics (item units).
	/// </summary>
	public abstract class SummaryConfig<T> : ConfigBase<T> where T : SummaryConfig<T>, new()
	{
		/// <summary>The blocks by id, each with the number of entries it lists at first (int.MinValue for none).</summary>
		protected abstract KeyValuePair<string, int>[] GeneralUnits { get; }

		/// <summary>The statistics by id, each with the number of entries it counts at first.</summary>
		protected abstract KeyValuePair<string, int>[] ItemUnits { get; }

		/// <summary>The blocks as stored, in their order.</summary>
		public List<GeneralUnit> GetGeneralUnitsList()
		{
			return GeneralUnits.Select((unit, index) => new GeneralUnit(unit.Key, Get(unit.Key + ".Order", index), Get(unit.Key + ".Visible", true), Get(unit.Key + ".Max", unit.Value), Store))
				.OrderBy(unit => unit.Order).ToList();
		}

		/// <summary>The statistics as stored.</summary>
		public List<ItemUnit> GetItemUnitsList()
		{
			return ItemUnits.Select(unit => new ItemUnit(unit.Key, Get(unit.Key + ".Visible", true), Get(unit.Key + ".Max", unit.Value), Store)).ToList();
		}

		protected static KeyValuePair<string, int> Unit(string id, int max)
		{
			return new KeyValuePair<string, int>(id, max);
		}

		private void Store(ItemUnit unit)
		{
			Set(unit.Id + ".Visible", unit.Visible);
			Set(unit.Id + ".Max", unit.Max);
			var general = unit as GeneralUnit;
			if (general != null)
			{
				Set(unit.Id + ".Order", general.Order);
			}
		}
	}
}
