/*
 * Event-handler-shaped initialization step, which IPresenter inherits.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Interfaces
{
    using System;

    public interface IInitialize
    {
        void Initialize(object sender, EventArgs e);
    }
}
