/*
 * Defines string constants for a filter feature: short codes for moving items between lists, names
 * of filter actions, and names that identify list boxes.
 */
namespace PriteZo.WELVANIX.Common.Library.Constants
{
    public class CptFilterConstants
    {
        /// <summary>
        /// Each of these codes has three letters, and each pair differs only in its last letter
        /// (TAR and TAL, PTR and PTL), so any comparison must use the whole string.
        /// </summary>
        public const string MoveLibToTa = "TAR";
        public const string MoveTaToLib = "TAL";
        public const string MoveLibToPt = "PTR";
        public const string MovePtToLib = "PTL";

        public const string AddCurrentFilter = "AddCurrentFilter";
        public const string DeleteSelectedFilter = "DeleteSelectedFilter";
        public const string AcceptFilterSettings = "AcceptFilterSettings";
        public const string CancelFilterSettings = "CancelFilterSettings";

        public const string ListBoxLibraries = "Libraries";
        public const string ListBoxTherapeuticAreas = "TherapeuticAreas";
        public const string ListBoxParticipants = "Participants";
        public const string ListBoxCustomFilters = "CustomFilters";

    }
}
