/*
 * Builds one text from an exception and its chain of inner exceptions. Each entry is a message
 * followed by its stack trace, and entries are separated by a line of equals signs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriteZo.WELVANIX.Global.Common.Library.Extensions
{
    public static class ExceptionExtension
    {
        /// <summary>
        /// When set, this receives the joined text, and its return value is returned in place of
        /// that text.
        /// </summary>
        public static Func<string, string> FinalStringOverride;
        public static string GetDetailedError(this Exception ex)
        {
            List<string> messages = new List<string>();
            List<string> stackTraces = new List<string>();
            messages.Insert(0, ex.Message);
            // Inserting at index zero puts the innermost exception first, so an outer A wrapping B
            // yields B's entry, the separator line, then A's entry.
            stackTraces.Insert(0, ex.Message + ex.StackTrace);
            Exception innerException = ex.InnerException;

            while (innerException != null)
            {
                messages.Insert(0, innerException.Message);
                stackTraces.Insert(0, innerException.Message + innerException.StackTrace);
                innerException = innerException.InnerException;
            }

            string finalString = String.Join("\r\n==========================================================\r\n", stackTraces);
            if (FinalStringOverride != null)
            {
                return FinalStringOverride(finalString); //re-map to remove any spoofed strings
            }
            else
            {
                return finalString;
            }
        }
    }
}
