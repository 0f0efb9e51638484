using System.Collections.ObjectModel;

namespace PriteZo.WELVANIX.ICM.Forms.WizardModel
{
    internal class TreeViewRootElement
    {
        public TreeViewRootElement()
        {
            // Starts with an empty child collection so children can be added without a null check;
            // being observable, bound views see nodes added and removed.
            RootElement = new ObservableCollection<TreeViewRootElement>();
        }

        /// <summary>
        /// Root item, serves as a template for all the children.
        /// </summary>
        public ChildItem TreeElement { get; set; }

        /// <summary>
        /// Container that holds a sublevel tree.
        /// </summary>
        public ObservableCollection<TreeViewRootElement> RootElement { get; set; }
    }
}
