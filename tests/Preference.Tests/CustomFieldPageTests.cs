/*
 * Exercises the five custom-field pages through one table of page factories and stored-field
 * readers, so each theory runs once per page name. Fields are added as a user would: Click presses
 * New, then Edit types the name and data type into the focused row. Edit returns whether the grid
 * accepted the value. Editable probes whether a cell's editor opens, which is how the locking
 * rules for saved fields are checked. The combo-values dialog is modal, so a timer started before
 * it opens fills in the values and presses OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Main.Preference;
using PELDEBEX.ServerCluster.MetaData;
using Xunit;

namespace Preference.Tests
{
	/// <summary>
	/// The custom-field pages: define a field, and the rules on saved fields, data types and names.
	/// </summary>
	public class CustomFieldPageTests : PageTest
	{
		/// <summary>
		/// Each entry pairs a factory for a new page with a reader of the field definitions the
		/// server stored for that entity.
		/// </summary>
		private static readonly Dictionary<string, (Func<BasePreference> Page, Func<IEnumerable<IEntityMeta>> Stored)> Pages =
			new Dictionary<string, (Func<BasePreference>, Func<IEnumerable<IEntityMeta>>)>
			{
				["Company"] = (() => new CtrlCompanyCustomField(), () => ServerProvider.Server.CompanyMetaDB.LoadAll()),
				["Contact"] = (() => new CtrlContactCustomField(), () => ServerProvider.Server.ContactMetaDB.LoadAll()),
				["Opportunity"] = (() => new CtrlOpportunityCustomField(), () => ServerProvider.Server.OpportunityMetaDB.LoadAll()),
				["Project"] = (() => new CtrlProjectCustomField(), () => ServerProvider.Server.ProjectMetaDB.LoadAll()),
				["Task"] = (() => new CtrlTaskCustomField(), () => ServerProvider.Server.TaskMetaDB.LoadAll()),
			};

		public static IEnumerable<object[]> PageNames
		{
			// Yields one argument array per key for MemberData, five runs in all.
			get { return Pages.Keys.Select(name => new object[] { name }); }
		}

		private static void Click(Control button)
		{
			// Calls Button's protected OnClick, so the control passed must be a Button; this
			// bypasses PerformClick's check that the control can be selected.
			typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
		}

		/// <summary>Adds a field as a user does: New, then its name and data type.</summary>
		private static int AddField(BasePreference page, GridView view, string name, DataType type)
		{
			Click(Field<Control>(page, "m_cmdNew"));
			// New focuses the added row, so its handle is read from the view.
			int row = view.FocusedRowHandle;
			Assert.True(Edit(view, row, "FieldName", name));
			Assert.True(Edit(view, row, "DataType", type));
			return row;
		}

		/// <summary>Whether the cell's editor opens.</summary>
		private static bool Editable(GridView view, int row, string field)
		{
			view.FocusedRowHandle = row;
			view.FocusedColumn = view.Columns[field];
			// ShowEditor opens an editor only where the view allows one; HideEditor closes it so
			// the next probe starts with no editor open.
			view.ShowEditor();
			bool editing = view.IsEditing;
			view.HideEditor();
			return editing;
		}

		[Theory]
		[MemberData(nameof(PageNames))]
		public void PageDefinesAComboFieldWithItsValuesAndTabName(string name)
		{
			BasePreference page = Open(Pages[name].Page());
			GridView view = Field<GridView>(page, "m_grvMain");
			Field<TextEdit>(page, "m_txtTabName").Text = "Extras";
			int row = AddField(page, view, "Colour", DataType.Combo);
			// Length is set to 20 on the combo field and is expected back unchanged after saving.
			Assert.True(Edit(view, row, "Length", 20));

			var timer = new Timer { Interval = 20 };
			timer.Tick += (s, e) =>
			{
				FrmComboValue dialog = Application.OpenForms.OfType<FrmComboValue>().FirstOrDefault(f => f.Visible);
				if (dialog != null)
				{
					timer.Dispose();
					// The two lines become the two stored values, "Red" then "Blue".
					Field<MemoEdit>(dialog, "m_memoValue").Text = "Red" + Environment.NewLine + "Blue";
					Field<SimpleButton>(dialog, "m_btnOK").PerformClick();
				}
			};
			view.FocusedColumn = view.Columns["DataValues"];
			view.ShowEditor();
			timer.Start();
			// The DataValues editor holds a single button that opens the values dialog; the timer
			// is already running so it can answer the modal dialog.
			view.ActiveEditor.Controls.OfType<Button>().Single().PerformClick();
			view.CloseEditor();
			Assert.True(page.Apply());

			// A newly opened page stores exactly one field.
			IEntityMeta stored = Pages[name].Stored().Single();
			Assert.Equal(("Colour", DataType.Combo, 20), (stored.Name, stored.DataType, stored.Length));
			Assert.Equal(new[] { "Red", "Blue" }, stored.DataValues);
			Assert.Equal("Extras", Field<TextEdit>(Open(Pages[name].Page()), "m_txtTabName").Text);
		}

		[Fact]
		public void APageOpenedIsNotChanged()
		{
			Assert.False(Open(new CtrlCompanyCustomField()).IfModified);
		}

		[Fact]
		public void SavedFieldsLockTypeLengthAndMultiSelectAndNamesAreChecked()
		{
			BasePreference page = Open(new CtrlCompanyCustomField());
			GridView view = Field<GridView>(page, "m_grvMain");
			// Once saved and reopened, row 0 is the combo field and row 1 the text field.
			AddField(page, view, "Colour", DataType.Combo);
			AddField(page, view, "Note", DataType.Text);
			Assert.True(page.Apply());

			page = Open(new CtrlCompanyCustomField());
			view = Field<GridView>(page, "m_grvMain");
			// Saved fields lock data type, length and multi-select; a saved combo's values stay
			// editable, while a text field has none to edit.
			Assert.False(Editable(view, 0, "DataType") || Editable(view, 0, "Length") || Editable(view, 0, "MultiSelect"));
			Assert.True(Editable(view, 0, "DataValues"));
			Assert.False(Editable(view, 1, "DataValues"));

			page = Open(new CtrlCompanyCustomField());
			view = Field<GridView>(page, "m_grvMain");
			int row = AddField(page, view, "Size", DataType.Text);
			// A new text row allows a length but no values or multi-select; switching to Date
			// locks Length, and switching to Combo opens values and multi-select.
			Assert.True(Editable(view, row, "Length"));
			Assert.False(Editable(view, row, "DataValues") || Editable(view, row, "MultiSelect"));
			Assert.True(Edit(view, row, "DataType", DataType.Date));
			Assert.False(Editable(view, row, "Length"));
			Assert.True(Edit(view, row, "DataType", DataType.Combo));
			Assert.True(Editable(view, row, "DataValues") && Editable(view, row, "MultiSelect"));

			// A padded " Public " section and the field name "website" are refused, while "Extra"
			// is accepted.
			Assert.False(Edit(view, row, "SectionName", " Public "));
			Assert.False(Edit(view, row, "FieldName", "website"));
			Assert.True(Edit(view, row, "SectionName", "Extra"));
		}
	}
}
