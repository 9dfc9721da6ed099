// Stand-in for the server's Word and email templates (PELDEBEX.ServerCluster.Common) and their
// service. A template's file is kept in the store beside it; Read hands the client a copy of the file
// in a folder of its own under the temporary folder (TempLoc), and Insert and UpdateWithFile store the
// file found at TempLoc.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PELDEBEX.ServerCluster.Server;

namespace PELDEBEX.ServerCluster.Common
{
	/// <summary>
	/// The kinds of template. The other version's names stand for the same kinds: Word and
	/// OfficeTemplate for Document, PreformedTemplate (HTML) for Email; UnknownTemplate is none yet.
	/// </summary>
	public enum MSWordTemplateType { Document, Email, Word = Document, OfficeTemplate = Document, PreformedTemplate = Email, UnknownTemplate = -1 }

	/// <summary>Which program field fills a merge field of a template.</summary>
	public class MSWordMapping
	{
		public Guid TemplateId { get; set; }

		public string MSWordFieldName { get; set; }

		public Guid FieldId { get; set; }
	}

	public class MSWordTemplate
	{
		public Guid Id { get; set; }

		public string TemplateName { get; set; }

		public MSWordTemplateType TemplateType { get; set; }

		public bool IsDefault { get; set; }

		public MSWordMapping[] Mappings { get; set; } = new MSWordMapping[0];

		public int Version { get; set; }

		public DateTime Timestamp { get; set; }
	}

	/// <summary>A template with the place of a local copy of its file.</summary>
	public class MSWordTemplateLong
	{
		public MSWordTemplate Template { get; set; }

		public string TempLoc { get; set; }
	}

	/// <summary>The stored file of a template.</summary>
	public class MSWordTemplateFile
	{
		public Guid TemplateId { get; set; }

		public string FileName { get; set; }

		/// <summary>The file's bytes in base64 (the store's XML writer takes text only).</summary>
		public string Content { get; set; }
	}

	public interface IMSWordTemplateDB
	{
		IList<MSWordTemplate> ReadAll(MSWordTemplateType type);

		MSWordTemplateLong Read(Guid id);

		Guid Insert(MSWordTemplateLong template);

		void Update(MSWordTemplate template);

		void UpdateWithFile(MSWordTemplateLong template);

		void Delete(Guid id);

		/// <summary>The merge-field names a template's fields can be mapped to.</summary>
		IList<MSWordField> ReadAllFields();
	}

	public class MSWordTemplateService : IMSWordTemplateDB
	{
		private readonly DataStore m_store;

		public MSWordTemplateService(DataStore store)
		{
			m_store = store;
		}

		private List<MSWordTemplate> Templates
		{
			get { return m_store.Table<MSWordTemplate>(); }
		}

		private List<MSWordTemplateFile> Files
		{
			get { return m_store.Table<MSWordTemplateFile>(); }
		}

		public IList<MSWordTemplate> ReadAll(MSWordTemplateType type)
		{
			return Templates.Where(t => t.TemplateType == type).Select(RecordCopies.Copy).ToList();
		}

		public MSWordTemplateLong Read(Guid id)
		{
			MSWordTemplate template = Templates.FirstOrDefault(t => t.Id == id);
			MSWordTemplateFile file = Files.FirstOrDefault(f => f.TemplateId == id);
			if (template == null)
			{
				return null;
			}
			var result = new MSWordTemplateLong { Template = RecordCopies.Copy(template) };
			if (file != null)
			{
				string folder = Path.Combine(Path.GetTempPath(), "PELDEBEX-templates", Guid.NewGuid().ToString("N"));
				Directory.CreateDirectory(folder);
				result.TempLoc = Path.Combine(folder, file.FileName);
				File.WriteAllBytes(result.TempLoc, Convert.FromBase64String(file.Content));
			}
			return result;
		}

		public Guid Insert(MSWordTemplateLong template)
		{
			MSWordTemplate record = RecordCopies.Copy(template.Template);
			record.Id = Guid.NewGuid();
			record.Version = 1;
			record.Timestamp = DateTime.Now;
			Templates.Add(record);
			Files.Add(new MSWordTemplateFile { TemplateId = record.Id, FileName = Path.GetFileName(template.TempLoc), Content = Convert.ToBase64String(File.ReadAllBytes(template.TempLoc)) });
			m_store.Save();
			return record.Id;
		}

		/// <summary>Stores the template's name, default flag and mappings as a new version.</summary>
		public void Update(MSWordTemplate template)
		{
			int index = Templates.FindIndex(t => t.Id == template.Id);
			if (index < 0)
			{
				return;
			}
			MSWordTemplate record = RecordCopies.Copy(template);
			record.Version = Templates[index].Version + 1;
			record.Timestamp = DateTime.Now;
			Templates[index] = record;
			m_store.Save();
		}

		public void UpdateWithFile(MSWordTemplateLong template)
		{
			Files.RemoveAll(f => f.TemplateId == template.Template.Id);
			Files.Add(new MSWordTemplateFile { TemplateId = template.Template.Id, FileName = Path.GetFileName(template.TempLoc), Content = Convert.ToBase64String(File.ReadAllBytes(template.TempLoc)) });
			Update(template.Template);
		}

		public void Delete(Guid id)
		{
			Templates.RemoveAll(t => t.Id == id);
			Files.RemoveAll(f => f.TemplateId == id);
			m_store.Save();
		}

		public IList<MSWordField> ReadAllFields()
		{
			return new MSWordFieldService(m_store).LoadAll();
		}
	}
}
