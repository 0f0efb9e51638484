/*
 * Names a setting and its new value. Value is typed object, but the constructor accepts only a
 * string.
 */
using System;
namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    public class SettingEventArgs : EventArgs
    {
        public string Setting { get; set; }
        public object Value { get; set; }

        public SettingEventArgs(string setting, string value)
        {
            Setting = setting;
            Value = value;
        }
    }
}
