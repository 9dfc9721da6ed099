/*
 * Shows a dialog with one ctrlMSWordMapping row for each Word field name in the given dictionary,
 * each offering the alphabetically sorted list of available fields. On OK, each row's chosen field
 * id is written into the MSWordMapping objects the caller passed in, and Cancel leaves them as
 * they were. The Mappings property then returns only the entries that ended up mapped to a field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.Client.Main.Preference {
	public class frmMSWordTemplateMappings : XtraForm {
		private Dictionary<string, MSWordMapping> m_mappings;
		private IList<MSWordField> m_allFields;

		private LabelControl m_lblMSFieldName;
		private SimpleButton m_cmdCancel;
		private SimpleButton m_cmdSelect;
		private XtraScrollableControl m_pnlMappings;

		private const int MaxMappings = 12;

		private IContainer components = null;

		public frmMSWordTemplateMappings() {
			this.InitializeComponent();
		}

		public frmMSWordTemplateMappings(Dictionary<string, MSWordMapping> mappings, IList<MSWordField> allFields, Point location, int height)
			: this(location, height) {
			this.m_mappings = mappings;
			// Sorting into a new list keeps the caller's list unchanged.
			this.m_allFields = allFields.OrderBy(t => t.FieldName).ToList();

			this.InitControls();
			this.InitEvents();
		}

		private frmMSWordTemplateMappings(Point location, int height)
			: this() {
			this.Location = location;
			this.Height = height;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		List<ctrlMSWordMapping> m_controls = new List<ctrlMSWordMapping>();

		private void InitControls() {
			// The parameterless constructor leaves m_mappings null, so no rows are built in that
			// case.
			if (m_mappings == null)
				return;

			// The rows are stacked from y = 4, with each row placed below the previous one by its
			// height; for example, 44-pixel rows sit at 4, 48 and 92.
			int num = 4;
			int i = 0;
			SuspendLayout();
			foreach (var m in m_mappings) {
				ctrlMSWordMapping control = new ctrlMSWordMapping(m.Key, m.Value.FieldId, m_allFields);
				control.Location = new Point(4, num);
				control.Name = "ctrlMSWordMapping" + i;
				control.Size = new Size(230, 44);
				control.TabIndex = i;
				control.Visible = true;
				control.Dock = DockStyle.None;
				this.m_pnlMappings.Controls.Add(control);
				control.BringToFront();
				num += control.Height;
				i++;
			}
			ResumeLayout(false);

			// For more than 12 rows, the form is widened by 25 and moved 25 left, so its right
			// edge stays where it was and a scrollbar fits.
			if (this.m_mappings.Count > MaxMappings) {
				this.Width += 25;
				this.Location = new Point(this.Location.X - 25, this.Location.Y);
				this.m_pnlMappings.AutoScroll = true;
			}
		}

		private void InitEvents() {
			this.m_cmdCancel.Click += new EventHandler(this.m_cmdCancel_Click);
			this.m_cmdSelect.Click += new EventHandler(this.m_cmdSelect_Click);
		}

		private void m_cmdCancel_Click(object sender, EventArgs e) {
			this.DialogResult = DialogResult.Cancel;
		}

		private void m_cmdSelect_Click(object sender, EventArgs e) {
			foreach (var control in this.m_pnlMappings.Controls) {
				if (control is ctrlMSWordMapping) {
					ctrlMSWordMapping thisControl = control as ctrlMSWordMapping;
					string msWordField = thisControl.MSWordField;
					Guid selectedFieldId = thisControl.SelectedFieldId;
					// Each row's key came from the dictionary in InitControls, so the lookup finds
					// its entry.
					this.m_mappings[msWordField].FieldId = selectedFieldId;
				}
			}
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMSWordTemplateMappings));
			this.m_lblMSFieldName = new DevExpress.XtraEditors.LabelControl();
			this.m_cmdCancel = new DevExpress.XtraEditors.SimpleButton();
			this.m_cmdSelect = new DevExpress.XtraEditors.SimpleButton();
			this.m_pnlMappings = new DevExpress.XtraEditors.XtraScrollableControl();
			this.SuspendLayout();
			this.m_lblMSFieldName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.m_lblMSFieldName.Location = new System.Drawing.Point(2, 12);
			this.m_lblMSFieldName.Name = "m_lblMSFieldName";
			this.m_lblMSFieldName.Size = new System.Drawing.Size(235, 13);
			this.m_lblMSFieldName.TabIndex = 27;
			this.m_lblMSFieldName.Text = "Please set fields mappings:";
			this.m_cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_cmdCancel.Location = new System.Drawing.Point(157, 431);
			this.m_cmdCancel.Name = "m_cmdCancel";
			this.m_cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.m_cmdCancel.TabIndex = 30;
			this.m_cmdCancel.Text = "&Cancel";
			this.m_cmdSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_cmdSelect.Location = new System.Drawing.Point(76, 431);
			this.m_cmdSelect.Name = "m_cmdSelect";
			this.m_cmdSelect.Size = new System.Drawing.Size(75, 23);
			this.m_cmdSelect.TabIndex = 29;
			this.m_cmdSelect.Text = "&OK";
			this.m_pnlMappings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_pnlMappings.AutoScroll = false;
			this.m_pnlMappings.Location = new System.Drawing.Point(2, 31);
			this.m_pnlMappings.Name = "m_pnlMappings";
			this.m_pnlMappings.Size = new System.Drawing.Size(235, 392);
			this.m_pnlMappings.TabIndex = 31;
			this.AcceptButton = this.m_cmdSelect;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_cmdCancel;
			this.ClientSize = new System.Drawing.Size(239, 462);
			this.Controls.Add(this.m_pnlMappings);
			this.Controls.Add(this.m_cmdCancel);
			this.Controls.Add(this.m_cmdSelect);
			this.Controls.Add(this.m_lblMSFieldName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMSWordTemplateMappings";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Field Mappings";
			this.ResumeLayout(false);

		}

		public Dictionary<string, MSWordMapping> Mappings {
			get {
				// A new dictionary is built on each read, holding the same MSWordMapping objects
				// but skipping those whose FieldId is Guid.Empty.
				Dictionary<string, MSWordMapping> result = new Dictionary<string, MSWordMapping>();
				foreach (var m in this.m_mappings) {
					if (m.Value.FieldId != Guid.Empty)
						result.Add(m.Key, m.Value);
				}
				return result;
			}
		}
	}
}
