// Stand-in for the server's task properties (PELDEBEX.ServerCluster.Task) of the older task pages:
// one list of the types, statuses, priorities and projects a task can have. Edits are announced
// (INotifyPropertyChanged) so a list of them reports its changed items.
using System.ComponentModel;
using System.Runtime.CompilerServices;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Task
{
	/// <summary>What a task property is.</summary>
	public enum TaskPropertyType
	{
		Type,
		Status,
		Priority,
		Project,
	}

	public class TaskProperty : DefaultObjectBase, INotifyPropertyChanged
	{
		private int m_iconIndex;
		private bool m_isCompleted;

		public event PropertyChangedEventHandler PropertyChanged;

		public TaskPropertyType PropertyType { get; set; }

		public override string Name
		{
			get { return base.Name; }
			set { if (base.Name != value) { base.Name = value; Changed(); } }
		}

		public override bool IsDefault
		{
			get { return base.IsDefault; }
			set { if (base.IsDefault != value) { base.IsDefault = value; Changed(); } }
		}

		public int IconIndex
		{
			get { return m_iconIndex; }
			set { if (m_iconIndex != value) { m_iconIndex = value; Changed(); } }
		}

		/// <summary>Whether a task with this status counts as done.</summary>
		public bool IsCompleted
		{
			get { return m_isCompleted; }
			set { if (m_isCompleted != value) { m_isCompleted = value; Changed(); } }
		}

		private void Changed([CallerMemberName] string name = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
		}
	}
}
