/*
 * Rewrites a filter string through the application's name mappings: "|" separates groups of
 * comma-separated entries, and each entry not starting with "CPTLIB:" is replaced by
 * AppSettings.GetMap when that returns a non-empty value. The rewritten string is stored back into
 * the ConvertStringEventArgs and returned.
 */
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
            // Args of another type yield null, and a null string is returned unchanged as null.
            if (_eventArgs == null || _eventArgs.StringToConvert == null) return _eventArgs?.StringToConvert;

            string[] mappings = _eventArgs.StringToConvert.Split('|');
            for (int i = 0; i < mappings.Length; i++)
            {
                var containers = mappings[i].Split(',');
                for (int j = 0; j < containers.Length; j++)
                {
                    var container = containers[j];
                    if (!container.StartsWith("CPTLIB:"))
                    {
                        var map = AppSettings.GetMap(container);
                        if (!String.IsNullOrEmpty(map))
                        {
                            // Replaces this entry only; the event args are written back
                            // once all entries are mapped.
                            containers[j] = map;
                        }
                    }
                }
                // For example "A,CPTLIB:x|B" with A mapped to "M" and B unmapped becomes
                // "M,CPTLIB:x|B".
                mappings[i] = String.Join(",", containers);
            }

            _eventArgs.StringToConvert = String.Join("|", mappings);
            return _eventArgs.StringToConvert;
        }
    }
}
