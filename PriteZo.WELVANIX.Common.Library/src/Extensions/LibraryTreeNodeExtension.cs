namespace PriteZo.WELVANIX.Common.Library.Extensions
{
    #region USING DIRECTIVES

    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Office.WordAddIn.Library.Entities;

    #endregion

    public static class LibraryTreeNodeExtension
    {
        /// <summary>
        /// Keeps the master list in step with a node's tick. Presence is decided by Text, and nodes
        /// that are not LibraryTreeNode are ignored.
        /// </summary>
        public static void UpdateListWithNode(this List<LibraryTreeNode> nodes, TreeNode node)
        {
            if (!(node is LibraryTreeNode libNode)) return;

            if (nodes.Any(n => n.Text == libNode.Text))
            {
                // Present and still ticked means there is nothing to change.
                if (libNode.Checked) return;
                // it's in the master list
                // but not in the visible list
                // means it's been un-ticked
                // remove
                nodes.RemoveAll(n => n.Text == libNode.Text);
            }
            else
            {
                // it's not in the list already
                // and it's ticked...
                // means it's been ticked
                // add
                if (libNode.Checked) nodes.Add(libNode);
            }
        }
    }
}
