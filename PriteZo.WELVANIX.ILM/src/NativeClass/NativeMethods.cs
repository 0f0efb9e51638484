using System;
using System.Runtime.InteropServices;

namespace PriteZo.WELVANIX.ILM.NativeClass
{
    /// <summary>
    /// P/Invoke declarations into User32.dll that let the borderless dialogs (frmConfiguration,
    /// frmCredentials, frmProcessing) be moved by their title panel.
    /// </summary>
    internal static class NativeMethods
    {
        [DllImport("User32.dll")]
        internal static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("User32.dll")]
        internal static extern bool ReleaseCapture();
    }
}
