/*
 * WPF view contract that mirrors UserControl members (Loaded, DataContext, FindName and Name) and
 * adds the Presenter that drives the view.
 */
using System.Windows;
namespace PriteZo.WELVANIX.Global.Common.Library.Interfaces
{
    /// <summary>
    /// https://msdn.microsoft.com/en-us/library/gg405484(v=pandp.40).aspx
    /// </summary>
    public interface IView
    {
        event RoutedEventHandler Loaded;

        object DataContext { get; set; }

        object FindName(string name);

        string Name { get; set; }

        IPresenter Presenter { get; set; }
    }
}
