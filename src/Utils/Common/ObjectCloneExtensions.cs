using System.IO;
using System.Xml.Serialization;

namespace PELDEBEX.Utils.Common
{
	/// <summary>
	/// Copies of objects.
	/// </summary>
	public static class ObjectCloneExtensions
	{
		/// <summary>A deep copy of an object, through its serialized form.</summary>
		public static T Clone<T>(this T source)
		{
			if (source == null)
			{
				return source;
			}
			var serializer = new XmlSerializer(source.GetType());
			using (var buffer = new MemoryStream())
			{
				serializer.Serialize(buffer, source);
				buffer.Position = 0;
				return (T)serializer.Deserialize(buffer);
			}
		}
	}
}
