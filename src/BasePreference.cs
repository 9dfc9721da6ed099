/*
 * Provides a preference page base control with a title icon, a bold title label and a one-pixel
 * rule, and tracks whether the user has changed anything on it. Change notifications go through
 * SetModified, which raises OnModified once per unsaved round of edits. Apply is the commit path:
 * it calls the overridable SaveChanges only when the page is modified, and it clears the flag only
 * when saving succeeds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Extensions.Logging;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Preference;
using PELDEBEX.Client.Framework.Preference.Types;
using PELDEBEX.Utils.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace PELDEBEX.Client.Main.Preference
{
	public partial class BasePreference : BaseUserControl
	{
		private static readonly ILogger log = AppLogger.CreateLogger(MethodInfo.GetCurrentMethod()?.DeclaringType);

		/// <summary>
		/// While true, Control_Modified ignores change notifications, so values written while the
		/// page loads don't mark it as modified.
		/// </summary>
		protected bool m_isLoading;

		private bool ifModified;

		private EventHandler onModified;

		private PreferenceType preferenceType;

		private IContainer components;

		protected PictureBox m_picTitle;

		protected LabelControl m_lblTitle;

		protected PanelControl m_pnlTitleLine;

		public string BaseTitle
		{
			set
			{
				m_lblTitle.Text = value;
			}
		}

		public Image BaseTitleIcon
		{
			set
			{
				m_picTitle.Image = value;
			}
		}

		public bool IfModified
		{
			get
			{
				return ifModified;
			}
			private set
			{
				ifModified = value;
			}
		}

		public virtual PreferenceType PreferenceType
		{
			get
			{
				return preferenceType;
			}
			set
			{
				preferenceType = value;
			}
		}

		public event EventHandler OnModified
		{
			add
			{
				// Lock-free subscribe: if another thread replaced the delegate between the read
				// and the exchange, the loop retries with the newer delegate list.
				var eventHandler = this.onModified;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					var eventHandler3 = (EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref this.onModified, eventHandler3, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				var eventHandler = this.onModified;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					var eventHandler3 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref this.onModified, eventHandler3, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		public BasePreference()
		{
			InitializeComponent();
			InitEventHandlers();
		}

		private void InitEventHandlers()
		{
			base.Load += BasePreference_Load;
		}

		private void Control_Modified(object sender, EventArgs e)
		{
			if (m_isLoading)
			{
				return;
			}
			SetModified();
		}

		protected void SetModified()
		{
			// OnModified fires only on the change from unmodified to modified, so further edits
			// before the next successful Apply raise nothing.
			if (!IfModified)
			{
				this.onModified?.Invoke(this, null);
			}
			IfModified = true;
		}

		protected virtual void LoadControls()
		{
		}

		protected virtual bool SaveChanges()
		{
			return true;
		}

		public bool Apply()
		{
			// An unmodified page reports success without calling SaveChanges.
			if (!IfModified)
			{
				return true;
			}
			try
			{
				bool flag = SaveChanges();
				if (flag)
				{
					// If SaveChanges returns false or throws, the flag stays set, so the next
					// Apply tries again.
					IfModified = false;
				}
				return flag;
			}
			catch (Exception exception)
			{
				log.LogError(exception, "Apply failed");
				return false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.m_picTitle = new PictureBox();
			this.m_pnlTitleLine = new PanelControl();
			this.m_lblTitle = new LabelControl();
			((ISupportInitialize)this.m_picTitle).BeginInit();
			((ISupportInitialize)this.m_pnlTitleLine).BeginInit();
			base.SuspendLayout();
			this.m_picTitle.Location = new Point(16, 0);
			this.m_picTitle.Margin = new Padding(0);
			this.m_picTitle.Name = "m_picTitle";
			this.m_picTitle.Size = new Size(16, 16);
			this.m_picTitle.TabIndex = 5;
			this.m_picTitle.TabStop = false;
			this.m_pnlTitleLine.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_pnlTitleLine.Appearance.BackColor = SystemColors.ActiveBorder;
			this.m_pnlTitleLine.Appearance.Options.UseBackColor = true;
			this.m_pnlTitleLine.BorderStyle = BorderStyles.NoBorder;
			this.m_pnlTitleLine.Location = new Point(16, 17);
			this.m_pnlTitleLine.Name = "m_pnlTitleLine";
			this.m_pnlTitleLine.Size = new Size(500, 1);
			this.m_pnlTitleLine.TabIndex = 4;
			this.m_lblTitle.Appearance.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
			this.m_lblTitle.Location = new Point(45, 2);
			this.m_lblTitle.Name = "m_lblTitle";
			this.m_lblTitle.Size = new Size(25, 13);
			this.m_lblTitle.TabIndex = 3;
			this.m_lblTitle.Text = "Title";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.m_picTitle);
			base.Controls.Add(this.m_pnlTitleLine);
			base.Controls.Add(this.m_lblTitle);
			base.Name = "BasePreference";
			base.Size = new Size(532, 596);
			((ISupportInitialize)this.m_picTitle).EndInit();
			((ISupportInitialize)this.m_pnlTitleLine).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
