/*
 * Repeats a string a given number of times, e.g. "ab" with count 3 gives "ababab"; null, empty or
 * non-positive counts give null.
 */
using System;
using System.Linq;

namespace PriteZo.WELVANIX.ILM.Implementation.Extensions
{
    public static class StringExtensions
    {
        public static string Repeat(this String repeatString, int count)
        {
            if (String.IsNullOrEmpty(repeatString) || count <= 0) return null;
            return string.Concat(Enumerable.Repeat(repeatString, count));
        }
    }
}
