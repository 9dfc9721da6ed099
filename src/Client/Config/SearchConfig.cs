using System;
using System.Linq;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings of the search: the kinds of entity it searches and the widths of its result
	/// columns.
	/// </summary>
	public class SearchConfig : ConfigBase<SearchConfig>
	{
		/// <summary>The names of the entity kinds searched; all of them unless chosen.</summary>
		public static string[] SearchOptions
		{
			get
			{
				string options = InstanceOf().Get(nameof(SearchOptions), (string)null);
				return options == null ? Enum.GetNames(typeof(ServerCluster.Object.EntityType)) : options.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			}
			set { InstanceOf().Set(nameof(SearchOptions), string.Join(",", value)); }
		}

		/// <summary>The widths of the result columns, in pixels, name column first.</summary>
		public static int[] FieldWidths
		{
			get { return InstanceOf().Get(nameof(FieldWidths), "150,100").Split(',').Select(int.Parse).ToArray(); }
			set { InstanceOf().Set(nameof(FieldWidths), string.Join(",", value)); }
		}
	}
}
