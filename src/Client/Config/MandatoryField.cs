/*
 * Names one required field as a pair of entity type and field, with ready-made static instances
 * for company and contact fields. Instances compare by value, so one built by Parse equals the
 * matching static field. ToString and Parse turn a pair into text such as "Contact.ContactEmail"
 * and back. The Fields enum has no explicit values, so its members run from 0 to 17 in declared
 * order.
 */
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// A field that must be filled in before an entity is saved.
	/// </summary>
	public class MandatoryField
	{
		public enum Fields
		{
			Name,
			Website,
			Category,
			Email,
			PhoneNumber,
			Address,
			ContactFirstName,
			ContactLastName,
			ContactMidName,
			ContactPrefix,
			ContactCompany,
			ContactCategory,
			ContactJobTitle,
			ContactWebsite,
			ContactEmail,
			ContactPhoneNumber,
			ContactAddress,
			ContactBusinessCard,
		}

		public static readonly MandatoryField CompanyCompanyNameField = new MandatoryField(EntityType.Company, Fields.Name);
		public static readonly MandatoryField CompanyWebsiteField = new MandatoryField(EntityType.Company, Fields.Website);
		public static readonly MandatoryField CompanyCategoryField = new MandatoryField(EntityType.Company, Fields.Category);
		public static readonly MandatoryField CompanyEmailField = new MandatoryField(EntityType.Company, Fields.Email);
		public static readonly MandatoryField CompanyPhoneNumberField = new MandatoryField(EntityType.Company, Fields.PhoneNumber);
		public static readonly MandatoryField CompanyAddressField = new MandatoryField(EntityType.Company, Fields.Address);
		public static readonly MandatoryField ContactFirstNameField = new MandatoryField(EntityType.Contact, Fields.ContactFirstName);
		public static readonly MandatoryField ContactLastNameField = new MandatoryField(EntityType.Contact, Fields.ContactLastName);
		public static readonly MandatoryField ContactMiddleNameField = new MandatoryField(EntityType.Contact, Fields.ContactMidName);
		public static readonly MandatoryField ContactPrefixField = new MandatoryField(EntityType.Contact, Fields.ContactPrefix);
		public static readonly MandatoryField ContactCompanyField = new MandatoryField(EntityType.Contact, Fields.ContactCompany);
		public static readonly MandatoryField ContactCategoryField = new MandatoryField(EntityType.Contact, Fields.ContactCategory);
		public static readonly MandatoryField ContactJobTitleField = new MandatoryField(EntityType.Contact, Fields.ContactJobTitle);
		public static readonly MandatoryField ContactWebsiteField = new MandatoryField(EntityType.Contact, Fields.ContactWebsite);
		public static readonly MandatoryField ContactEmailField = new MandatoryField(EntityType.Contact, Fields.ContactEmail);
		public static readonly MandatoryField ContactPhoneNumberField = new MandatoryField(EntityType.Contact, Fields.ContactPhoneNumber);
		public static readonly MandatoryField ContactAddressField = new MandatoryField(EntityType.Contact, Fields.ContactAddress);
		public static readonly MandatoryField ContactBusinessCardField = new MandatoryField(EntityType.Contact, Fields.ContactBusinessCard);

		/// <summary>The older administration page's names of the contact fields.</summary>
		public static readonly MandatoryField FirstNameField = ContactFirstNameField;
		/// <summary>
		/// Each alias holds the same reference as its Contact field. Static initializers run in
		/// textual order, so these lines must stay below the fields they copy, or they would read
		/// null.
		/// </summary>
		public static readonly MandatoryField LastNameField = ContactLastNameField;
		public static readonly MandatoryField CompanyField = ContactCompanyField;
		public static readonly MandatoryField CategoryField = ContactCategoryField;

		public MandatoryField(EntityType entityType, Fields fieldName)
		{
			EntityType = entityType;
			FieldName = fieldName;
		}

		public EntityType EntityType { get; }

		public Fields FieldName { get; }

		/// <summary>Reads a field written by ToString ("Contact.ContactEmail").</summary>
		public static MandatoryField Parse(string text)
		{
			// Only parts[0] and parts[1] are read, so extra dotted parts are ignored. Text with no
			// '.' throws IndexOutOfRangeException, and an unknown or differently cased name makes
			// Enum.Parse throw ArgumentException.
			string[] parts = text.Split('.');
			return new MandatoryField((EntityType)Enum.Parse(typeof(EntityType), parts[0]), (Fields)Enum.Parse(typeof(Fields), parts[1]));
		}

		public override bool Equals(object obj)
		{
			var other = obj as MandatoryField;
			return other != null && other.EntityType == EntityType && other.FieldName == FieldName;
		}

		public override int GetHashCode()
		{
			// Every Fields value is below 256, so the field never touches the shifted type's bits.
			// For example, an EntityType value of 2 with ContactEmail (14) gives 512 ^ 14 = 526.
			return ((int)EntityType << 8) ^ (int)FieldName;
		}

		public override string ToString()
		{
			// Uses the enum member names, which is the form Parse reads. Renaming a member makes
			// text written under the old name fail to parse.
			return EntityType + "." + FieldName;
		}
	}
}
