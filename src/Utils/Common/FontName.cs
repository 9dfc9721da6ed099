using System.Drawing;
using System.Drawing.Text;
using System.Linq;

namespace PELDEBEX.Utils.Common
{
	/// <summary>
	/// Font families the designers name, or the default sans serif where the machine lacks them.
	/// </summary>
	public static class FontName
	{
		public static FontFamily NSimSun
		{
			get { return Installed("NSimSun"); }
		}

		private static FontFamily Installed(string name)
		{
			using (var fonts = new InstalledFontCollection())
			{
				return fonts.Families.FirstOrDefault(f => f.Name == name) ?? FontFamily.GenericSansSerif;
			}
		}
	}
}
