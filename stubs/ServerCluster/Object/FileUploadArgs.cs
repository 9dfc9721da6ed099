// Stand-in for the server's file transfer arguments: who owns the file, what it is for, and the
// client file it comes from.
namespace PELDEBEX.ServerCluster.Object
{
	public enum BinaryFileUploadType
	{
		InvoiceCompanyLogo,
		InvoiceTemplate,
	}

	public class FileUploadArgs
	{
		public FileUploadArgs(Entity owner, BinaryFileUploadType type, string filename)
		{
			Owner = owner;
			Type = type;
			Filename = filename;
		}

		public Entity Owner { get; }

		public BinaryFileUploadType Type { get; }

		public string Filename { get; set; }
	}
}
