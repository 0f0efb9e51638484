// Runtime stand-in for WPF's PresentationFramework (Mono has none): the controls that the WinForms
// windows' interfaces and event args name (never shown by them) and MessageBox, shown through Windows Forms.
using WinForms = System.Windows.Forms;

namespace System.Windows.Controls
{
    public class DockPanel { }

    public class Button { }

    public class UserControl { }
}

namespace System.Windows
{
    public enum MessageBoxButton { OK = 0, OKCancel = 1, YesNoCancel = 3, YesNo = 4 }

    public enum MessageBoxImage { None = 0, Error = 16, Question = 32, Exclamation = 48, Information = 64 }

    public enum MessageBoxResult { None = 0, OK = 1, Cancel = 2, Yes = 6, No = 7 }

    public static class MessageBox
    {
        // The enums share Windows Forms' values.
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon) =>
            (MessageBoxResult)WinForms.MessageBox.Show(messageBoxText, caption, (WinForms.MessageBoxButtons)button, (WinForms.MessageBoxIcon)icon);
    }
}
