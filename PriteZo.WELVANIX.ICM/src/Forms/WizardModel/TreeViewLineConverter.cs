using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;

namespace PriteZo.WELVANIX.ICM.Forms.WizardModel
{
    /// <summary>
    /// Converter used in the Child Wizard Template.
    /// It will return true for the last treeview item
    /// </summary>
    public class TreeViewLineConverter : IValueConverter
    {
        /// <summary>
        /// Returns the last Child Item as true(As per the default Behaviour)
        /// </summary>
        /// <param name="value">Last Child Item</param>
        /// <param name="targetType">Any type(Do Not Remove)</param>
        /// <param name="parameter">Passing parameter is not required</param>
        /// <param name="culture">Culture info is passed by default ( Do Not Remove)</param>
        /// <returns>Returns the Last Child Item As True else false(As per the deafult Behaviour)</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The bound value must be the TreeViewItem itself, not its data item, or the cast
            // throws.
            TreeViewItem item = (TreeViewItem)value;
            // The container must already be hosted in an ItemsControl; otherwise this returns null
            // and the next line throws.
            ItemsControl itemsControl = ItemsControl.ItemsControlFromItemContainer(item);
            // True only for the last sibling: with 4 items, index 3 equals 4 - 1.
            return itemsControl.ItemContainerGenerator.IndexFromContainer(item) == (itemsControl.Items.Count - 1);
        }
        /// < inheritdoc/>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way converter; bind it OneWay.
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
