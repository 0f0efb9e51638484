using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Types
{
    /// <summary>
    /// Enumeration of Library Document Types
    /// </summary>
    [UseCase("020-020-010-030-180-070")]
    public enum ProcessType
    {
        /// <summary>
        /// Default of LibraryEventArgs.ProcessType when never set.
        /// </summary>
        NotDefined = 0,
        WordToXml = 1,
        XmlToWord = 2,
        CleanupDocTab = 3,
        CleanupDocToolbar = 4,
        DownloadContent = 5,
        ProcessWarning = 6,
        // Callers name the warning both ways; one value.
        Warning = ProcessWarning,
        Cleanup = 7
    }
}
