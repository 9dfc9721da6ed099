// Stand-in for the server's wire: a record crosses to the client as a copy, as it would when sent
// over the network, so a client's edits reach the store only through a service call.
using System.IO;
using System.Xml.Serialization;

namespace PELDEBEX.ServerCluster.Server
{
	public static class Records
	{
		/// <summary>A deep copy of a record, through the same serializer the store uses.</summary>
		public static T Copy<T>(T record)
		{
			if (record == null)
			{
				return record;
			}
			var serializer = new XmlSerializer(typeof(T));
			using (var stream = new MemoryStream())
			{
				serializer.Serialize(stream, record);
				stream.Position = 0;
				return (T)serializer.Deserialize(stream);
			}
		}
	}
}
