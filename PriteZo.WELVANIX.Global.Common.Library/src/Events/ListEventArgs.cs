/*
 * Carries a list of strings that starts empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    public class ListEventArgs : EventArgs
    {
        public List<string> StringList { get; set; } = new List<string>();
    }

}
