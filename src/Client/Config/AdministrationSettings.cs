using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// A set of administration settings: the items it holds are the ones in force (a mandatory
	/// field, an allowed link). Each change is written back to the administration settings.
	/// </summary>
	public class AdministrationSettings<T>
	{
		private readonly Action<string> m_store;

		private readonly Func<T, string> m_getValue;

		private readonly Action<T, string> m_setValue;

		internal AdministrationSettings(string text, Func<string, T> parse, Action<string> store)
		{
			foreach (string item in text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				Values.Add(parse(item));
			}
			m_store = store;
			Values.CollectionChanged += OnValuesChanged;
		}

		/// <summary>Settings whose items each hold a text value.</summary>
		internal AdministrationSettings(Func<T, string> getValue, Action<T, string> setValue)
			: this(string.Empty, null, text => { })
		{
			m_getValue = getValue;
			m_setValue = setValue;
		}

		public ObservableCollection<T> Values { get; } = new ObservableCollection<T>();

		/// <summary>The setting of one item: whether it is in force.</summary>
		public AdministrationSetting this[T item]
		{
			get { return new AdministrationSetting(this, item); }
		}

		public void Add(T item)
		{
			if (!Values.Contains(item))
			{
				Values.Add(item);
			}
		}

		public void Remove(T item)
		{
			Values.Remove(item);
		}

		private void OnValuesChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			m_store(string.Join(";", Values.Select(value => value.ToString())));
		}

		public class AdministrationSetting
		{
			private readonly AdministrationSettings<T> m_settings;
			private readonly T m_item;

			internal AdministrationSetting(AdministrationSettings<T> settings, T item)
			{
				m_settings = settings;
				m_item = item;
			}

			public bool IsAllowed
			{
				get { return m_settings.Values.Contains(m_item); }
				set
				{
					if (value)
					{
						m_settings.Add(m_item);
					}
					else
					{
						m_settings.Remove(m_item);
					}
				}
			}

			/// <summary>The item's text value.</summary>
			public string Value
			{
				get { return m_settings.m_getValue(m_item); }
				set { m_settings.m_setValue(m_item, value); }
			}
		}
	}
}
