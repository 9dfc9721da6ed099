namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// String keys named by marker types: the key of a marker is its type's name.
	/// </summary>
	public static class LanguageStringKey
	{
		public static string ToString<T>()
		{
			return typeof(T).Name;
		}
	}

	// Markers of the invoice company page's keys.
	public sealed class Owner { }
	public sealed class CompanyName { }
	public sealed class Phone { }
	public sealed class Fax { }
	public sealed class Email { }
	public sealed class AddressLine1 { }
	public sealed class AddressLine2 { }
	public sealed class City { }
	public sealed class State { }
	public sealed class ZipCode { }
	public sealed class Country { }
	public sealed class TaxId { }
	public sealed class ContactPerson { }
	public sealed class WebSite { }
	public sealed class Remark { }
	public sealed class UploadPicture { }
	public sealed class Upload { }
	public sealed class Clear { }
}
