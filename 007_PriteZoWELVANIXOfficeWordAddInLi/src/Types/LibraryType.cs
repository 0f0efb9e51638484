using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Types
{
    /// <summary>
    ///     Enumeration of Library Document Types
    /// </summary>
    [UseCase("020-020-010-030-180-060")]
    public enum LibraryType
    {
        /// <summary>
        /// Default of LibraryEventArgs.LibraryType when no type is passed.
        /// </summary>
        NotDefined = 0,
        Template = 1,
        Library = 2,
        DataAvailable = 3,
        WordDocument = 4,
        InstructionalText = 5,
        LibraryTable = 6,
        /// <summary>
        /// Values are explicit; keep existing numbers when adding members.
        /// </summary>
        CompanyLibrary = 7,
        UserCpt = 8
    }
}
