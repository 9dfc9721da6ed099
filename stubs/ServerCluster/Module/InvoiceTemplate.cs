// Stand-in for the server's invoice template records: a named template file, one of them the default.
using System;
using System.Xml.Serialization;

namespace PELDEBEX.ServerCluster.Module
{
	public class InvoiceTemplate
	{
		public Guid Id { get; set; }

		public string Name { get; set; }

		public bool IsDefault { get; set; }

		/// <summary>The id of the template's file in the file transfer (empty: no file yet).</summary>
		public Guid BinaryId { get; set; }

		/// <summary>The file the template shows under, its file id.</summary>
		[XmlIgnore]
		public Guid FileName
		{
			get { return BinaryId; }
		}
	}
}
