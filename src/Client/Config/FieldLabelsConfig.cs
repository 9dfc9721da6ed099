using System.Collections.Generic;
using System.Linq;
using PELDEBEX.Client.Language;

namespace PELDEBEX.Client.Config
{
	/// <summary>
	/// Local settings that hold the labels of an item's fields, by field id.
	/// </summary>
	public abstract class FieldLabelsConfig<T> : ConfigBase<T> where T : FieldLabelsConfig<T>, new()
	{
		/// <summary>The ids of the item's fields, in the order they are listed.</summary>
		protected abstract string[] FieldIds { get; }

		/// <summary>The labels as stored; a field never changed shows its own name.</summary>
		protected List<FieldLabelConfig> GetFields()
		{
			return FieldIds.Select(id => new FieldLabelConfig(id, Get(id + ".DisplayName", LanguageService.GetString(id)), Get(id + ".IsVisible", true), Store)).ToList();
		}

		private void Store(FieldLabelConfig field)
		{
			Set(field.Id + ".DisplayName", field.DisplayName);
			Set(field.Id + ".IsVisible", field.IsVisible);
		}
	}
}
