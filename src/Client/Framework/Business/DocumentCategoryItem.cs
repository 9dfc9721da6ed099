using System;
using PELDEBEX.ServerCluster.Document;

namespace PELDEBEX.Client.Framework.Business
{
	/// <summary>
	/// A document folder shown in a tree. Two items are equal when they have the same CategoryId, so
	/// an item made from an id alone finds the folder's node.
	/// </summary>
	public class DocumentCategoryItem : ItemTreeNode
	{
		public DocumentCategoryItem(Guid categoryId)
		{
			CategoryId = categoryId;
		}

		public DocumentCategoryItem(DocumentCategory category) : this(category.Id)
		{
			ParentId = category.ParentId;
			CategoryName = Text = category.CategoryName;
			IconIndex = ImageIndex = SelectedImageIndex = category.IconIndex;
		}

		public Guid CategoryId { get; set; }

		public Guid ParentId { get; set; }

		public string CategoryName { get; set; }

		public int IconIndex { get; set; }

		/// <summary>A copy of the folder without its sub-folders.</summary>
		public override object Clone()
		{
			return new DocumentCategoryItem(new DocumentCategory { Id = CategoryId, ParentId = ParentId, CategoryName = CategoryName, IconIndex = IconIndex });
		}

		public override bool Equals(object obj)
		{
			var other = obj as DocumentCategoryItem;
			return other != null && other.CategoryId == CategoryId;
		}

		public override int GetHashCode()
		{
			return CategoryId.GetHashCode();
		}

		public override string ToString()
		{
			return CategoryName;
		}
	}
}
