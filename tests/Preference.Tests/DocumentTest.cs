using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Main.Preference;
using PELDEBEX.Client.Main.Preference.Document;
using PELDEBEX.Library.FormLibrary;
using Xunit;

namespace Preference.Tests
{
	/// <summary>A test of the document pages: message boxes are answered Yes (or OK) and recorded.</summary>
	public abstract class DocumentTest : PageTest
	{
		protected readonly List<string> m_messages = new List<string>();

		protected DocumentTest()
		{
			PELDEBEXMessageBox.Answer = (text, caption, buttons) => { m_messages.Add(text); return buttons == MessageBoxButtons.OK ? DialogResult.OK : DialogResult.Yes; };
		}

		/// <summary>Clicks Add and types a name in the new row's editor.</summary>
		protected static void AddRow(object page, string button, TreeList list, string name)
		{
			Field<SimpleButton>(page, button).PerformClick();
			list.ActiveEditor.EditValue = name;
		}

		/// <summary>
		/// Runs an action that opens a dialog, and answers the dialog once it shows; a failure while
		/// answering closes the dialog and is thrown when the action returns.
		/// </summary>
		protected static void WithDialog<T>(Action open, Action<T> answer) where T : Form
		{
			Exception failure = null;
			EventHandler idle = null;
			idle = (s, e) =>
			{
				T dialog = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Modal);
				if (dialog != null && dialog.Visible && dialog.IsHandleCreated)
				{
					Application.Idle -= idle;
					// Answered from the dialog's own message loop, once it runs.
					dialog.BeginInvoke(new Action(() =>
					{
						try
						{
							answer(dialog);
						}
						catch (Exception exception)
						{
							failure = exception;
							dialog.Close();
						}
					}));
				}
			};
			Application.Idle += idle;
			open();
			Application.Idle -= idle;
			// Lets Mono finish destroying the closed dialog before another opens.
			Application.DoEvents();
			if (failure != null)
			{
				throw failure;
			}
		}

		/// <summary>Fills the folder dialog and clicks OK.</summary>
		protected static void Answer(FrmAddDocumentFolder dialog, string name)
		{
			Field<TextEdit>(dialog, "tbName").Text = name;
			Field<SimpleButton>(dialog, "btnOk").PerformClick();
		}

		/// <summary>Types a new value in the focused cell.</summary>
		protected static void Retype(TreeList list, string name)
		{
			list.ShowEditor();
			list.ActiveEditor.EditValue = name;
		}
	}
}
