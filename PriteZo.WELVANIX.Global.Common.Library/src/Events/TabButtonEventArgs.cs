/*
 * Identifies a tab and a button by their name strings.
 */
using System;
namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    public class TabButtonEventArgs : EventArgs
    {
        public string Tab { get; set; }
        public string Button { get; set; }
    }
}
