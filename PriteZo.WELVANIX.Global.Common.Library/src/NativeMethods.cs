using System;
using System.Runtime.InteropServices;

namespace PriteZo.WELVANIX.Global.Common.Library
{
    /// <summary>
    /// P/Invoke declarations into User32.dll for ExceptionManager (moving the borderless form)
    /// and TreeNodeExtension (hiding a node's checkbox). Callers pass raw window handles and
    /// message codes.
    /// </summary>
    internal static class NativeMethods
    {
        [DllImport("User32.dll")]
        internal static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        internal static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, ref Tvitem lParam);

        [DllImport("User32.dll")]
        internal static extern bool ReleaseCapture();

        /// <summary>
        /// The TVITEM structure of a tree-view item.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        internal struct Tvitem
        {
            public int mask;
            public IntPtr hItem;
            public int state;
            public int stateMask;
            [MarshalAs(UnmanagedType.LPTStr)] public string lpszText;
            public int cchTextMax;
            public int iImage;
            public int iSelectedImage;
            public int cChildren;
            public IntPtr lParam;
        }
    }
}
