/*
 * Fluent contract. SetArgs stores a sender and event args, Initialize passes the Unity container
 * to a setup action, and Run<T> starts a presenter with an optional processor.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Interfaces
{
    using Microsoft.Practices.Unity;
    using System;

    public interface IBootstrapper
    {
        object Sender { get; set; }
        EventArgs EventArgs { get; set; }

        IBootstrapper SetArgs(object sender, EventArgs e);

        IBootstrapper Initialize(Action<IUnityContainer> action);
        IBootstrapper Run<T>(IPresenterProcessor processor = null) where T : IPresenter;
    }
}
