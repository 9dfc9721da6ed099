// Stand-in for the server's custom-field definitions (PELDEBEX.ServerCluster.MetaData): what the
// custom-field pages edit.
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.MetaData
{
	public interface IEntityMeta : IObjectBase, IOrderIndex, IName
	{
		DataType DataType { get; set; }

		/// <summary>The length of a text or combo field.</summary>
		int Length { get; set; }

		/// <summary>Whether a combo field takes more than one value.</summary>
		bool MultiSelect { get; set; }

		/// <summary>The values a combo field offers.</summary>
		IList<string> DataValues { get; set; }

		/// <summary>The record types the field applies to.</summary>
		List<MetaType> MetaTypes { get; set; }

		/// <summary>The text the older pages show for the field; its name is derived from it.</summary>
		string Description { get; set; }

		/// <summary>The older pages' name of the field's storage column.</summary>
		string ColumnName { get; set; }
	}
}
