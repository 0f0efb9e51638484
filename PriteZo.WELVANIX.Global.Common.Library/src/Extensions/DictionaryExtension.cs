/*
 * Reads a typed setting from a string dictionary. When the plain key is missing or holds null, it
 * falls back to an environment-prefixed key.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace PriteZo.WELVANIX.Global.Common.Library.Extensions
{
    public static class DictionaryExtension
    {
        public static T GetValue<T>(this Dictionary<string, string> collection, string key)
        {            
            object retValue = null;
            string data = null;
            if (collection.ContainsKey(key))
            {
                data = collection[key];
            }
            if (data == null)
            {
                // This needs an "Environment" entry, or the indexer throws KeyNotFoundException.
                // With Environment "Test" and key "Port", the lookup is "Test:Port".
                var newKey = collection["Environment"] + ":" + key;
                if (collection.ContainsKey(newKey))
                {
                    data = collection[newKey];
                }
            }
            if (data == null) return default(T);
            // Only bool, string and int are converted; other types return default. For bool, only
            // "true" in any case gives true, and a non-numeric Int32 value throws from int.Parse.
            if (typeof(T).Name == "Boolean") retValue = data != null && data.ToLower() == "true";
            if (typeof(T).Name == "String") retValue = data ?? "";
            if (typeof(T).Name == "Int32") retValue = int.Parse(data);
            if (retValue != null)
            {
                return (T)retValue;
            }
            return default(T);
        }
    }
}
