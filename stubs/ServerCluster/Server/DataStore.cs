// Stand-in for the server's database: every table is a list of records kept in memory and written,
// after each change, to one XML file (server.xml) in the data folder. A new folder starts from
// seed.xml, which ships beside this assembly.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace PELDEBEX.ServerCluster.Server
{
	public class DataStore
	{
		private const string StoreFile = "server.xml";

		private readonly string m_file;

		private readonly Dictionary<string, XElement> m_stored = new Dictionary<string, XElement>();

		private readonly Dictionary<Type, IList> m_tables = new Dictionary<Type, IList>();

		private DataStore(string file, XElement root)
		{
			m_file = file;
			foreach (XElement table in root.Elements("table"))
			{
				m_stored[(string)table.Attribute("type")] = table.Elements().First();
			}
		}

		/// <summary>The data folder the store's file is in.</summary>
		public string Folder
		{
			get { return Path.GetDirectoryName(m_file); }
		}

		/// <summary>Opens the store of a data folder, seeding it when the folder has none.</summary>
		public static DataStore Open(string folder)
		{
			string file = Path.Combine(folder, StoreFile);
			string source = File.Exists(file) ? file : Path.Combine(Path.GetDirectoryName(typeof(DataStore).Assembly.Location), "seed.xml");
			var store = new DataStore(file, XElement.Load(source));
			if (source != file)
			{
				Directory.CreateDirectory(folder);
				store.Save();
			}
			return store;
		}

		/// <summary>The records of one table, read from the file the first time.</summary>
		public List<T> Table<T>()
		{
			IList table;
			if (!m_tables.TryGetValue(typeof(T), out table))
			{
				XElement stored;
				table = m_stored.TryGetValue(typeof(T).FullName, out stored)
					? (List<T>)new XmlSerializer(typeof(List<T>)).Deserialize(stored.CreateReader())
					: new List<T>();
				m_tables[typeof(T)] = table;
			}
			return (List<T>)table;
		}

		/// <summary>Writes every table to the file.</summary>
		public void Save()
		{
			foreach (KeyValuePair<Type, IList> table in m_tables)
			{
				var document = new XDocument();
				using (var writer = document.CreateWriter())
				{
					new XmlSerializer(table.Value.GetType()).Serialize(writer, table.Value);
				}
				m_stored[table.Key.FullName] = document.Root;
			}
			var root = new XElement("store", m_stored.Select(pair => new XElement("table", new XAttribute("type", pair.Key), pair.Value)));
			root.Save(m_file);
		}
	}
}
