using System.Windows.Controls;

namespace PriteZo.WELVANIX.ICM.Forms.WizardModel
{
    /// <summary>
    /// To restrict Horizontal Bringintoview created to stop scrolling back when I click
    /// on the item in the Child Item treeview.
    /// </summary>
    public class MyVirtualizingStackPanel : VirtualizingStackPanel
    {
        /// <summary>
        /// Blocks the current action of the Horizontal Bringintoview and uses the default
        /// BringIndexIntoView.
        /// </summary>
        /// <param name="index">Item Index inside Treeview</param>
        public void BringIntoView(int index)
        {
            // BringIndexIntoView is protected on VirtualizingStackPanel; this public method lets
            // outside code call it by item index.
            this.BringIndexIntoView(index);
        }
    }
}
