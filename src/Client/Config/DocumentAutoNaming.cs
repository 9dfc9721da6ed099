using System.Collections.Generic;
using System.Linq;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Search;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings of automatic document naming: for each kind of entity whether it is on and its
	/// pattern, and the fields and date and time formats a pattern may use.
	/// </summary>
	public class DocumentAutoNaming : ConfigBase<DocumentAutoNaming>
	{
		/// <summary>The rule of each kind of entity, read and written through InstanceOf().</summary>
		public static RuleSet Rules
		{
			get { return new RuleSet(InstanceOf()); }
		}

		public List<string> DateFormats { get; } = new List<string> { "yyyy-MM-dd", "yyyyMMdd", "dd.MM.yyyy", "MM-dd-yyyy" };

		public List<string> TimeFormats { get; } = new List<string> { "HH-mm", "HHmmss", "hh-mm tt" };

		/// <summary>The fields of the document itself.</summary>
		public List<DocumentAutoNamingField> DocumentFields { get; } = new List<DocumentAutoNamingField>
		{
			new DocumentAutoNamingField { Name = "Name", DataType = DataType.Text },
			new DocumentAutoNamingField { Name = "Type", DataType = DataType.Text },
			new DocumentAutoNamingField { Name = "Folder", DataType = DataType.Text },
			new DocumentAutoNamingField { Name = "Number", DataType = DataType.Long },
			new DocumentAutoNamingField { Name = "Date", DataType = DataType.Date },
			new DocumentAutoNamingField { Name = "Time", DataType = DataType.Time },
		};

		/// <summary>The built-in fields of each kind of entity (their search fields).</summary>
		public List<DocumentAutoNamingField> ContactFields { get; } = Fields(SearchFields.ContactSearchFields);

		public List<DocumentAutoNamingField> CompanyFields { get; } = Fields(SearchFields.CompanySearchFields);

		public List<DocumentAutoNamingField> ProjectFields { get; } = Fields(SearchFields.ProjectSearchFields);

		private static List<DocumentAutoNamingField> Fields(IEnumerable<string> names)
		{
			return names.Select(name => new DocumentAutoNamingField { Name = name, DataType = DataType.Text }).ToList();
		}

		/// <summary>The naming rule of one kind of entity.</summary>
		public class Rule
		{
			private readonly DocumentAutoNaming m_settings;
			private readonly EntityType m_type;

			internal Rule(DocumentAutoNaming settings, EntityType type)
			{
				m_settings = settings;
				m_type = type;
			}

			public bool Enabled
			{
				get { return m_settings.Get(m_type + "." + nameof(Enabled), false); }
				set { m_settings.Set(m_type + "." + nameof(Enabled), value); }
			}

			public string FormatString
			{
				get { return m_settings.Get(m_type + "." + nameof(FormatString), string.Empty); }
				set { m_settings.Set(m_type + "." + nameof(FormatString), value ?? string.Empty); }
			}
		}

		public class RuleSet
		{
			private readonly DocumentAutoNaming m_settings;

			internal RuleSet(DocumentAutoNaming settings)
			{
				m_settings = settings;
			}

			public Rule this[EntityType type]
			{
				get { return new Rule(m_settings, type); }
			}
		}
	}
}
