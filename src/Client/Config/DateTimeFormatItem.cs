using System;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// A date or time format offered in a list, shown as the moment Now written in it.
	/// </summary>
	public class DateTimeFormatItem
	{
		/// <summary>The moment every item shows.</summary>
		public static DateTime Now { get; set; } = DateTime.Now;

		public DateTimeFormatItem(string format)
		{
			Format = format;
		}

		public string Format { get; }

		public override string ToString()
		{
			return Now.ToString(Format);
		}

		public override bool Equals(object obj)
		{
			var other = obj as DateTimeFormatItem;
			return other != null && other.Format == Format;
		}

		public override int GetHashCode()
		{
			return Format.GetHashCode();
		}
	}
}
