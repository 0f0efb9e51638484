using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PriteZo.WELVANIX.ICM.Forms.WizardModel
{
    /// <summary>
    /// Indicates if the Treeitem is a Key Variable
    /// </summary>
    public class TreeKeyVisibility : IValueConverter
    {
        /// <summary>
        /// Converts the Key Variable Bool to Tree item
        /// to where to show key icons.
        /// </summary>
        /// <param name="PobjValue">Value for Key Variable of Typr bool</param>
        /// <param name="PobjTargetType">Destination Type</param>
        /// <param name="PobjParameter">Parameter</param>
        /// <param name="PobjCultureInfo">Culture Info</param>
        /// <returns>Treeview item or Collapse</returns>
        public object Convert(object PobjValue, Type PobjTargetType,
                                object PobjParameter, CultureInfo PobjCultureInfo)
        {
            // The value must be a boxed bool; null or another type throws on unboxing. Collapsed,
            // unlike Hidden, frees the key icon's layout space.
            return ((bool)PobjValue) ? Visibility.Visible : Visibility.Collapsed;
        }
        /// < inheritdoc/>
        public object ConvertBack(object PobjValue, Type PobjTargetType,
                                    object PobjParameter, CultureInfo PobjCultureInfo)
        {
            // One-way converter; bind it OneWay.
            throw new NotImplementedException();
        }
    }

}
