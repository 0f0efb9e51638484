using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PriteZo.WELVANIX.ICM.Forms.WizardModel
{
    /// <summary>
    /// Returns width of the Gridlength based on CellSpacing
    /// </summary>
    public class LevelConverter : IValueConverter
    {
        /// <summary>
        /// LevelWidth is based on Cellspacing
        /// </summary>
        public GridLength LevelWidth { get; set; }
        /// <summary>
        /// Converts the Values
        /// </summary>
        /// <param name="PobjValues">Depth</param>
        /// <param name="PobjTargetType">Doesnt matter</param>
        /// <param name="PobjParameter">Doesnt Matter</param>
        /// <param name="PobjCulture">Doesnt Matter</param>
        /// <returns>Returns value of depth times LevelWidth</returns>
        public object Convert(object PobjValues, Type PobjTargetType,
                                object PobjParameter, CultureInfo PobjCulture)
        {
            // The value must be a boxed int, or the cast throws. Only LevelWidth.Value is used, so
            // its unit type is ignored; the result is a double, e.g. depth 3 with a width of 20
            // gives 60.
            return (int)PobjValues * LevelWidth.Value;
        }
        /// < inheritdoc/>
        public object ConvertBack(object PobjValues, Type PobjTargetType,
                                    object PobjParameter, CultureInfo PobjCulture)
        {
            // One-way converter; bind it OneWay.
            throw new NotImplementedException();
        }
    }

}
