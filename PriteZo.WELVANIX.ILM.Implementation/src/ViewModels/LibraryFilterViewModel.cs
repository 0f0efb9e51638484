using System.ComponentModel;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Base;

namespace PriteZo.WELVANIX.ILM.Implementation.ViewModels
{
    /// <summary>
    /// State of the library filter dialog: the available libraries, the chosen therapeutic area,
    /// participant type and custom filters, and the current selection of each list.
    /// </summary>
    [UseCase("020-010-010-010-030")]
    public class LibraryFilterViewModel : ViewModelBase
    {
        private string _informationMessage;

        public BindingList<string> Libraries { get; } = new BindingList<string>();
        public BindingList<string> TherapeuticAreas { get; } = new BindingList<string>();
        public BindingList<string> Participants { get; } = new BindingList<string>();
        public BindingList<string> CustomFilters { get; } = new BindingList<string>();

        public string SelectedLibrary { get; set; }
        public string SelectedTherapeuticArea { get; set; }
        public string SelectedParticipant { get; set; }
        public string SelectedCustomFilter { get; set; }

        public string CustomFilter { get; set; }

        public bool IsLegacyCheckBypassed { get; set; }

        public string InformationMessage
        {
            get { return _informationMessage; }
            set { _informationMessage = value; OnPropertyChanged(nameof(InformationMessage)); }
        }
    }
}
