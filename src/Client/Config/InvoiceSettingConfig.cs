/*
 * Holds the invoice options the user sets locally, reached through the static InvoiceSetting
 * object and its InvoiceTemplateSetting. Neither nested class keeps state of its own. Every getter
 * and setter goes through InstanceOf() on each access, passing the property name as key and a
 * default to Get. So both classes share one key space in the same settings instance, and renaming
 * a property changes the key it reads.
 */
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings of invoices: general options, the template's parts and online payment.
	/// </summary>
	public class InvoiceSettingConfig : ConfigBase<InvoiceSettingConfig>
	{
		/// <summary>
		/// Created once for the type. Because Settings only forwards to InstanceOf(), this one
		/// object reflects whatever the current instance holds.
		/// </summary>
		public static Settings InvoiceSetting { get; } = new Settings();

		/// <summary>The general options, read from and written to the current instance.</summary>
		public class Settings
		{
			public bool IsDeleteAfterConvert
			{
				get { return InstanceOf().Get(nameof(IsDeleteAfterConvert), false); }
				set { InstanceOf().Set(nameof(IsDeleteAfterConvert), value); }
			}

			public InvoiceTaxOption InvoiceTaxOption
			{
				get { return InstanceOf().Get(nameof(InvoiceTaxOption), InvoiceTaxOption.EXCLUSIVE); }
				set { InstanceOf().Set(nameof(InvoiceTaxOption), value); }
			}

			public bool UseInfoFloPayInvoice
			{
				get { return InstanceOf().Get(nameof(UseInfoFloPayInvoice), false); }
				set { InstanceOf().Set(nameof(UseInfoFloPayInvoice), value); }
			}

			public string InfoFloPaySubdomain
			{
				get { return InstanceOf().Get(nameof(InfoFloPaySubdomain), string.Empty); }
				set { InstanceOf().Set(nameof(InfoFloPaySubdomain), value); }
			}

			/// <summary>
			/// Also created once per Settings object and stateless. Its keys sit beside Settings'
			/// keys, so a property name used in both classes would read and write the same entry.
			/// </summary>
			public TemplateSettings InvoiceTemplateSetting { get; } = new TemplateSettings();
		}

		/// <summary>The parts the invoice template shows.</summary>
		public class TemplateSettings
		{
			public bool ShowLogo
			{
				get { return InstanceOf().Get(nameof(ShowLogo), false); }
				set { InstanceOf().Set(nameof(ShowLogo), value); }
			}

			public bool ShowShippingTo
			{
				get { return InstanceOf().Get(nameof(ShowShippingTo), false); }
				set { InstanceOf().Set(nameof(ShowShippingTo), value); }
			}

			public bool ShowComment
			{
				get { return InstanceOf().Get(nameof(ShowComment), false); }
				set { InstanceOf().Set(nameof(ShowComment), value); }
			}

			public bool ShowPaymentHistory
			{
				get { return InstanceOf().Get(nameof(ShowPaymentHistory), false); }
				set { InstanceOf().Set(nameof(ShowPaymentHistory), value); }
			}

			public bool ShowSignature
			{
				get { return InstanceOf().Get(nameof(ShowSignature), false); }
				set { InstanceOf().Set(nameof(ShowSignature), value); }
			}

			public int QuantityDecimalDigits
			{
				get { return InstanceOf().Get(nameof(QuantityDecimalDigits), 0); }
				set { InstanceOf().Set(nameof(QuantityDecimalDigits), value); }
			}
		}
	}
}
