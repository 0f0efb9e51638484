/*
 * Presenter contract that joins the Initialize and OnLoaded handlers with the view, view model and
 * processor it coordinates. PresenterBase implements it.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Interfaces
{
    using Microsoft.Practices.Unity;
    using System.Windows;

    /// <summary>
    /// https://msdn.microsoft.com/en-us/library/gg405484(v=pandp.40).aspx
    /// </summary>
    public interface IPresenter : IInitialize,ILoaded
    {
        IView View { get; set; }
        IViewModel ViewModel { get; set; }
        IPresenterProcessor PresenterProcessor { get; set; }
    }
}
