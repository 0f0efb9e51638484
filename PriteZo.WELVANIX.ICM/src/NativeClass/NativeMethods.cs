using System;
using System.Runtime.InteropServices;

namespace PriteZo.WELVANIX.ICM.NativeClass
{
    /// <summary>
    /// User32 calls the borderless forms make to be dragged by their title bar
    /// (ReleaseCapture, then SendMessage WM_NCLBUTTONDOWN/HTCAPTION).
    /// </summary>
    internal static class NativeMethods
    {
        [DllImport("User32.dll")]
        internal static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("User32.dll")]
        internal static extern bool ReleaseCapture();
    }
}
