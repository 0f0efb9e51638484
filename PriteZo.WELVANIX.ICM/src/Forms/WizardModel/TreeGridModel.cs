using System.Collections.ObjectModel;

namespace PriteZo.WELVANIX.ICM.Forms.WizardModel
{
    /// <summary>
    /// The root rows of the wizard's library grid and the flat list the grid shows: each root,
    /// then the children of every expanded row, depth first.
    /// </summary>
    public class TreeGridModel : Collection<TreeGridElement>
    {
        public ObservableCollection<TreeGridElement> MobjTreeGridFlatModel { get; } = new ObservableCollection<TreeGridElement>();

        protected override void InsertItem(int PiIndex, TreeGridElement PobjItem)
        {
            base.InsertItem(PiIndex, PobjItem);
            PobjItem.MobjModel = this;
            Refresh();
        }

        internal void Refresh()
        {
            MobjTreeGridFlatModel.Clear();
            foreach (TreeGridElement LobjRoot in this)
                AddShown(LobjRoot);
        }

        private void AddShown(TreeGridElement PobjElement)
        {
            MobjTreeGridFlatModel.Add(PobjElement);
            if (PobjElement.IsExpanded)
                foreach (TreeGridElement LobjChild in PobjElement.MobjTreeGridElementCollection)
                    AddShown(LobjChild);
        }
    }
}
