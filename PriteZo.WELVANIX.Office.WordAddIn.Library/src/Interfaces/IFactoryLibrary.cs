/*
 * Factory contract that picks the ILibraryConcrete handler matching the contents of a
 * LibraryEventArgs.
 */
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces
{
    [UseCase("020-020-010-030-120-050")]
    public interface IFactoryLibrary
    {
        ILibraryConcrete GetConcrete(LibraryEventArgs libraryEventArgs);
    }
}
