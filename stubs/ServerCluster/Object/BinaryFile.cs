// Stand-in for the server's stored file: its bytes (as base64 text, which the store's writer
// takes), name, kind and owner.
using System;

namespace PELDEBEX.ServerCluster.Object
{
	public class BinaryFile
	{
		public Guid Id { get; set; }

		public string FileName { get; set; }

		public BinaryFileUploadType Type { get; set; }

		public Guid OwnerId { get; set; }

		public string Content { get; set; }
	}
}
