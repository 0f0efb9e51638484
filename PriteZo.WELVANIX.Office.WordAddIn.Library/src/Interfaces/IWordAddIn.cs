/*
 * Exposes the add-in's ribbon menu as an untyped object and nothing else.
 */
using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces
{
    [UseCase("020-020-010-030-120-165")]
    public interface IWordAddIn
    {
        object RibbonMenu { get; set; }
    }
}
