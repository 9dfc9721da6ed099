using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// A group of local settings kept as named values in its own XML file in the data folder:
	/// $PELDEBEX_DATA if set, else ApplicationData/PELDEBEX. InstanceOf() reads the file once
	/// for each data folder.
	/// </summary>
	public abstract class ConfigBase<T> where T : ConfigBase<T>, new()
	{
		private static T s_instance;

		private readonly Dictionary<string, string> m_values = new Dictionary<string, string>();

		private string m_file;

		private static string FilePath
		{
			get { return Path.Combine(Config.DataFolder.Path, typeof(T).Name + ".xml"); }
		}

		public static T InstanceOf()
		{
			if (s_instance == null || s_instance.m_file != FilePath)
			{
				var instance = new T();
				instance.LoadConfig();
				s_instance = instance;
			}
			return s_instance;
		}

		/// <summary>Reads the values again from the file, dropping unsaved ones.</summary>
		public void LoadConfig()
		{
			m_file = FilePath;
			m_values.Clear();
			if (File.Exists(m_file))
			{
				foreach (XElement value in XElement.Load(m_file).Elements("value"))
				{
					m_values[(string)value.Attribute("name")] = value.Value;
				}
			}
			OnLoaded();
		}

		/// <summary>Lets a settings class read values it keeps as objects, after each load.</summary>
		protected virtual void OnLoaded()
		{
		}

		/// <summary>Lets a settings class write values it keeps as objects, before each save.</summary>
		protected virtual void OnSaving()
		{
		}

		public void SaveConfig()
		{
			OnSaving();
			var root = new XElement("settings");
			foreach (KeyValuePair<string, string> pair in m_values)
			{
				root.Add(new XElement("value", new XAttribute("name", pair.Key), pair.Value));
			}
			Directory.CreateDirectory(Path.GetDirectoryName(m_file));
			root.Save(m_file);
		}

		protected TValue Get<TValue>(string name, TValue defaultValue)
		{
			string text;
			if (!m_values.TryGetValue(name, out text))
			{
				return defaultValue;
			}
			return (TValue)TypeDescriptor.GetConverter(typeof(TValue)).ConvertFromInvariantString(text);
		}

		protected void Set<TValue>(string name, TValue value)
		{
			m_values[name] = TypeDescriptor.GetConverter(typeof(TValue)).ConvertToInvariantString(value);
		}
	}
}
