/*
 * Orders DocumentCategoryItem objects by CategoryName through the non-generic IComparer interface,
 * with the public SortOrder field choosing the direction at each call.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using PELDEBEX.Client.Framework.Business;
namespace PELDEBEX.Client.Main.Preference
{
    /// <summary>
    /// sorts DocumentCategoryItem's CategoryName
    /// </summary>
    public class CategoryComparer : IComparer
    {
        public SortOrder SortOrder = SortOrder.Ascending;

        public CategoryComparer()
        {
        }

        public int Compare(Object x, Object y)
        {
            if (x.GetType() != typeof(DocumentCategoryItem)) return -1;
            if (y.GetType() != typeof(DocumentCategoryItem)) return -1;

            DocumentCategoryItem dciOne = (DocumentCategoryItem)x;
            DocumentCategoryItem dciTwo = (DocumentCategoryItem)y;

            switch (SortOrder)
            {
                case SortOrder.Ascending:
                    return dciOne.CategoryName.CompareTo(dciTwo.CategoryName);
                case SortOrder.Descending:
                    // Descending swaps the operands rather than negating the result, so "B" before
                    // "A" comes from "B".CompareTo("A") being positive.
                    return dciTwo.CategoryName.CompareTo(dciOne.CategoryName);
                // Any other SortOrder value, such as None, makes every pair compare equal.
                default:
                    return 0;
            }
        }
    }
}
