// Stand-in for the DevExpress splash screen manager (DevExpress.XtraSplashScreen) and its wait form
// (DevExpress.XtraWaitForm): a small window with a caption and a description, shown without blocking
// while a long task runs.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace DevExpress.XtraSplashScreen
{
	public enum SplashFormStartPosition { Default, Manual }

	public class SplashScreenManager : Component
	{
		private readonly Control m_owner;
		private readonly Type m_formType;
		private DemoWaitForm m_form;

		/// <summary>
		/// The fade flags and ownerType are ignored here, so the form appears and closes without
		/// the fade DevExpress can give it.
		/// </summary>
		public SplashScreenManager(Control owner, Type formType, bool useFadeIn, bool useFadeOut, Type ownerType)
		{
			m_owner = owner;
			m_formType = formType;
		}

		/// <summary>
		/// Only stored: CloseWaitForm closes the form at once, whatever the delay.
		/// </summary>
		public int ClosingDelay { get; set; }

		public SplashFormStartPosition SplashFormStartPosition { get; set; }

		public Point SplashFormLocation { get; set; }

		public void ShowWaitForm()
		{
			CloseWaitForm();
			m_form = (DemoWaitForm)Activator.CreateInstance(m_formType);
			if (SplashFormStartPosition == SplashFormStartPosition.Manual)
			{
				m_form.StartPosition = FormStartPosition.Manual;
				m_form.Location = SplashFormLocation;
			}
			// Shown on the calling thread, unlike DevExpress, which runs its wait form on a thread
			// of its own, so here the form repaints only while this thread pumps messages.
			m_form.Show(m_owner?.FindForm());
		}

		public void SetWaitFormCaption(string caption)
		{
			m_form?.SetCaption(caption);
		}

		public void SetWaitFormDescription(string description)
		{
			m_form?.SetDescription(description);
		}

		public void CloseWaitForm()
		{
			m_form?.Close();
			m_form?.Dispose();
			m_form = null;
		}
	}
}

namespace DevExpress.XtraWaitForm
{
	public class DemoWaitForm : Form
	{
		private readonly Label m_caption = new Label { Dock = DockStyle.Top, Font = new Font(Control.DefaultFont, FontStyle.Bold) };
		private readonly Label m_description = new Label { Dock = DockStyle.Fill };

		public DemoWaitForm()
		{
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			ShowInTaskbar = false;
			ControlBox = false;
			Size = new Size(246, 72);
			Controls.Add(m_description);
			Controls.Add(m_caption);
		}

		public void SetCaption(string caption)
		{
			m_caption.Text = caption;
		}

		public void SetDescription(string description)
		{
			m_description.Text = description;
		}
	}
}
