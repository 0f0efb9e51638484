// Runtime stand-in for WPF's PresentationCore (Mono has none): the routed-event types that IView names.
namespace System.Windows
{
    public class RoutedEventArgs : EventArgs { }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);
}
