// Stand-in for the server's file transfer: files are kept in the store and handed to the client
// as bytes or as a file in the client's temporary folder.
using System;
using System.IO;
using System.Linq;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Server
{
	public class BinaryFileTransferImpl
	{
		private readonly DataStore m_store;

		public BinaryFileTransferImpl(DataStore store)
		{
			m_store = store;
		}

		/// <summary>Stores bytes as a new file and returns its id.</summary>
		public Guid SaveStreamFile(byte[] data, FileUploadArgs args)
		{
			var file = new BinaryFile
			{
				Id = Guid.NewGuid(),
				FileName = Path.GetFileName(args.Filename),
				Type = args.Type,
				OwnerId = args.Owner.Id,
				Content = Convert.ToBase64String(data),
			};
			m_store.Table<BinaryFile>().Add(file);
			m_store.Save();
			return file.Id;
		}

		/// <summary>Stores the client file the arguments name as a new file and returns its id.</summary>
		public Guid UploadFromClientToServer(FileUploadArgs args)
		{
			return SaveStreamFile(File.ReadAllBytes(args.Filename), args);
		}

		public byte[] OpenStreamFile(Guid id)
		{
			return Convert.FromBase64String(Find(id).Content);
		}

		/// <summary>Writes a stored file into the temporary folder and returns its path.</summary>
		public string DownloadFromServerToClient(Guid id)
		{
			BinaryFile file = Find(id);
			string folder = Path.Combine(Path.GetTempPath(), id.ToString("N"));
			Directory.CreateDirectory(folder);
			string path = Path.Combine(folder, file.FileName);
			File.WriteAllBytes(path, Convert.FromBase64String(file.Content));
			return path;
		}

		private BinaryFile Find(Guid id)
		{
			BinaryFile file = m_store.Table<BinaryFile>().FirstOrDefault(f => f.Id == id);
			if (file == null)
			{
				throw new FileNotFoundException("No stored file " + id);
			}
			return file;
		}
	}
}
