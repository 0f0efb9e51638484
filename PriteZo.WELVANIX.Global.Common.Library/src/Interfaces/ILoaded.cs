/*
 * Contract for a Loaded handler; PresenterBase implements it with a debug log.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Interfaces
{
    using System;

    public interface ILoaded
    {
        void OnLoaded(object sender, EventArgs e);
    }
}
