/*
 * Adds two extension methods: a case-insensitive substring test on any object's ToString text, and
 * a typed wrapper that asks an IDataObject for the format named by T and casts the result.
 */
using System.Windows.Forms;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Extensions
{
    [UseCase("020-020-010-030-080-010")]
    public static class DataObjectExtension
    {
        #region PUBLIC EXTENSION METHODS
        /// <summary>
        /// NA
        /// </summary>
        public static bool Contains(this object tag, string srchFor)
        {
            // Both sides are lowered, so "MyTag" contains "TAG". A null tag or srchFor throws.
            bool result = tag.ToString().ToLower().Contains(srchFor.ToLower());

            return result;
        }
        /// <summary>
        /// NA
        /// </summary>
        public static T GetData<T>(this IDataObject data)
        {
            var result = (T)data.GetData(typeof(T));

            return result;
        }
        #endregion PUBLIC EXTENSION METHODS
    }
}
