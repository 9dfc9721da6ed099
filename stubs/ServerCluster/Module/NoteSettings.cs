// Stand-in for the server's note settings record: which automatic notes are made.
using System;

namespace PELDEBEX.ServerCluster.Module
{
	public class NoteSettings
	{
		public Guid Id { get; set; }

		public bool CallOutNote { get; set; }

		public bool SMSNote { get; set; }

		public bool EmailNote { get; set; }

		public bool CallOnNote { get; set; }
	}
}
