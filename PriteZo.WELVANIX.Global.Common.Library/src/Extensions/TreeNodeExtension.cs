using System;
using System.Windows.Forms;

namespace PriteZo.WELVANIX.Global.Common.Library.Extensions
{
    public static class TreeNodeExtension
    {
        private const int TvifState = 0x8;
        private const int TvisStateimagemask = 0xF000;
        private const int TvFirst = 0x1100;        // TV_FIRST
        private const int TvmSetitem = TvFirst + 63;
        /// <summary>
        /// Hide Check box on node item
        /// <seealso cref="https://stackoverflow.com/a/13736086"/>
        /// </summary>
        /// <param name="node">The node to hide the item on</param>
        public static void HideCheckBox(this TreeNode node)
        {
            // Setting the item needs live window handles, so detached nodes and disposed trees are
            // skipped.
            if(node == null || node.TreeView == null || node.TreeView.IsDisposed) return;
            // With the state-image mask and state 0 the node's state image index becomes zero, and
            // that image is what draws the checkbox.
            var tvi = new NativeMethods.Tvitem { hItem = node.Handle, mask = TvifState, stateMask = TvisStateimagemask, state = 0 };
            NativeMethods.SendMessage(node.TreeView.Handle, TvmSetitem, IntPtr.Zero, ref tvi);
        }
    }
}
