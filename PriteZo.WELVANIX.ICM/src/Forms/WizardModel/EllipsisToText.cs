using System;
using System.Globalization;
using System.Windows.Data;

namespace PriteZo.WELVANIX.ICM.Forms.WizardModel
{
    /// <summary>
    /// Returns Text With Ellipis if it's more than certain length
    /// </summary>
    public class EllipsisToText : IValueConverter
    {
        /// <summary>
        /// Default cut length; with it a 75-character string becomes its first 70 characters plus
        /// "...", 73 in all.
        /// </summary>
        private int LiLength = 70;
        /// <summary>
        /// Sets the String lenth
        /// </summary>
        public int StringLength
        {
            get { return LiLength; }
            set { LiLength = value; }
        }
        /// <summary>
        /// Sets the String Length
        /// </summary>
        /// <param name="PobjValue">The string length in value</param>
        public void Increment(int PobjValue)
        {
            // Overwrites StringLength with the given value rather than adding to it.
            StringLength = PobjValue;
        }
        /// <summary>
        /// Converts the string value
        /// </summary>
        /// <param name="value">Passes the value from xaml</param>
        /// <param name="targetType">Destination which is string here</param>
        /// <param name="parameter">Has Length if required in conversion in future</param>
        /// <param name="culture">Indicates the culture for conversion in future</param>
        /// <returns>Returns the original or shortened ellipised string </returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null or non-string input is treated as empty and comes back as an empty string.
            string LsString = value as string ?? string.Empty;
            // The threshold is StringLength, which also sets where the text is cut.
            if (LsString.Length > StringLength)
            {
                return LsString.Substring(0, StringLength) + "...";
            }
            return LsString;
        }
        /// <summary>
        /// Does nothing
        /// </summary>
        /// <param name="value">Value</param>
        /// <param name="targetType">What value is it in</param>
        /// <param name="parameter">Parameter required for conversion</param>
        /// <param name="culture">CultureInfo for conversion</param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way converter; a binding that writes back would throw here, so bind it OneWay.
            throw new System.NotImplementedException("Method not implemented");
        }
    }
}
