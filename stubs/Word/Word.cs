// Stand-in for Microsoft Word, the host program driven through Microsoft.Office.Interop.Word. It works
// on .docx files (a zip whose word/document.xml holds the text): Documents.Add makes a new document
// from a template file, Documents.Open opens a file, Fields lists the document's fields (simple and
// complex field codes), Save writes document.xml back. While Word is visible each open document shows
// in a plain window with its text; closing the window closes the document, which raises its Close event.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Word
{
	public delegate void DocumentEvents2_CloseEventHandler();

	public interface DocumentEvents2_Event
	{
		event DocumentEvents2_CloseEventHandler Close;
	}

	public interface Application
	{
		Application Application { get; }

		Documents Documents { get; }

		bool Visible { get; set; }

		void Quit();

		void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument);
	}

	public class ApplicationClass : Application
	{
		private bool m_visible;

		public ApplicationClass()
		{
			Documents = new Documents(this);
		}

		public Application Application
		{
			get { return this; }
		}

		public Documents Documents { get; }

		public bool Visible
		{
			get { return m_visible; }
			set
			{
				m_visible = value;
				foreach (Document document in Documents.ToList())
				{
					document.ShowWindow(value);
				}
			}
		}

		/// <summary>Closes every open document without saving it.</summary>
		public void Quit()
		{
			foreach (Document document in Documents.ToList())
			{
				document.Close();
			}
		}

		public void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument)
		{
			Quit();
		}
	}

	public class Documents : IEnumerable<Document>
	{
		private readonly List<Document> m_documents = new List<Document>();
		private readonly ApplicationClass m_application;

		internal Documents(ApplicationClass application)
		{
			m_application = application;
		}

		public int Count
		{
			get { return m_documents.Count; }
		}

		/// <summary>A new, unsaved document with the template's content.</summary>
		public Document Add(ref object template)
		{
			return Keep(new Document(this, File.ReadAllBytes((string)template), null));
		}

		/// <summary>As <see cref="Add(ref object)"/>; the other arguments are left at their defaults.</summary>
		public Document Add(ref object template, ref object newTemplate, ref object documentType, ref object visible)
		{
			return Add(ref template);
		}

		public Document Open(ref object fileName)
		{
			string path = Path.GetFullPath((string)fileName);
			return Keep(new Document(this, File.ReadAllBytes(path), path));
		}

		internal void Remove(Document document)
		{
			m_documents.Remove(document);
		}

		private Document Keep(Document document)
		{
			m_documents.Add(document);
			document.ShowWindow(m_application.Visible);
			return document;
		}

		public IEnumerator<Document> GetEnumerator()
		{
			return m_documents.ToList().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	public class Document : DocumentEvents2_Event
	{
		private static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
		private const string BodyEntry = "word/document.xml";

		private readonly Documents m_owner;
		private readonly byte[] m_package;
		private readonly XDocument m_body;
		private Form m_window;
		private bool m_closing;

		internal Document(Documents owner, byte[] package, string fullName)
		{
			m_owner = owner;
			m_package = package;
			FullName = fullName ?? string.Empty;
			using (var zip = new ZipArchive(new MemoryStream(package), ZipArchiveMode.Read))
			using (Stream body = zip.GetEntry(BodyEntry).Open())
			{
				m_body = XDocument.Load(body);
			}
		}

		private DocumentEvents2_CloseEventHandler m_close;

		event DocumentEvents2_CloseEventHandler DocumentEvents2_Event.Close
		{
			add { m_close += value; }
			remove { m_close -= value; }
		}

		public string FullName { get; }

		public string Name
		{
			get { return Path.GetFileName(FullName); }
		}

		/// <summary>The document's fields, each with its code.</summary>
		public Fields Fields
		{
			get { return new Fields(ReadFieldCodes().Select(code => new Field(code))); }
		}

		/// <summary>The text of the document, a line for each paragraph.</summary>
		public string Text
		{
			get { return string.Join(Environment.NewLine, m_body.Descendants(W + "p").Select(p => string.Concat(p.Descendants(W + "t").Select(t => t.Value)))); }
		}

		/// <summary>Writes the document back to its file.</summary>
		public void Save()
		{
			if (FullName.Length == 0)
			{
				throw new InvalidOperationException("The document has no file yet.");
			}
			var stream = new MemoryStream();
			stream.Write(m_package, 0, m_package.Length);
			using (var zip = new ZipArchive(stream, ZipArchiveMode.Update, true))
			{
				zip.GetEntry(BodyEntry).Delete();
				using (Stream body = zip.CreateEntry(BodyEntry).Open())
				{
					m_body.Save(body);
				}
			}
			File.WriteAllBytes(FullName, stream.ToArray());
		}

		/// <summary>Closes the document (raising Close first) and its window.</summary>
		private void CloseDocument()
		{
			if (m_closing)
			{
				return;
			}
			m_closing = true;
			m_close?.Invoke();
			m_owner.Remove(this);
			m_window?.Dispose();
			m_window = null;
		}

		internal void ShowWindow(bool visible)
		{
			if (!visible)
			{
				m_window?.Hide();
				return;
			}
			if (m_window == null)
			{
				m_window = new Form { Text = Name, Width = 600, Height = 400 };
				m_window.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = Text });
				m_window.FormClosed += (s, e) => { m_window = null; CloseDocument(); };
			}
			m_window.Show();
		}

		public void Close()
		{
			CloseDocument();
		}

		/// <summary>The codes of simple fields, and of complex fields (the instruction text between begin and separate).</summary>
		private IEnumerable<string> ReadFieldCodes()
		{
			foreach (XElement element in m_body.Descendants())
			{
				if (element.Name == W + "fldSimple")
				{
					yield return (string)element.Attribute(W + "instr");
				}
			}
			StringBuilder code = null;
			foreach (XElement element in m_body.Descendants())
			{
				if (element.Name == W + "fldChar")
				{
					string type = (string)element.Attribute(W + "fldCharType");
					if (type == "begin")
					{
						code = new StringBuilder();
					}
					else if (code != null)
					{
						yield return code.ToString();
						code = null;
					}
				}
				else if (element.Name == W + "instrText" && code != null)
				{
					code.Append(element.Value);
				}
			}
		}
	}

	public class Fields : IEnumerable<Field>
	{
		private readonly List<Field> m_fields;

		internal Fields(IEnumerable<Field> fields)
		{
			m_fields = fields.ToList();
		}

		public int Count
		{
			get { return m_fields.Count; }
		}

		public IEnumerator<Field> GetEnumerator()
		{
			return m_fields.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	public class Field
	{
		internal Field(string code)
		{
			Code = new Range(code);
		}

		public Range Code { get; }
	}

	public class Range
	{
		internal Range(string text)
		{
			Text = text;
		}

		public string Text { get; }
	}
}
