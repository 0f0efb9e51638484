using System;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;

namespace PriteZo.WELVANIX.Global.Common.Library.IoC
{
    /// <summary>
    /// 020-020-010-030-150-060
    /// Bootstrapper that facilitates dependency injection
    /// </summary>    
    public class Bootstrapper : ClassBase, IBootstrapper
    {
        /// <summary>
        /// 020-020-010-030-150-060-010-010
        /// This sender
        /// </summary>        
        public object Sender { get; set; }

        /// <summary>
        /// 020-020-010-030-150-060-020-010
        /// This Event arguments
        /// </summary>      
        public EventArgs EventArgs { get; set; }

        /// <summary>
        /// 020-020-010-030-150-060-030-010
        /// Called by client to set args to this bootstrapper implementation
        /// </summary>
        /// <param name="sender">Invoking object</param>
        /// <param name="e">Arguments associated with invocation</param>
        /// <returns>IBootstrapper implementation</returns>
        public IBootstrapper SetArgs(object sender, EventArgs e)
        {
            // Stores the invoking context and returns this so calls chain, e.g. SetArgs(s,
            // e).Initialize(...).
            EventArgs = e;
            Sender = sender;

            return this;            
        }

        /// <summary>
        /// 020-020-010-030-150-060-040-010
        /// Called by client initiate an Action upon the underlying Unity container
        /// </summary>
        /// <param name="action">Action applied to the container</param>
        /// <returns>IBootstrapper implementation</returns>
        public IBootstrapper Initialize(Action<IUnityContainer> action) {
            // Runs the action synchronously against the Container inherited from ClassBase; an
            // exception thrown by the action reaches the caller.
            action(Container);
            return this;
        }

        /// <summary>
        /// Resolves presenter T from the container, hands it the processor and initializes it
        /// with the args set by SetArgs.
        /// </summary>
        public IBootstrapper Run<T>(IPresenterProcessor processor = null) where T : IPresenter
        {
            var presenter = Container.Resolve<T>();
            presenter.PresenterProcessor = processor;
            presenter.Initialize(Sender, EventArgs);
            return this;
        }
    }
}
