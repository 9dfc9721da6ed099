// Stand-in for the server's data types of custom fields (PELDEBEX.ServerCluster.MetaData).
namespace PELDEBEX.ServerCluster.MetaData
{
	public enum DataType
	{
		Text, String, Short, Int, Long, Decimal, Check, Boolean, Date, DateTime, Link, Email, RichText, Attachment, PhoneNumber, Combo,
	}
}
