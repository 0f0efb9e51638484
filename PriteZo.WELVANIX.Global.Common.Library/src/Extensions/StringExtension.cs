/*
 * Small string helpers for parsing, comparing, truncating, XML parsing and shortening type names.
 */
using System;
using System.Xml.Linq;

namespace PriteZo.WELVANIX.Global.Common.Library.Extensions
{
    public static class StringExtension
    {
        public static bool IsInt(this string value)
        {
            int result = 1;
            return int.TryParse(value, out result);
        }
        public static bool Matches(this string value1, string value2)
        {
            // Null and empty count as equal, so Matches(null, "") is true. Otherwise case is
            // ignored under the current culture.
            if (string.IsNullOrEmpty(value1)) return string.IsNullOrEmpty(value2);
            return value1.Equals(value2, StringComparison.CurrentCultureIgnoreCase);
        }
        /// <summary>
        /// return text with max lenghth
        /// </summary>
        /// <param name="text">text to evaluate</param>
        /// <param name="maxLength">maximum length</param>
        /// <returns>text to return with maxLength</returns>
        public static string MaxLength(this string text, int maxLength)
        {
            // Text at or under the limit is trimmed, but longer text is cut untrimmed: "ab " with
            // limit 3 gives "ab", while "abcd " with limit 3 gives "abc".
            if (text.Length <= maxLength)
                return text.Trim();
            return text.Substring(0, maxLength);
        }
        /// <summary>
        /// convert string to bool
        /// </summary>
        /// <param name="value">string value</param>
        /// <returns></returns>
        public static bool ToBool(this string value)
        {
            if (string.IsNullOrEmpty(value)) return false;
            // Null or empty gives false. Other text must be "true" or "false" in any case, or
            // bool.Parse throws.
            return bool.Parse(value);
        }
        public static XElement ToXml(this string valueToConvert)
        {
            return XElement.Parse(valueToConvert);
        }
        public static string TranslateGeneric(this object value)
        {
            // "System.Collections.Generic.List`1[System.String]" becomes "List<String>" through
            // these replacements in order.
            return value?.ToString()
                .Replace("`1[", "<")
                .Replace("]", ">")
                .Replace("System.Collections.Generic.", "")
                .Replace("System.", "");
        }
    }
}
