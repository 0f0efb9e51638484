using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PriteZo.WELVANIX.ICM.Forms.WizardModel
{
    /// <summary>
    /// Converts a string to Visibility: empty or whitespace text is collapsed,
    /// any other text is visible.
    /// </summary>
    [ValueConversion(typeof(string), typeof(Visibility))]
    public class StringToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// String to Visibility Convert Method
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast accepts null but throws for a non-string value. Null, empty and
            // whitespace-only text such as "   " all give Collapsed, so no space is kept.
            if (string.IsNullOrWhiteSpace((string)value))
            {
                return Visibility.Collapsed;
            }
            return Visibility.Visible;
        }

        /// <summary>
        /// Convert Back.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way converter; bind it OneWay.
            throw new NotImplementedException();
        }
    }
}
