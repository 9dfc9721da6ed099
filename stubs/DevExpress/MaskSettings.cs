// Stand-in for the DevExpress mask settings (DevExpress.XtraEditors.Mask.MaskSettings): named
// settings of an editor's input mask, kept as set.
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Mask
{
	public class MaskSettings
	{
		private readonly Dictionary<string, object> m_values = new Dictionary<string, object>();

		public void Set(string name, object value)
		{
			m_values[name] = value;
		}
	}
}
