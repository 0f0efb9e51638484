// Stand-in for WPF (NOT Microsoft's PresentationFramework): Mono has no WPF, yet WinForms paths of the add-ins name
// a few WPF types (a message box in a catch, type tests on panes, the refresh's progress bar and button members that
// the method compiles without using them). Only those, so that those paths load and run.
using System;

namespace System.Windows
{
    public enum MessageBoxButton { OK = 0, OKCancel = 1, YesNoCancel = 3, YesNo = 4 }
    public enum MessageBoxImage { None = 0, Error = 16, Question = 32, Warning = 48, Information = 64 }
    public enum MessageBoxResult { None = 0, OK = 1, Cancel = 2, Yes = 6, No = 7 }

    /// <summary>Shown through WinForms' message box.</summary>
    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText) => (MessageBoxResult)System.Windows.Forms.MessageBox.Show(messageBoxText);
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
            => (MessageBoxResult)System.Windows.Forms.MessageBox.Show(messageBoxText, caption, (System.Windows.Forms.MessageBoxButtons)button, (System.Windows.Forms.MessageBoxIcon)icon);
    }
}

namespace System.Windows
{
    /// <summary>Base of WPF elements: present so that WinForms controls hosting WPF ones load.</summary>
    public class FrameworkElement : UIElement { public object ToolTip { get; set; } }
}

namespace System.Windows.Controls.Primitives
{
    public class RangeBase : Control { public double Value { get; set; } }
}

namespace System.Windows.Controls
{
    public class Control : FrameworkElement { }
    public class ContentControl : Control { }
    public class UserControl : ContentControl { }
    public class Button : ContentControl { }
    public class CheckBox : ContentControl { }
    public class TextBox : Control { }
    public class ListBox : Control { }
    public class TabControl : Control { }
    public class DockPanel : FrameworkElement { }
    public class ProgressBar : Primitives.RangeBase { }
}
