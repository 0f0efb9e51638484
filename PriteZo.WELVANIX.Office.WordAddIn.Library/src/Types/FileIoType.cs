/*
 * File I/O outcome codes: a saved state beside the zero default.
 */
using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Types
{
    [UseCase("020-020-010-030-180-040")]
    public enum FileIoType
    {
        NotDefined = 0,
        FileSaved = 1
    }
}
