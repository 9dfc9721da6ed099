// Stand-in for the server's calendar category records: name, icon and background colour. Edits are
// announced (INotifyPropertyChanged) so a list of them reports its changed items.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace PELDEBEX.ServerCluster.Calendar
{
	public class CalendarCategory : INotifyPropertyChanged
	{
		private string m_name;
		private int m_iconIndex;
		private Color m_backgroundColour;

		public event PropertyChangedEventHandler PropertyChanged;

		public Guid Id { get; set; } = Guid.NewGuid();

		public string Name
		{
			get { return m_name; }
			set { Set(ref m_name, value); }
		}

		public int IconIndex
		{
			get { return m_iconIndex; }
			set { Set(ref m_iconIndex, value); }
		}

		[XmlIgnore]
		public Color BackgroundColour
		{
			get { return m_backgroundColour; }
			set { Set(ref m_backgroundColour, value); }
		}

		/// <summary>The colour as stored (ARGB).</summary>
		[Browsable(false)]
		public int BackgroundColourArgb
		{
			get { return m_backgroundColour.ToArgb(); }
			set { m_backgroundColour = Color.FromArgb(value); }
		}

		private void Set<T>(ref T field, T value, [CallerMemberName] string name = null)
		{
			if (!Equals(field, value))
			{
				field = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
			}
		}
	}
}
