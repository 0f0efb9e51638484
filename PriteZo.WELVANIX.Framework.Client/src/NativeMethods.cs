using System;
using System.Runtime.InteropServices;

namespace PriteZo.WELVANIX.Framework.Client
{
    /// <summary>
    /// User32.dll calls ExceptionManager makes to move its borderless form.
    /// </summary>
    internal static class NativeMethods
    {
        [DllImport(Constants.Ms_User32_dll)]
        internal static extern bool ReleaseCapture();

        [DllImport(Constants.Ms_User32_dll)]
        internal static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
    }
}
