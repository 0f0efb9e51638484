/*
 * Stages of the Word application and document lifecycle, plus messaging, exception, busy and idle
 * states. Several names share one value, so a switch statement cannot list two aliases as separate
 * cases, and ToString on such a value may return either name.
 */
using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Types
{
    [UseCase("020-020-010-030-180-080")]
    public enum WordEventType
    {
        NotDefined = 0,
        Constructing = 1,
        Constructed = 2,
        DocumentOpened = 3,
        DocumentOpening=4,
        BeforeSaving=5,
        BeforeClose = 6,
        Messaging=7,
        // Each pair of names below is the same moment as published by WordApplication (015)
        // and as read by the two shells (011).
        BeforeCreateWordApplication = 8,
        /// <summary>
        /// Aliases compare equal: CreatingWordApplication == BeforeCreateWordApplication is true,
        /// because both are 8.
        /// </summary>
        CreatingWordApplication = BeforeCreateWordApplication,
        WordApplicationStarting = BeforeCreateWordApplication,
        AfterCreateWordApplication = 9,
        CreateWordApplication = AfterCreateWordApplication,
        WordApplicationStarted = AfterCreateWordApplication,
        BeforeLibraryOpen = 10,
        OpeningWord = BeforeLibraryOpen,
        WordApplicationClosing = BeforeLibraryOpen,
        AfterLibraryOpen = 11,
        OpenWord = AfterLibraryOpen,
        WordApplicationClosed = AfterLibraryOpen,
        WordFinished = 12,
        Exception = 13,
        Busy = 14,
        IDLE = 15
    }
}
