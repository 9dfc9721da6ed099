using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.MetaData;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// A field that a document naming pattern may name: a document field ($Name$) or a field of the
	/// entity the document belongs to (#Name#), with the format a date or time is written in.
	/// </summary>
	public class DocumentAutoNamingField
	{
		public string Name { get; set; }

		public string Description { get; set; }

		public DataType DataType { get; set; }

		public int Order { get; set; }

		public DateTimeFormatItem Format { get; set; }

		/// <summary>Orders fields by name.</summary>
		public class FieldComparerByName : IComparer<DocumentAutoNamingField>
		{
			public int Compare(DocumentAutoNamingField x, DocumentAutoNamingField y)
			{
				return string.Compare(x.Name, y.Name, StringComparison.CurrentCulture);
			}
		}
	}
}
