/*
 * Event arguments carrying one string to convert, set by the constructor and replaceable through
 * the public setter.
 */
using System;
using Microsoft.Practices.Prism.PubSubEvents;

namespace PriteZo.WELVANIX.Global.Common.Library.Extensions
{
    public class ConvertStringEventArgs : EventArgs
    {
        public ConvertStringEventArgs(string stringToConvert)
        {
            StringToConvert = stringToConvert;
        }

        public string StringToConvert { get; set; }
    }
}
