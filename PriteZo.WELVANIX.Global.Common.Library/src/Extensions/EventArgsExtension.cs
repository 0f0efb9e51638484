/*
 * Casts event arguments to a derived type, throwing InvalidCastException on mismatch; null stays
 * null.
 */
using System;

namespace PriteZo.WELVANIX.Global.Common.Library.Extensions
{
    public static class EventArgsExtension
    {
        public static T As<T>(this EventArgs e) where T : EventArgs
        {
            return (T)e;
        }
    }
}
