using System;
using System.ComponentModel;
using System.Reflection;

namespace PELDEBEX.Utils.Common
{
	/// <summary>
	/// Texts made from values.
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
	}
}
