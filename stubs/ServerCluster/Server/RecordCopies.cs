// Stand-in for the server's transport: the client gets copies of the records, as it would over the
// wire, so its changes reach the store only through a service call.
using System.IO;
using System.Xml.Serialization;

namespace PELDEBEX.ServerCluster.Server
{
	public static class RecordCopies
	{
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
