/*
 * A string key/value pair, plus an extension that looks up a value by key. The lookup tries looser
 * and looser key matches before it gives up and returns a marker string.
 */
using System.Collections.Generic;
using System.Linq;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Global.Common.Library.Entities
{
    [UseCase("020-020-010-030-060-060")]
    public class KeyValue
    {
        #region Constructors

        public KeyValue()
        {
        }

        public KeyValue(string key, string value)
        {
            Key = key;
            Value = value;
        }

        #endregion // Constructors

        #region Properties

        public string Key { get; set; }
        public string Value { get; set; }

        #endregion // Properties

        #region Overrides

        public override string ToString()
        {
            return string.Format("Key:{0} = Value:{1}", Key, Value);
        }

        #endregion // Overrides
    }

    public static class KeyValueExtension
    {
        #region Extensions

        public static string GetValueForKey(this IEnumerable<KeyValue> list, string key)
        {
            var l = new List<KeyValue>(list);
            // Match order is: culture-invariant equal key, then stored key plus a trailing colon,
            // then stored key without its first character, then keys with non-breaking spaces
            // treated as spaces. At each step the first hit in list order wins.
            var kv = l.FirstOrDefault(w => w.Key.Equals(key, System.StringComparison.InvariantCulture));
            if (kv == null)
                kv = l.FirstOrDefault(w => w.Key + ":" == key);

            // For example, stored key "#Name" is found by lookup "Name".
            if (kv == null)
                kv = l.FirstOrDefault(w => w.Key.Substring(1) == key);

            if (kv == null)
                kv = l.FirstOrDefault(w => w.Key.Replace('\xA0', ' ') == key.Replace('\xA0', ' '));

            // If no key matches, the result is the text "[key] NOT FOUND!" rather than null.
            if (kv == null)
                return string.Format("[{0}] NOT FOUND!", key);

            return kv.Value;
        }

        #endregion
    }
}
