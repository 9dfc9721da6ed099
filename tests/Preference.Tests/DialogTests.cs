/*
 * Tests the preference dialog as a whole: which pages its tree offers, which page each node shows,
 * and how OK, Apply and Cancel treat changed pages. Show builds a new form, optionally asks it for
 * a starting page, shows it and pumps messages so it loads. m_form keeps that form for the Tree,
 * Shown, Node and Open helpers and for Dispose. Open focuses a tree node and returns the page
 * placed first in the cache panel.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Framework.Preference.EventArgs;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Main.Preference;
using PELDEBEX.Library.FormLibrary;
using Xunit;

namespace Preference.Tests
{
	public class DialogTests : PageTest
	{
		/// <summary>
		/// Holds the form created by the last Show, which Dispose releases.
		/// </summary>
		private FrmPreference m_form;

		private FrmPreference Show(PreferenceType? page = null)
		{
			m_form = new FrmPreference();
			if (page != null)
			{
				// The page request is made before Show, so the form opens on that page.
				m_form.PerformAction("Preference.Action.RequestAction", null, new PreferenceTypeEventArgs(page.Value));
			}
			m_form.Show();
			Application.DoEvents();
			return m_form;
		}

		private TreeList Tree
		{
			get { return Field<TreeList>(m_form, "m_treList"); }
		}

		private BasePreference Shown
		{
			// The shown page is taken to be the first control of the cache panel.
			get { return (BasePreference)Field<PanelControl>(m_form, "m_pnlCache").Controls[0]; }
		}

		private TreeListNode Node(PreferenceType type)
		{
			// Searches the top-level nodes and their direct children only; First throws if the
			// type is not among them.
			return Tree.Nodes.Concat(Tree.Nodes.SelectMany(n => n.Nodes)).First(n => (PreferenceType)n.Tag == type);
		}

		private BasePreference Open(PreferenceType type)
		{
			Tree.FocusedNode = Node(type);
			return Shown;
		}

		[Fact]
		public void TreeHoldsThePagesOfTheSignedInUser()
		{
			Show();
			// The default signed-in user sees these ten top-level nodes in this order, with the
			// general page shown first.
			Assert.Equal(new[] { "GENERAL", "FILTER", "Web", "DESKTOP NOTIFICATION", "SEARCH", "PERSONAL INFO", "Company", "Contact", "DOCUMENT", "Task" },
				Tree.Nodes.Select(n => (string)n[0]));
			Assert.IsType<CtrlGeneral>(Shown);
			// The first form is disposed before the next Show replaces m_form.
			m_form.Dispose();

			// Signed in as "user", the Web node and the CompanyAccounting child of Company are
			// missing.
			ServerProvider.SignIn("user");
			Show();
			Assert.DoesNotContain(PreferenceType.Web, Tree.Nodes.Select(n => (PreferenceType)n.Tag));
			Assert.DoesNotContain(PreferenceType.CompanyAccounting, Node(PreferenceType.Company).Nodes.Select(n => (PreferenceType)n.Tag));
		}

		[Fact]
		public void NodesOpenTheirPagesAndGroupsTheirFirstChildsPage()
		{
			Show(PreferenceType.Filter);
			Assert.IsType<CtrlActivityLog>(Shown);
			Assert.IsType<CtrlLinking>(Open(PreferenceType.Web));
			Assert.IsType<CtrlCompanyMandatoryField>(Open(PreferenceType.CompanyAccounting));
			// A group node shows its first child's page, titled with the group and the child, and
			// expands.
			BasePreference page = Open(PreferenceType.Company);
			Assert.IsType<CtrlCompanySummaryPage>(page);
			Assert.Equal("Company - EMAIL", Field<LabelControl>(page, "m_lblTitle").Text);
			Assert.True(Node(PreferenceType.Company).Expanded);

			// Opening another group expands it and collapses the group opened before.
			Open(PreferenceType.Contact);
			Assert.True(Node(PreferenceType.Contact).Expanded);
			Assert.False(Node(PreferenceType.Company).Expanded);
		}

		[Fact]
		public void OkSavesEveryChangedPageAndCloses()
		{
			Show();
			var apply = Field<SimpleButton>(m_form, "m_btnApply");
			Assert.False(apply.Enabled);
			// Changing a value on any page enables Apply.
			Field<SpinEdit>(Open(PreferenceType.Filter), "m_xseCalendarActivityLog").Value = 12;
			Assert.True(apply.Enabled);
			Field<CheckEdit>(Open(PreferenceType.DocumentGeneral), "m_chkPromptCheckedOutDocument").Checked = false;
			// OK saves the page still shown and also the one left earlier, then hides the form.
			Field<SimpleButton>(m_form, "m_btnOK").PerformClick();
			Application.DoEvents();

			Assert.False(m_form.Visible);
			ActivityLog.InstanceOf().LoadConfig();
			DocumentGeneral.InstanceOf().LoadConfig();
			Assert.Equal(12, ActivityLog.CalendarDaysToKeep);
			Assert.False(DocumentGeneral.InstanceOf().PromptCheckedOutDocument);
		}

		[Fact]
		public void AFailingPageKeepsTheDialogOpenWithApplyEnabled()
		{
			string prompt = null;
			// prompt keeps only the first message; YesNoCancel boxes are answered Yes, all others
			// OK.
			PELDEBEXMessageBox.Answer = (text, caption, buttons) => { prompt = prompt ?? text; return buttons == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK; };
			Show();
			BasePreference page = Open(PreferenceType.TaskCustom);
			Field<SimpleButton>(page, "m_cmdNew").PerformClick();
			// Marking the new row as default makes the save fail, so OK keeps the form open with
			// Apply enabled.
			Assert.True(Edit(Field<GridView>(page, "m_grvMain"), 3, "IsDefault", true));
			Field<SimpleButton>(m_form, "m_btnOK").PerformClick();
			Application.DoEvents();
			Assert.True(m_form.Visible);
			Assert.True(Field<SimpleButton>(m_form, "m_btnApply").Enabled);

			// Cleared so that only messages raised by Cancel are recorded; the form stays open
			// after Cancel.
			prompt = null;
			Field<SimpleButton>(m_form, "m_btnCancel").PerformClick();
			Assert.Equal("999", prompt);
			Assert.True(m_form.Visible);
		}

		public override void Dispose()
		{
			// The null check covers tests that never called Show.
			m_form?.Dispose();
			base.Dispose();
		}
	}
}
