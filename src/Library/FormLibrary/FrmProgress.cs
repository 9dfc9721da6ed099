using System;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PELDEBEX.Library.FormLibrary
{
	/// <summary>
	/// Shows how far a long task is (in percent) and, when cancellable, cancels it on Cancel.
	/// A task reports to it from any thread.
	/// </summary>
	public class FrmProgress : XtraForm, IProgress<int>
	{
		private readonly ProgressBar m_progressBar = new ProgressBar { Dock = DockStyle.Top };

		public FrmProgress(CancellationTokenSource cancellation, bool canCancel)
		{
			Width = 300;
			Height = 90;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Controls.Add(m_progressBar);
			var cancel = new SimpleButton { Text = "Cancel", Dock = DockStyle.Bottom, Visible = canCancel };
			cancel.Click += (s, e) => cancellation.Cancel();
			Controls.Add(cancel);
		}

		public int Value
		{
			get { return m_progressBar.Value; }
		}

		public void Report(int percent)
		{
			if (IsHandleCreated && InvokeRequired)
			{
				BeginInvoke(new Action<int>(Report), percent);
				return;
			}
			m_progressBar.Value = Math.Max(0, Math.Min(100, percent));
		}
	}
}
