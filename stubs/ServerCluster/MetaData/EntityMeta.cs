// Stand-in for the server's custom-field definitions: one field of an entity, its data type, length,
// print and multi-select flags, combo values, section and record types.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.MetaData
{
	public abstract class EntityMeta : ObjectBase, IEntityMeta
	{
		/// <summary>The field's name, as the grid's field-name column shows it.</summary>
		[XmlIgnore]
		public string FieldName
		{
			get { return Name; }
			set { Name = value; }
		}

		public DataType DataType { get; set; }

		public int Length { get; set; }

		public bool Printable { get; set; }

		public bool MultiSelect { get; set; }

		public string SectionName { get; set; }

		[XmlIgnore]
		public IList<string> DataValues { get; set; } = new List<string>();

		/// <summary>DataValues as stored.</summary>
		[XmlArray(nameof(DataValues))]
		public string[] StoredDataValues
		{
			get { return DataValues?.ToArray(); }
			set { DataValues = value?.ToList(); }
		}

		public List<MetaType> MetaTypes { get; set; } = new List<MetaType>();

		public string Description { get; set; }

		public string ColumnName { get; set; }
	}

	public class CompanyMeta : EntityMeta
	{
	}

	public class ContactMeta : EntityMeta
	{
	}

	public class OpportunityMeta : EntityMeta
	{
	}

	public class ProjectMeta : EntityMeta
	{
	}

	public class TaskMeta : EntityMeta
	{
	}
}
