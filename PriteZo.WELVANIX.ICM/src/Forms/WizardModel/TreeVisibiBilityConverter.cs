using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PriteZo.WELVANIX.ICM.Forms.WizardModel
{
    /// <summary>
    /// Converts Visibility
    /// </summary>
    public class VisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Converts the Visibility Based on the Boolean Value
        /// </summary>
        /// <param name="PobjValue">Value</param>
        /// <param name="PobjTargetType">Target Type</param>
        /// <param name="PobjParameter">Parameter</param>
        /// <param name="PobjCultureInfo">Culture Info</param>
        /// <returns>Visibility</returns>
        public object Convert(object PobjValue, Type PobjTargetType, 
                                object PobjParameter, CultureInfo PobjCultureInfo)
        {
            //returns visible and hidden as visibility really matters in this case
            return ((bool)PobjValue) ? Visibility.Visible : Visibility.Hidden;
        }
        /// <summary>
        /// < inheritdoc/>
        /// </summary>
        public object ConvertBack(object PobjValue, Type PobjTargetType,
                                    object PobjParameter, CultureInfo PobjCultureInfo)
        {
            // Neither converter in this file writes back, so both must be bound OneWay. Their
            // Convert results use Hidden rather than Collapsed, so the hidden element keeps its
            // layout space.
            throw new NotImplementedException();
        }
    }
    /// <summary>
    /// Converts Visibility for the Exclamation mark which is shown for the item which 
    /// is disabled inside Treeview
    /// </summary>
    public class ShowHideToolTipForEnableItem : IValueConverter
    {
        /// <summary>
        /// Converts the Visibility Based on the Boolean Value
        /// </summary>
        /// <param name="PobjValue">Value</param>
        /// <param name="PobjTargetType">Target Type</param>
        /// <param name="PobjParameter">Parameter</param>
        /// <param name="PobjCultureInfo">Culture Info</param>
        /// <returns>Visibility</returns>
        public object Convert(object PobjValue, Type PobjTargetType,
                                object PobjParameter, CultureInfo PobjCultureInfo)
        {
            //returns visible and hidden as visibility really matters in this case
            return ((bool)PobjValue == false) ? Visibility.Visible : Visibility.Hidden;
        }
        /// < inheritdoc/>
        public object ConvertBack(object PobjValue, Type PobjTargetType,
                                    object PobjParameter, CultureInfo PobjCultureInfo)
        {
            // Inverse of VisibilityConverter: false, an item disabled in the current view, shows
            // the mark and true hides it. A null or non-bool value throws on unboxing in Convert.
            throw new NotImplementedException();
        }
    }
}
