// Stand-in for the server's accounting records (PELDEBEX.ServerCluster.Property): currencies and taxes.
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Property
{
	public class Currency : DefaultObjectBase
	{
		public string PositiveAmountDeclaration { get; set; }

		public string NegativeAmountDeclaration { get; set; }
	}

	public class Tax : DefaultObjectBase
	{
		public bool IsSystem { get; set; }
	}

	/// <summary>Placeholders that page texts are formatted with.</summary>
	public enum DefaultValueType { MO2T }
}
