using System.Windows;

namespace PriteZo.WELVANIX.Global.Common.Library.Extensions
{
    /// <summary>
    /// Framework Element Extensions
    /// </summary>
    public static class FrameworkElementExtension
    {
        /// <summary>
        /// Find Control on element
        /// </summary>
        /// <typeparam name="T">Type</typeparam>
        /// <param name="frameworkElement">frame work element (window, panel, grid, etc.)</param>
        /// <param name="name">name of the control</param>
        /// <returns>control to be returned</returns>
        public static T FindName<T>(this FrameworkElement frameworkElement, string name) where T : FrameworkElement
        {
            // FindName returns null when no element has that name, and null casts to null; a named
            // element of another type throws InvalidCastException.
            return (T)frameworkElement.FindName(name);
        }
    }
}
