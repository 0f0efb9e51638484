/*
 * Presenter contract that keeps the triggering sender and the PresenterEventArgs together with a
 * user control; Initialize takes the event and ShowView displays the view.
 */
using System;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces
{
    [UseCase("020-020-010-030-120-140")]
    public interface ISenderArgsPresenter
    {
        object Sender { get; set; }

        PresenterEventArgs Args { get; set; }

        IUserControl UserControl { get; set; }

        void Initialize(object sender, EventArgs e);

        void ShowView();
    }
}
