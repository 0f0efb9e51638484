/*
 * Expands %NAME% tokens in a string to the values of the matching environment variables. Tokens
 * whose variable has no value are left as written.
 */
using System;
using System.Text.RegularExpressions;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Global.Common.Library.Entities
{
    [UseCase("020-020-010-030-060-020")]
    public class EnvironmentVariable
    {
        /// <summary>
        /// Lazy match: in "%A%\x\%B%" it matches %A% and %B% separately.
        /// </summary>
        private const string Pattern = @"\%.*?\%";
        private string _translatedString;
        public EnvironmentVariable(string stringToTranslate)
        {
            _translatedString = stringToTranslate;
        }
        public string GetTranslatedString()
        {
            var match = Regex.Match(_translatedString, Pattern);
            if (!match.Success)
                return _translatedString;

            var envVariable = Environment.GetEnvironmentVariable(match.Value.Replace("%", ""));
            // Only the first token decides whether any expansion happens. For "%MISSING%\%TEMP%",
            // MISSING has no value, so the string comes back unchanged even though TEMP is set.
            if (string.IsNullOrEmpty(envVariable))
                return _translatedString;

            // Each token becomes its variable's value, or stays as written if that value is empty.
            // The result is stored back, so later calls work on the already expanded text.
            _translatedString = Regex.Replace(_translatedString, Pattern, m =>
            {
                var value = Environment.GetEnvironmentVariable(m.Value.Replace("%", ""));
                return string.IsNullOrEmpty(value) ? m.Value : value;
            });
            return _translatedString;
        }
    }
}
