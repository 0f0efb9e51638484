/*
 * Minimal view contract: it exposes only an untyped DataContext for a presenter to set.
 */
using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces
{
    [UseCase("020-020-010-030-120-150")]
    public interface IUserControl
    {
        object DataContext { get; set; }
    }
}
