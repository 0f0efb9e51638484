// Stand-in for WPF (NOT Microsoft's WindowsFormsIntegration): the WinForms control that hosts a WPF element.
namespace System.Windows.Forms.Integration
{
    public class ElementHost : Control { }
}
