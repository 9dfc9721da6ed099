using PELDEBEX.Client.Framework.Business;

namespace PELDEBEX.Client.Main.Preference {
    /// <summary>
    /// The class is designed to hold a category and its operation
    /// </summary>
    public class CategoryOperationUnit {
        /// <summary>
        /// The Item to operate on
        /// </summary>
        public DocumentCategoryItem Item;

        /// <summary>
        /// The operation to perform on Item.
        /// </summary>
        public ItemOperationType Operation;

        /// <summary>
        /// Both values are stored exactly as given.
        /// </summary>
        public CategoryOperationUnit(DocumentCategoryItem item, ItemOperationType operation) {
            this.Item = item;
            this.Operation = operation;
        }
    }
}
