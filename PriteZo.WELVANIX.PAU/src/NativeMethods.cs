/*
 * Declares User32.dll imports, internal to this assembly, for sending a window message and
 * releasing mouse capture.
 */
using System;
using System.Runtime.InteropServices;

namespace PriteZo.WELVANIX.PAU
{
    class NativeMethods
    {
        [DllImport("User32.dll")]
        internal static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImportAttribute("User32.dll")]
        internal static extern bool ReleaseCapture();
    }
}
