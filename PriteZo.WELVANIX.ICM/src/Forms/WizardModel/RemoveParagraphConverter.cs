using System;
using System.Globalization;
using System.Windows.Data;

namespace PriteZo.WELVANIX.ICM.Forms.WizardModel
{
    /// <summary>
    /// Removes Empty Paragraph
    /// This is required for Child Item TreeView (Do Not Remove)
    /// </summary>
    public class RemoveParagraphConverter : IValueConverter
    {
        /// <summary>
        /// Converts the string and returns the string after replacing paragraph with empty space
        /// </summary>
        /// <param name="value">Passes the value from xaml</param>
        /// <param name="targetType">Destination which is string here</param>
        /// <param name="parameter">Doesnt matter</param>
        /// <param name="culture">Doesnt matter</param>
        /// <returns>Returns the string after replacing paragraph with empty space</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null or non-string input gives an empty string. Only line feeds are removed, not
            // carriage returns, so "a\r\nb" becomes "a\rb" and "a\nb" becomes "ab"; nothing is put
            // in their place.
            return (value as string ?? string.Empty).Replace("\n", "");
        }
        /// <summary> 
        /// Does Nothing 
        /// </summary> 
        /// <param name="value">Value</param> 
        /// <param name="targetType">What value is it in</param> 
        /// <param name="parameter">Parameter required for conversion</param> 
        /// <param name="culture">CultureInfo for conversion</param> 
        /// <returns></returns> 
        /// <exception cref="NotImplementedException"></exception>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way converter; bind it OneWay.
            throw new NotImplementedException("Method not implemented");
        }
    }

}
