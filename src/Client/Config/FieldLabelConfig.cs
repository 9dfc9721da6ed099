using System;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// The label of one field of an item: the name the user gives it and whether it is shown.
	/// Changes are written to the settings it came from.
	/// </summary>
	public class FieldLabelConfig
	{
		private readonly Action<FieldLabelConfig> m_changed;

		private string m_displayName;

		private bool m_isVisible;

		internal FieldLabelConfig(string id, string displayName, bool isVisible, Action<FieldLabelConfig> changed)
		{
			Id = id;
			m_displayName = displayName;
			m_isVisible = isVisible;
			m_changed = changed;
		}

		public string Id { get; }

		/// <summary>The string id of the field's own name.</summary>
		public string Name
		{
			get { return Id; }
		}

		public string DisplayName
		{
			get { return m_displayName; }
			set { m_displayName = value; m_changed(this); }
		}

		public bool IsVisible
		{
			get { return m_isVisible; }
			set { m_isVisible = value; m_changed(this); }
		}
	}
}
