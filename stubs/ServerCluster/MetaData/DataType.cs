// Stand-in for the server's data types of custom fields (PELDEBEX.ServerCluster.MetaData).
namespace PELDEBEX.ServerCluster.MetaData
{
	public enum DataType
	{
		Text, String, Short, Int, Long, Decimal, Check, Boolean, Date, DateTime, Link, Email, RichText, Attachment, PhoneNumber, Combo,
		// The older custom-field pages' types that have no counterpart above.
		Char, NChar, Byte, Double, Time, SmallDate, Guid, UserOrGroup, Individual, Currency, SimpleBoolean, CheckBoxBool, CheckBox, UserOrGroupList,
		// The date kinds the document naming page offers formats for.
		Timestamp, Long_Date,
	}
}
