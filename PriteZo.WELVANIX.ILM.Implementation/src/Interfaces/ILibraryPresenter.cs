using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;

namespace PriteZo.WELVANIX.ILM.Implementation.Interfaces
{
    /// <summary>
    /// A presenter started by a pane button: HandlerButton sets Args and Sender, calls Initialize,
    /// then ShowView.
    /// </summary>
    public interface ILibraryPresenter : ISenderArgsPresenter
    {
    }
}
