using System;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;

namespace PriteZo.WELVANIX.ILM.Implementation.Implementation
{
    public class FilterStringConvert : IConvertString
    {
        [Dependency] public IAppSettings AppSettings { get; set; }
        public string ConvertString(object sender, EventArgs e)
        {
            var _eventArgs = e as ConvertStringEventArgs;
            // Returns null when e is not ConvertStringEventArgs, and a null string unchanged.
            if (_eventArgs == null || _eventArgs.StringToConvert == null) return _eventArgs?.StringToConvert;

            // Entries are separated by '|' and ',' alike. Entries starting with CPTLIB: and
            // entries without a mapping are kept as they are.
            string[] mappings = _eventArgs.StringToConvert.Split('|');
            foreach(string splitMapping in mappings)
            {
                var containers = splitMapping.Split(',');
                foreach (var container in containers)
                {
                    if (!container.StartsWith("CPTLIB:"))
                    {
                        var map = AppSettings.GetMap(container);
                        if (!String.IsNullOrEmpty(map))
                        {
                            // Writes back into the event args, replacing every occurrence in the
                            // whole string.
                            _eventArgs.StringToConvert = _eventArgs.StringToConvert.Replace(container, map);
                        }
                    }
                }
            }

            return _eventArgs.StringToConvert;
        }
    }
}
