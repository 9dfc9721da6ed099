/*
 * Keys of the project custom-field and document folder pages' texts. GetString looks each one up
 * whole in the current language's dictionary and falls back to the key itself, which here is
 * always the field's name.
 */
namespace PELDEBEX.Client.Language
{
	/// <summary>
	/// String ids of the project custom-field and document folder pages.
	/// </summary>
	public static class LanguageString
	{
		public const string AddressMenuNew = "AddressMenuNew";
		public const string DialogEdit = "DialogEdit";
		/// <summary>
		/// The DocumentFolder keys share a prefix only in their spelling. Lookup matches whole
		/// keys, so each one needs its own line in the file.
		/// </summary>
		public const string DocumentFolderCannotCopySameCategory = "DocumentFolderCannotCopySameCategory";
		public const string DocumentFolderCategoryExists = "DocumentFolderCategoryExists";
		public const string DocumentFolderEditCategory = "DocumentFolderEditCategory";
		public const string DocumentFolderNewCategory = "DocumentFolderNewCategory";
		public const string ErrMetaName = "ErrMetaName";
		public const string MessageSyncMessageFailed = "MessageSyncMessageFailed";
		public const string PhoneMenuDelete = "PhoneMenuDelete";
		public const string Project = "Project";
		public const string ProjectCustomFieldTabName = "ProjectCustomFieldTabName";
		public const string TextDocumentRightClick = "TextDocumentRightClick";
		public const string TextSubCategory = "TextSubCategory";
		public const string TextSynchronizeCalendarItems = "TextSynchronizeCalendarItems";
		public const string TextSynchronizing = "TextSynchronizing";
	}
}
