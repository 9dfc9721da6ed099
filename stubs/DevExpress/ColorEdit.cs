// Stand-in for the DevExpress colour picker (DevExpress.XtraEditors.ColorEdit): a WinForms button
// painted in the chosen colour that opens the colour dialog; EditValue is a Color.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public class ColorEdit : BaseEdit
	{
		private readonly Button m_button = new Button { FlatStyle = FlatStyle.Flat };
		private readonly RepositoryItemColorEdit m_properties = new RepositoryItemColorEdit();

		public ColorEdit()
		{
			m_button.Click += (s, e) => PickColor();
			Host(m_button);
			base.EditValue = Color.Empty;
		}

		public RepositoryItemColorEdit Properties
		{
			get { return m_properties; }
		}

		public override RepositoryItem PropertiesBase
		{
			get { return m_properties; }
		}

		public Color Color
		{
			get { return (Color)EditValue; }
			set { EditValue = value; }
		}

		protected override object Normalize(object value)
		{
			return value is Color ? value : Color.Empty;
		}

		private void PickColor()
		{
			using (var dialog = new ColorDialog { Color = Color })
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					Color = dialog.Color;
				}
			}
		}

		protected override void ShowValue()
		{
			m_button.BackColor = Color.IsEmpty ? SystemColors.Control : Color;
		}
	}
}

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemColorEdit : RepositoryItemButtonEdit
	{
	}
}
