/*
 * Hosts the search module's options editor as a preference page and writes its edits back to the
 * search configuration. The constructor builds the controls, creates the module, sets the label
 * text and then subscribes to language changes. LoadControls passes the current options and field
 * widths into the module and shows its UI inside the panel. SaveChanges reads them back and saves
 * the configuration.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Client.Framework.Search.EventArgs;
using PELDEBEX.Client.Language;

namespace PELDEBEX.Client.Main.Preference;

public class CtrlSearchOptions : BasePreference
{
	private IModule _module;

	private IContainer components;

	private PanelControl pnlContainer;

	private LabelControl lblInstruction;

	public override PreferenceType PreferenceType => PreferenceType.SearchOptions;

	public CtrlSearchOptions()
	{
		InitializeComponent();
		InitializeModule();
		RegisterEvents();
	}

	private void InitializeModule()
	{
		((Control)(object)this).SuspendLayout();
		_module = ModuleInfoCollection.InstanceOf()["SearchModule"].CreateModule();
		ApplyLanguage();
		((Control)(object)this).ResumeLayout();
		((Control)(object)this).PerformLayout();
	}

	private void RegisterEvents()
	{
		LanguageService.LanguageChanged += OnLanguageChanged;
	}

	protected override void LoadControls()
	{
		// The options are loaded into the module before its UI is placed in pnlContainer.
		_module.PerformAction("Load SearchOptions Args", this, new SearchOptionsArgs(SearchConfig.SearchOptions, SearchConfig.FieldWidths, false));
		_module.ShowUI(bShowStatusBar: false, (Control)(object)pnlContainer, true);
	}

	protected override bool SaveChanges()
	{
		// The cast relies on the module returning SearchOptionsArgs for this action name.
		SearchOptionsArgs searchOptionsArgs = (SearchOptionsArgs)(object)_module.PerformAction("Get SearchOptions Args", this, null);
		SearchConfig.SearchOptions = searchOptionsArgs.Options;
		SearchConfig.FieldWidths = searchOptionsArgs.FieldWidths;
		SearchConfig.InstanceOf().SaveConfig();
		// The save is always reported as successful.
		return true;
	}

	private void OnLanguageChanged(object sender, string e)
	{
		// The event can be raised off the UI thread, so BeginInvoke queues the label update onto
		// it without waiting.
		if (((Control)(object)this).InvokeRequired)
		{
			((Control)(object)this).BeginInvoke((Delegate)new Action(ApplyLanguage));
		}
		else
		{
			ApplyLanguage();
		}
	}

	private void ApplyLanguage()
	{
		OnLanguageChanged();
	}

	protected virtual void OnLanguageChanged()
	{
		((Control)lblInstruction).Text = LanguageService.GetString("SearchOptions_Instruction");
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			// The static event would otherwise keep calling into this disposed control.
			LanguageService.LanguageChanged -= OnLanguageChanged;
			components?.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		pnlContainer = new PanelControl();
		lblInstruction = new LabelControl();
		((ISupportInitialize)m_picTitle).BeginInit();
		((ISupportInitialize)(Control)(object)m_pnlTitleLine).BeginInit();
		((ISupportInitialize)pnlContainer).BeginInit();
		((Control)(object)this).SuspendLayout();
		m_lblTitle.Appearance.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
		m_lblTitle.Appearance.Options.UseFont = true;
		((XtraScrollableControl)m_pnlTitleLine).Appearance.BackColor = SystemColors.ActiveBorder;
		((XtraScrollableControl)m_pnlTitleLine).Appearance.Options.UseBackColor = true;
		((Control)pnlContainer).Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		((XtraScrollableControl)pnlContainer).Appearance.BackColor = SystemColors.Control;
		((XtraScrollableControl)pnlContainer).Appearance.Options.UseBackColor = true;
		pnlContainer.BorderStyle = BorderStyles.NoBorder;
		((Control)pnlContainer).Location = new Point(16, 54);
		((Control)pnlContainer).Margin = new Padding(0);
		((Control)pnlContainer).Name = "pnlContainer";
		((Control)pnlContainer).Size = new Size(500, 526);
		((Control)pnlContainer).TabIndex = 6;
		((Control)lblInstruction).Location = new Point(16, 26);
		((Control)lblInstruction).Name = "lblInstruction";
		((Control)lblInstruction).Size = new Size(166, 13);
		((Control)lblInstruction).TabIndex = 0;
		((Control)lblInstruction).Text = "SearchOptions_Instruction";
		((ContainerControl)this).AutoScaleDimensions = new SizeF(6f, 13f);
		((ContainerControl)this).AutoScaleMode = AutoScaleMode.Font;
		((Control)this).Controls.Add((Control)(object)lblInstruction);
		((Control)this).Controls.Add((Control)(object)pnlContainer);
		((Control)this).Name = "CtrlSearchOptions";
		((Control)this).Controls.SetChildIndex((Control)(object)m_lblTitle, 0);
		((Control)this).Controls.SetChildIndex((Control)(object)m_pnlTitleLine, 0);
		((Control)this).Controls.SetChildIndex((Control)(object)m_picTitle, 0);
		((Control)this).Controls.SetChildIndex((Control)(object)pnlContainer, 0);
		((Control)this).Controls.SetChildIndex((Control)(object)lblInstruction, 0);
		((ISupportInitialize)m_picTitle).EndInit();
		((ISupportInitialize)(Control)(object)m_pnlTitleLine).EndInit();
		((ISupportInitialize)pnlContainer).EndInit();
		((Control)(object)this).ResumeLayout(false);
		((Control)(object)this).PerformLayout();
	}
}
