/*
 * View contract for a shell exposing four DockPanel regions: top, left, right and bottom.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Interfaces
{
    using System.Windows.Controls;


    public interface IShell : IView
    {
        DockPanel DpTop { get; set; }
        DockPanel DpLeft { get; set; }
        DockPanel DpRight { get; set; }
        DockPanel DpBottom { get; set; }

    }
}
