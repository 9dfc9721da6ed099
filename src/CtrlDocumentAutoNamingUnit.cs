/*
 * A settings control for building a document auto-naming format string. A check box enables the
 * settings panel, two tree lists show document fields and entity fields with optional date or time
 * formats, and clicking a row inserts a token at the caret in the format memo. Subclasses supply
 * and store state through the protected virtual _Load and _Save hooks, which by default return
 * disabled, a null format and no entity fields. LoadSettings has to fill both lists first, because
 * SaveSettings rejects any $ or # token whose name is not in the matching list. Language changes
 * re-apply the captions on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Controls;

using PELDEBEX.Client.Config;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.Library.FormLibrary;
using DevExpress.XtraEditors.Repository;
using System.ComponentModel;

namespace PELDEBEX.Client.Main.Preference
{
	public class CtrlDocumentAutoNamingUnit : UserControl
	{
		/// <summary>
		/// Bound as the tree list data sources; a focused node's Id is used as an index into these
		/// lists.
		/// </summary>
		private List<DocumentAutoNamingField> m_lstEntityFields;
		private List<DocumentAutoNamingField> m_lstDocumentFields;
		/// <summary>
		/// True while LoadSettings rebinds the lists, so that _OnShowEditor ignores editor requests
		/// during the rebind.
		/// </summary>
		private bool m_bInternalChanging;
		private RepositoryItemTextEdit m_riTextEditDocument;
		private RepositoryItemTextEdit m_riTextEditEntity;

		private IContainer components;
		private CheckEdit m_ckRequired;
		private Panel m_pnlSettings;
		private LabelControl m_lblVariable;
		private LabelControl m_lblTip;
		private TreeList m_lvwDocumentFields;
		private TreeListColumn m_clnColn;
		private TreeListColumn m_clnFormat1;
		private TreeList m_lvwEntityFields;
		private TreeListColumn m_clnColnName;
		private TreeListColumn m_clnFormat2;
		private Label m_lblFormat;
		private MemoEdit m_txtFormat;
		private RepositoryItemComboBox m_cbxCustomFormat1;
		private RepositoryItemComboBox m_cbxCustomFormat2;

		protected virtual bool _LoadEnabled()
		{
			return false;
		}

		protected virtual string _LoadFormatString()
		{
			return null;
		}

		protected virtual IList<DocumentAutoNamingField> _LoadEntityFields()
		{
			return new List<DocumentAutoNamingField>();
		}

		protected virtual void _SaveEnabled(bool enabled)
		{
		}

		protected virtual void _SaveFormatString(string formatString)
		{
		}

		/// <summary>
		/// The lists exist before InitializeComponent, the combos are filled once the controls
		/// exist, and events are wired last.
		/// </summary>
		public CtrlDocumentAutoNamingUnit()
		{
			m_lstEntityFields = new List<DocumentAutoNamingField>();
			m_lstDocumentFields = new List<DocumentAutoNamingField>();

			InitializeComponent();

			_LoadComboBoxDateFormat();
			_RegisterEvents();
		}

		private void _LoadComboBoxDateFormat()
		{
			// This static timestamp is set once here, before any format items are created.
			DateTimeFormatItem.Now = DateTime.Now;

			// Both combo boxes get the same items: every date format first, then every time
			// format.
			foreach (string fmt in DocumentAutoNaming.InstanceOf().DateFormats)
			{
				m_cbxCustomFormat1.Items.Add(new DateTimeFormatItem(fmt));
				m_cbxCustomFormat2.Items.Add(new DateTimeFormatItem(fmt));
			}

			foreach (string fmt in DocumentAutoNaming.InstanceOf().TimeFormats)
			{
				m_cbxCustomFormat1.Items.Add(new DateTimeFormatItem(fmt));
				m_cbxCustomFormat2.Items.Add(new DateTimeFormatItem(fmt));
			}

			m_riTextEditDocument = new RepositoryItemTextEdit { ReadOnly = true };
			m_lvwDocumentFields.RepositoryItems.Add(m_riTextEditDocument);

			m_riTextEditEntity = new RepositoryItemTextEdit { ReadOnly = true };
			m_lvwEntityFields.RepositoryItems.Add(m_riTextEditEntity);

			_ApplyLanguage();
		}

		private void _RegisterEvents()
		{
			Load += _OnLoad;
			m_ckRequired.CheckedChanged += _OnEnableChanged;
			m_lvwDocumentFields.ShowingEditor += _OnShowEditor;
			m_lvwDocumentFields.Click += _OnFieldsClick;
			m_lvwEntityFields.ShowingEditor += _OnShowEditor;
			m_lvwEntityFields.Click += _OnFieldsClick;
			LanguageService.LanguageChanged += _OnLanguageChanged;
		}

		public void LoadSettings()
		{
			// The panel is enabled directly because CheckedChanged may not fire if the loaded
			// value equals the current state.
			m_ckRequired.Checked = m_pnlSettings.Enabled = _LoadEnabled();
			m_txtFormat.Text = _LoadFormatString();
			m_bInternalChanging = true;
			m_lstDocumentFields.Clear();
			int order = 0;
			// Order records each field's position in the source order before the sort by name. For
			// example, source fields B and A get Order 0 and 1, and the list then reads A, B.
			foreach (DocumentAutoNamingField field in DocumentAutoNaming.InstanceOf().DocumentFields)
			{
				field.Order = order++;
				m_lstDocumentFields.Add(field);
			}
			m_lstDocumentFields.Sort(new DocumentAutoNamingField.FieldComparerByName());
			foreach (DocumentAutoNamingField field in m_lstDocumentFields)
			{
				// Each field is reset to its type's default format, and non-date and non-time
				// types get null, so their tokens carry no parenthesised format.
				field.Format = _GetDefaultFormat(field.DataType);
			}
			m_lvwDocumentFields.DataSource = m_lstDocumentFields;

			m_lstEntityFields.Clear();
			m_lstEntityFields.AddRange(_LoadEntityFields());
			m_lstEntityFields.Sort(new DocumentAutoNamingField.FieldComparerByName());
			foreach (DocumentAutoNamingField field in m_lstEntityFields)
			{
				field.Format = _GetDefaultFormat(field.DataType);
			}
			m_lvwEntityFields.DataSource = m_lstEntityFields;
			m_bInternalChanging = false;
		}

		/// <summary>
		/// On an invalid format the method shows an error and returns false without calling either
		/// save hook; otherwise it saves the enabled flag, then the format string.
		/// </summary>
		public bool SaveSettings()
		{
			if (!_CheckFormat())
			{
				PELDEBEXMessageBox.Show(
				  LanguageService.GetString(LanguageStringID.IDS_INVALID_DOC_NAME_FORMAT),
				  LanguageService.GetString(LanguageStringID.IDS_MESSAGE_CAPTION_ERROR),
				  MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			_SaveEnabled(m_ckRequired.Checked);
			_SaveFormatString(m_txtFormat.Text);

			return true;
		}

		#region Event Handlers
		private void _OnLoad(object sender, EventArgs e)
		{
			// Move caret to the last.
			m_txtFormat.SelectionStart = m_txtFormat.Text.Length;
		}

		private void _OnEnableChanged(object sender, EventArgs e)
		{
			m_pnlSettings.Enabled = m_ckRequired.Checked;
		}

		/// <summary>
		/// The sender picks which list the focused node's Id indexes.
		/// </summary>
		private void _OnFieldsClick(object sender, EventArgs e)
		{
			_AppendFormatText(sender as TreeList,
			  sender == m_lvwDocumentFields ? m_lstDocumentFields : m_lstEntityFields);
		}

		private void _OnShowEditor(object sender, CancelEventArgs e)
		{
			if (m_bInternalChanging)
			{
				return;
			}

			// Only the Format column may open an editor; for other columns the handler returns
			// without cancelling.
			if (sender == m_lvwDocumentFields && m_lvwDocumentFields.FocusedColumn != m_clnFormat1)
			{
				return;
			}
			else if (sender == m_lvwEntityFields && m_lvwEntityFields.FocusedColumn != m_clnFormat2)
			{
				return;
			}

			DocumentAutoNamingField field = sender == m_lvwDocumentFields
			  ? m_lstDocumentFields[m_lvwDocumentFields.FocusedNode.Id]
			  : m_lstEntityFields[m_lvwEntityFields.FocusedNode.Id];
			if (field is null)
				return;
			// Cancelling here means only Date, Long_Date, Timestamp and Time rows can have their
			// format changed.
			if (field.DataType != DataType.Timestamp
				&& field.DataType != DataType.Date
				&& field.DataType != DataType.Long_Date
				&& field.DataType != DataType.Time)
			{
				e.Cancel = true;
			}
		}
		#endregion

		/// <summary>
		/// Date, Long_Date and Timestamp get the first date format, Time gets the first time
		/// format, and any other type gets null. An empty format list makes the [0] index fail.
		/// </summary>
		private DateTimeFormatItem _GetDefaultFormat(DataType et)
		{
			DateTimeFormatItem fmt = null;
			if (et == DataType.Date || et == DataType.Long_Date || et == DataType.Timestamp)
			{
				fmt = new DateTimeFormatItem(DocumentAutoNaming.InstanceOf().DateFormats[0]);
			}
			else if (et == DataType.Time)
			{
				fmt = new DateTimeFormatItem(DocumentAutoNaming.InstanceOf().TimeFormats[0]);
			}

			return fmt;
		}

		private void _AppendFormatText(TreeList tl, IList<DocumentAutoNamingField> fields)
		{
			if (tl == null || tl.FocusedNode == null)
			{
				return;
			}

			int posCaret = m_txtFormat.SelectionStart;
			string strFormat;
			// _CheckFormat uses this marker to choose the list in which the name must exist.
			char dollar = tl == m_lvwDocumentFields ? '$' : '#';
			int focusedIndex = tl.FocusedNode.Id;
			// For a field Created with format yyyyMMdd the token is " $Created(yyyyMMdd)$ ", and
			// without a format it is " $Created$ ". The surrounding spaces and the closing marker
			// are part of the token.
			if (fields[focusedIndex].Format is null)
			{
				strFormat = string.Format(" {0}{1}{0} ", dollar, fields[focusedIndex].Name);
			}
			else
			{
				strFormat = string.Format(" {0}{1}({2}){0} ", dollar, fields[focusedIndex].Name, fields[focusedIndex].Format.Format);
			}
			m_txtFormat.Text = m_txtFormat.Text.Insert(posCaret, strFormat);
			m_txtFormat.SelectionStart += posCaret + strFormat.Length;
		}

		private bool _CheckFormat()
		{
			// Null or empty text counts as valid.
			if (string.IsNullOrEmpty(m_txtFormat.Text))
			{
				return true;
			}

			// Rejects non-empty text that contains no $ or # token anywhere.
			Regex regEx = new Regex(@"(.*?)((\$|\#)\x2D([-0-9a-zA-Z_]+)|(\$|\#)([-0-9a-zA-Z_]+)(\((.+?)\)){0,1})(.*?)");
			if (regEx.IsMatch(m_txtFormat.Text) == false)
				return false;

			// In " $Created(yyyyMMdd)$ " this matches only "$Created". The closing "$" needs at
			// least one name character after it and the parenthesised format is not part of the
			// name, so neither is checked.
			Regex regValue = new Regex(@"[\$|\#]([-0-9a-zA-Z_]+)");
			foreach (Match match in regValue.Matches(m_txtFormat.Text))
			{
				// Groups[0] holds the whole match including the marker, hence the TrimStart. The
				// comparison is ordinal and so case-sensitive.
				string name = match.Groups[0].ToString();
				if (name.StartsWith("$")
					&& m_lstDocumentFields.All(f => string.CompareOrdinal(f.Name, name.TrimStart('$')) != 0))
				{
					return false;
				}

				if (name.StartsWith("#")
					&& m_lstEntityFields.All(f => string.CompareOrdinal(f.Name, name.TrimStart('#')) != 0))
				{
					return false;
				}
			}

			return true;
		}

		private void _OnLanguageChanged(object sender, string language)
		{
			// The event may be raised on another thread, so the caption update is queued to the UI
			// thread without blocking the sender.
			if (InvokeRequired)
			{
				BeginInvoke(new Action(_ApplyLanguage));
			}
			else
			{
				_ApplyLanguage();
			}
		}

		/// <summary>
		/// Also called from the constructor, so these captions replace the designer's default
		/// texts.
		/// </summary>
		private void _ApplyLanguage()
		{
			m_ckRequired.Text = LanguageService.GetString(1034);
			m_lblFormat.Text = LanguageService.GetString(1036);
			m_lblTip.Text = LanguageService.GetString(1037);
			m_lblVariable.Text = LanguageService.GetString(1038);

			m_lblFormat.Text = LanguageService.GetString(1036);

			m_clnFormat1.Caption = LanguageService.GetString(1040);
			m_clnFormat2.Caption = LanguageService.GetString(1040);
			m_clnColnName.Caption = LanguageService.GetString(1041);
			m_clnColn.Caption = LanguageService.GetString(1041);
		}

		#region Dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Unsubscribing from the static event stops the language service from keeping a
				// reference to the disposed control.
				LanguageService.LanguageChanged -= _OnLanguageChanged;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

		#region Component Designer generated code

		/// <summary>
		/// Layout: the check box sits above a panel that holds the two field lists side by side and
		/// the format memo at the bottom, and this panel is what the check box enables.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			m_ckRequired = new CheckEdit();
			m_pnlSettings = new Panel();
			m_txtFormat = new MemoEdit();
			m_lblVariable = new LabelControl();
			m_lblTip = new LabelControl();
			m_lvwDocumentFields = new TreeList();
			m_clnColn = new TreeListColumn();
			m_clnFormat1 = new TreeListColumn();
			m_cbxCustomFormat1 = new RepositoryItemComboBox();
			m_lvwEntityFields = new TreeList();
			m_clnColnName = new TreeListColumn();
			m_clnFormat2 = new TreeListColumn();
			m_cbxCustomFormat2 = new RepositoryItemComboBox();
			m_lblFormat = new Label();
			((ISupportInitialize)m_ckRequired.Properties).BeginInit();
			m_pnlSettings.SuspendLayout();
			((ISupportInitialize)m_txtFormat.Properties).BeginInit();
			((ISupportInitialize)m_lvwDocumentFields).BeginInit();
			((ISupportInitialize)m_cbxCustomFormat1).BeginInit();
			((ISupportInitialize)m_lvwEntityFields).BeginInit();
			((ISupportInitialize)m_cbxCustomFormat2).BeginInit();
			SuspendLayout();
			// 
			// m_ckRequired
			// 
			m_ckRequired.Location = new Point(16, 15);
			m_ckRequired.Name = "m_ckRequired";
			m_ckRequired.Properties.Caption = "Enabled";
			m_ckRequired.Size = new Size(112, 19);
			m_ckRequired.TabIndex = 0;
			// 
			// m_pnlSettings
			// 
			m_pnlSettings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_pnlSettings.Controls.Add(m_txtFormat);
			m_pnlSettings.Controls.Add(m_lblVariable);
			m_pnlSettings.Controls.Add(m_lblTip);
			m_pnlSettings.Controls.Add(m_lvwDocumentFields);
			m_pnlSettings.Controls.Add(m_lvwEntityFields);
			m_pnlSettings.Controls.Add(m_lblFormat);
			m_pnlSettings.Location = new Point(0, 41);
			m_pnlSettings.Name = "m_pnlSettings";
			m_pnlSettings.Size = new Size(485, 407);
			m_pnlSettings.TabIndex = 1;
			// 
			// m_txtFormat
			// 
			m_txtFormat.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_txtFormat.Location = new Point(18, 352);
			m_txtFormat.Name = "m_txtFormat";
			m_txtFormat.Size = new Size(451, 40);
			m_txtFormat.TabIndex = 5;
			// 
			// m_lblVariable
			// 
			m_lblVariable.Location = new Point(18, 7);
			m_lblVariable.Name = "m_lblVariable";
			m_lblVariable.Size = new Size(80, 13);
			m_lblVariable.TabIndex = 0;
			m_lblVariable.Text = "Document fields:";
			// 
			// m_lblTip
			// 
			m_lblTip.Location = new Point(255, 7);
			m_lblTip.Name = "m_lblTip";
			m_lblTip.Size = new Size(60, 13);
			m_lblTip.TabIndex = 2;
			m_lblTip.Text = "Entity fields:";
			// 
			// m_lvwDocumentFields
			// 
			m_lvwDocumentFields.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			m_lvwDocumentFields.Columns.AddRange(new TreeListColumn[] { m_clnColn, m_clnFormat1 });
			m_lvwDocumentFields.Location = new Point(18, 26);
			m_lvwDocumentFields.Name = "m_lvwDocumentFields";
			m_lvwDocumentFields.OptionsView.ShowButtons = false;
			m_lvwDocumentFields.OptionsView.ShowIndicator = false;
			m_lvwDocumentFields.OptionsView.ShowRoot = false;
			m_lvwDocumentFields.RepositoryItems.AddRange(new RepositoryItem[] { m_cbxCustomFormat1 });
			m_lvwDocumentFields.Size = new Size(214, 292);
			m_lvwDocumentFields.TabIndex = 1;
			// 
			// m_clnColn
			// 
			m_clnColn.Caption = "Name";
			m_clnColn.FieldName = "Name";
			m_clnColn.Name = "m_clnColn";
			m_clnColn.OptionsColumn.AllowFocus = false;
			m_clnColn.OptionsColumn.ReadOnly = true;
			m_clnColn.Visible = true;
			m_clnColn.VisibleIndex = 0;
			m_clnColn.Width = 141;
			// 
			// m_clnFormat1
			// 
			m_clnFormat1.Caption = "Format";
			m_clnFormat1.ColumnEdit = m_cbxCustomFormat1;
			m_clnFormat1.FieldName = "Format";
			m_clnFormat1.Name = "m_clnFormat1";
			m_clnFormat1.Visible = true;
			m_clnFormat1.VisibleIndex = 1;
			m_clnFormat1.Width = 71;
			// 
			// m_cbxCustomFormat1
			// 
			m_cbxCustomFormat1.AutoHeight = false;
			m_cbxCustomFormat1.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			m_cbxCustomFormat1.Name = "m_cbxCustomFormat1";
			m_cbxCustomFormat1.TextEditStyle = TextEditStyles.HideTextEditor;
			// 
			// m_lvwEntityFields
			// 
			m_lvwEntityFields.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			m_lvwEntityFields.Columns.AddRange(new TreeListColumn[] { m_clnColnName, m_clnFormat2 });
			m_lvwEntityFields.Location = new Point(255, 26);
			m_lvwEntityFields.Name = "m_lvwEntityFields";
			m_lvwEntityFields.OptionsView.ShowButtons = false;
			m_lvwEntityFields.OptionsView.ShowIndicator = false;
			m_lvwEntityFields.OptionsView.ShowRoot = false;
			m_lvwEntityFields.RepositoryItems.AddRange(new RepositoryItem[] { m_cbxCustomFormat2 });
			m_lvwEntityFields.Size = new Size(214, 292);
			m_lvwEntityFields.TabIndex = 3;
			// 
			// m_clnColnName
			// 
			m_clnColnName.Caption = "Name";
			m_clnColnName.FieldName = "Name";
			m_clnColnName.Name = "m_clnColnName";
			m_clnColnName.OptionsColumn.AllowFocus = false;
			m_clnColnName.OptionsColumn.ReadOnly = true;
			m_clnColnName.Visible = true;
			m_clnColnName.VisibleIndex = 0;
			m_clnColnName.Width = 135;
			// 
			// m_clnFormat2
			// 
			m_clnFormat2.Caption = "Format";
			m_clnFormat2.ColumnEdit = m_cbxCustomFormat1;
			m_clnFormat2.FieldName = "Format";
			m_clnFormat2.Name = "m_clnFormat2";
			m_clnFormat2.Visible = true;
			m_clnFormat2.VisibleIndex = 1;
			m_clnFormat2.Width = 77;
			// 
			// m_cbxCustomFormat2
			// 
			m_cbxCustomFormat2.AutoHeight = false;
			m_cbxCustomFormat2.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			m_cbxCustomFormat2.Name = "m_cbxCustomFormat2";
			m_cbxCustomFormat2.ReadOnly = true;
			m_cbxCustomFormat2.TextEditStyle = TextEditStyles.HideTextEditor;
			// 
			// m_lblFormat
			// 
			m_lblFormat.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			m_lblFormat.AutoSize = true;
			m_lblFormat.Font = new Font("Tahoma", 8.25f);
			m_lblFormat.Location = new Point(15, 333);
			m_lblFormat.Name = "m_lblFormat";
			m_lblFormat.Size = new Size(75, 13);
			m_lblFormat.TabIndex = 4;
			m_lblFormat.Text = "Format string:";
			// 
			// CtrlDocumentAutoNamingUnit
			// 
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(m_pnlSettings);
			Controls.Add(m_ckRequired);
			Name = "CtrlDocumentAutoNamingUnit";
			Size = new Size(485, 448);
			((ISupportInitialize)m_ckRequired.Properties).EndInit();
			m_pnlSettings.ResumeLayout(false);
			m_pnlSettings.PerformLayout();
			((ISupportInitialize)m_txtFormat.Properties).EndInit();
			((ISupportInitialize)m_lvwDocumentFields).EndInit();
			((ISupportInitialize)m_cbxCustomFormat1).EndInit();
			((ISupportInitialize)m_lvwEntityFields).EndInit();
			((ISupportInitialize)m_cbxCustomFormat2).EndInit();
			ResumeLayout(false);
		}

		#endregion
    }
}
