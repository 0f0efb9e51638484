using System.Collections.ObjectModel;
using System.ComponentModel;

namespace PriteZo.WELVANIX.ICM.Forms.WizardModel
{
    /// <summary>
    /// A row of the wizard's library grid that holds child rows; while it is expanded its
    /// children are shown right below it in the model's flat list.
    /// </summary>
    public class TreeGridElement : INotifyPropertyChanged
    {
        private bool MbIsExpanded;
        private TreeGridElement MobjParent;
        internal TreeGridModel MobjModel;

        public TreeGridElement()
        {
            MobjTreeGridElementCollection = new ObservableCollection<TreeGridElement>();
            MobjTreeGridElementCollection.CollectionChanged += (sender, e) =>
            {
                if (e.NewItems != null)
                    foreach (TreeGridElement LobjChild in e.NewItems)
                        LobjChild.MobjParent = this;
                Model?.Refresh();
            };
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Child rows of this row.
        /// </summary>
        public ObservableCollection<TreeGridElement> MobjTreeGridElementCollection { get; private set; }

        /// <summary>
        /// Whether the row can be expanded.
        /// </summary>
        public bool HasChildren { get; set; }

        /// <summary>
        /// Expanding or collapsing shows or hides the children in the flat list.
        /// </summary>
        public bool IsExpanded
        {
            get { return MbIsExpanded; }
            set
            {
                if (MbIsExpanded == value)
                    return;
                MbIsExpanded = value;
                Model?.Refresh();
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsExpanded)));
            }
        }

        private TreeGridModel Model => MobjParent != null ? MobjParent.Model : MobjModel;
    }
}
