// Stand-in for WPF (NOT Microsoft's PresentationCore): the element base types, so that classes deriving from WPF
// elements load under Mono (whose WindowsBase holds DependencyObject).
namespace System.Windows.Media
{
    public abstract class Visual : DependencyObject { }
}

namespace System.Windows
{
    public class UIElement : System.Windows.Media.Visual { public Visibility Visibility { get; set; } public bool IsEnabled { get; set; } }
}

namespace System.Windows
{
    public class RoutedEventArgs : EventArgs { }
    public enum Visibility { Visible = 0, Hidden = 1, Collapsed = 2 }
    public struct FontWeight { }
    public static class FontWeights { public static FontWeight UltraLight => default; }
    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);
}
