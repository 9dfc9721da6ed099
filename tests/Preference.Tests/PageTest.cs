using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Main.Preference;
using PELDEBEX.Library.FormLibrary;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Preference.Tests
{
	/// <summary>
	/// Gives each test its own data folder, signed in as admin, and opens pages in a window, as the dialog does;
	/// a message box answer a test sets ends with the test.
	/// </summary>
	public abstract class PageTest : IDisposable
	{
		private readonly string m_dataFolder = Path.Combine(Path.GetTempPath(), "peldebex-test-" + Guid.NewGuid().ToString("N"));

		private Form m_host;

		protected PageTest()
		{
			Directory.CreateDirectory(m_dataFolder);
			Environment.SetEnvironmentVariable("PELDEBEX_DATA", m_dataFolder);
			ServerProvider.Connect();
			ServerProvider.SignIn("admin");
		}

		protected string DataFolder
		{
			get { return m_dataFolder; }
		}

		/// <summary>Shows the page, which loads it.</summary>
		protected T Open<T>(T page) where T : BasePreference
		{
			m_host?.Dispose();
			m_host = new Form();
			page.Dock = DockStyle.Fill;
			m_host.Controls.Add(page);
			m_host.Show();
			Application.DoEvents();
			return page;
		}

		/// <summary>A control of the page, by its field name.</summary>
		protected static T Field<T>(object owner, string name)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (field != null)
				{
					return (T)field.GetValue(owner);
				}
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		/// <summary>Edits a grid cell as a user does; false when the cell refuses the editor or the value.</summary>
		protected static bool Edit(GridView view, int row, string field, object value)
		{
			view.FocusedRowHandle = row;
			view.FocusedColumn = view.Columns[field];
			view.ShowEditor();
			view.EditingValue = value;
			view.CloseEditor();
			view.HideEditor();
			return Equals(view.GetRowCellValue(row, view.Columns[field]), value);
		}

		public virtual void Dispose()
		{
			PELDEBEXMessageBox.Answer = null;
			m_host?.Dispose();
			Environment.SetEnvironmentVariable("PELDEBEX_DATA", null);
			Directory.Delete(m_dataFolder, true);
		}
	}
}
