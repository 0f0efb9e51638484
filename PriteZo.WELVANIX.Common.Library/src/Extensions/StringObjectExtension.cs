/*
 * Cuts any value's text at the first occurrence of a marker string.
 */
namespace PriteZo.WELVANIX.Common.Library.Extensions
{
    #region USING DIRECTIVES

    using System;

    #endregion

    public static class StringObjectExtension
    {
        public static string TextUpToChar(this object textToParse, string srchFor)
        {
            var strToFormat = $"{textToParse}";
            var indexOfSigmaMark = strToFormat.IndexOf(srchFor);
            // If the marker is absent (-1) or at the start (0), the whole text is returned; "ab|c"
            // with "|" gives "ab".
            if (indexOfSigmaMark < 1) return strToFormat;
            return strToFormat.Substring(0, indexOfSigmaMark);
        }
    }
}
