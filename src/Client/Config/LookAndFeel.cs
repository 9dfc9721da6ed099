/*
 * Stores the program's main style, skin and shared-entry colour as static properties over the
 * ConfigBase instance. The two enums carry Description texts for listing their members.
 */
using System.ComponentModel;
using System.Drawing;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings of the program's look: its main style, its skin and the colour of shared entries.
	/// </summary>
	public class LookAndFeel : ConfigBase<LookAndFeel>
	{
		public enum MainStyles
		{
			/// <summary>
			/// The Description strings are display text only; the enum members themselves are what
			/// MainStyle passes to Set.
			/// </summary>
			[Description("Flat")]
			Flat,
			[Description("Ultra flat")]
			UltraFlat,
			[Description("3D")]
			Style3D,
			[Description("Office 2003")]
			Office2003,
			[Description("Windows XP")]
			WindowsXP,
			[Description("Skin")]
			SkinStyle,
		}

		public enum SkinNames
		{
			[Description("Blue")]
			Blue,
			[Description("Black")]
			Black,
			[Description("Caramel")]
			Caramel,
			[Description("Money Twins")]
			MoneyTwins,
			[Description("Lilian")]
			Lilian,
		}

		public static MainStyles MainStyle
		{
			// The default is SkinStyle, the last member of MainStyles.
			get { return InstanceOf().Get(nameof(MainStyle), MainStyles.SkinStyle); }
			set { InstanceOf().Set(nameof(MainStyle), value); }
		}

		public static SkinNames SkinName
		{
			get { return InstanceOf().Get(nameof(SkinName), SkinNames.Blue); }
			set { InstanceOf().Set(nameof(SkinName), value); }
		}

		public static Color SharedEntityColor
		{
			get { return InstanceOf().Get(nameof(SharedEntityColor), Color.Black); }
			set { InstanceOf().Set(nameof(SharedEntityColor), value); }
		}
	}
}
