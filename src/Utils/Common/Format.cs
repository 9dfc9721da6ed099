using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;

namespace PELDEBEX.Utils.Common
{
	/// <summary>
	/// Texts made from values, and checks of text.
	/// </summary>
	public static class Format
	{
		/// <summary>The Description attribute of an enum value, else its name.</summary>
		public static string GetDescription(Enum value)
		{
			FieldInfo field = value.GetType().GetField(value.ToString());
			var description = field?.GetCustomAttribute<DescriptionAttribute>();
			return description != null ? description.Description : value.ToString();
		}

		/// <summary>Whether a name can be a file or folder name: not blank and without invalid characters.</summary>
		public static bool IsValidFileName(string name)
		{
			return !string.IsNullOrWhiteSpace(name) && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
		}
	}
}
