using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Search.EventArgs;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Search
{
	/// <summary>
	/// The search module, as far as the preferences need it: it hosts the editor of the search
	/// options, which it is given with "Load SearchOptions Args" and hands back with
	/// "Get SearchOptions Args".
	/// </summary>
	public class SearchModule : IModule
	{
		public const string ModuleName = "SearchModule";

		public const string LoadOptionsAction = "Load SearchOptions Args";

		public const string GetOptionsAction = "Get SearchOptions Args";

		/// <summary>The string ids of the result columns, in the order of the widths.</summary>
		private static readonly string[] s_fieldNames = { "SearchOptions_NameWidth", "SearchOptions_TypeWidth" };

		private readonly Dictionary<string, CheckEdit> m_optionEdits = new Dictionary<string, CheckEdit>();

		private readonly List<SpinEdit> m_widthEdits = new List<SpinEdit>();

		private SearchOptionsArgs m_args = new SearchOptionsArgs(new string[0], new int[0], false);

		private bool m_modified;

		/// <summary>Holds nothing to free: its editors belong to the container it was shown in.</summary>
		public void Dispose()
		{
		}

		/// <summary>The module raises no events, so it keeps no listener.</summary>
		public void AddSupportedEvent(ModuleEventKeys eventKey, EventModuleHandler handler, bool asynchronous)
		{
		}

		public object PerformAction(string action, object sender, object args)
		{
			switch (action)
			{
				case LoadOptionsAction:
					m_args = (SearchOptionsArgs)args;
					m_modified = false;
					ShowOptions();
					return null;
				case GetOptionsAction:
					return ReadOptions();
				default:
					return null;
			}
		}

		/// <summary>Shows one check box for each entity kind searched and one width box for each result column.</summary>
		public DialogResult ShowUI(bool bShowStatusBar, Control parent, bool fill)
		{
			var layout = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, Dock = fill ? DockStyle.Fill : DockStyle.None, AutoScroll = true };
			m_optionEdits.Clear();
			m_widthEdits.Clear();
			foreach (string option in Enum.GetNames(typeof(EntityType)))
			{
				var edit = new CheckEdit { Text = LanguageService.GetString(option), Width = 300 };
				edit.EditValueChanged += (s, e) => m_modified = true;
				m_optionEdits[option] = edit;
				layout.Controls.Add(edit);
			}
			foreach (string field in s_fieldNames)
			{
				layout.Controls.Add(new LabelControl { Text = LanguageService.GetString(field) });
				var edit = new SpinEdit();
				edit.Properties.IsFloatValue = false;
				edit.Properties.MinValue = 10;
				edit.Properties.MaxValue = 1000;
				edit.EditValueChanged += (s, e) => m_modified = true;
				m_widthEdits.Add(edit);
				layout.Controls.Add(edit);
			}
			parent.Controls.Add(layout);
			ShowOptions();
			return DialogResult.None;
		}

		private void ShowOptions()
		{
			foreach (KeyValuePair<string, CheckEdit> pair in m_optionEdits)
			{
				pair.Value.Checked = m_args.Options.Contains(pair.Key);
			}
			for (int i = 0; i < m_widthEdits.Count && i < m_args.FieldWidths.Length; i++)
			{
				m_widthEdits[i].Value = m_args.FieldWidths[i];
			}
			m_modified = false;
		}

		private SearchOptionsArgs ReadOptions()
		{
			if (m_optionEdits.Count == 0)
			{
				return m_args;
			}
			string[] options = m_optionEdits.Where(pair => pair.Value.Checked).Select(pair => pair.Key).ToArray();
			int[] widths = m_widthEdits.Select(edit => (int)edit.Value).ToArray();
			return new SearchOptionsArgs(options, widths, m_modified);
		}
	}
}
