/*
 * Base presenter that wires a view to a view model resolved from the container. It forwards
 * ControlEvent messages to an optional processor, using the base class's container and
 * event-aggregator hooks.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Base
{
    using Events;
    using Microsoft.Practices.Unity;
    using Interfaces;

    /// <summary>
    /// https://msdn.microsoft.com/en-us/library/gg430869(v=pandp.30).aspx
    /// </summary>
    public class PresenterBase<TView,TViewModel> : ClassBase, IPresenter
        where TView : IView 
        where TViewModel : ViewModelBase
    {
        #region Properties

        protected TView TypedView { get { return (TView)View; } }
        public IView View { get; set; }

        public IViewModel ViewModel { get; set; }

        public IPresenterProcessor PresenterProcessor { get; set; }
        #endregion Properties

        #region Constructors

        public PresenterBase(IView view)
        {
            // The cast through TView throws at construction if the view is not a TView, so
            // TypedView can cast without further checks.
            View = (IView)(TView)view;
        }
        #endregion Constructors

        protected override void OnContainerSet()
        {
            // Unity builds a new TViewModel on each resolve unless the type is registered
            // otherwise, and the view binds to it as DataContext.
            ViewModel = Container.Resolve<TViewModel>();
            View.DataContext = ViewModel;
        }
        #region Methods

        public virtual void Initialize(object sender, System.EventArgs e) { }
        public virtual void OnLoaded(object sender, System.EventArgs e)
        {
            LogDebug(string.Format("{0}.OnLoaded - intended to be overridden EventArgs={1}", Name, e));
        }

        protected override void OnEventAggregatorSet()
        {
            this.EventAggregator
                .GetEvent<ControlEvent>()
                .Subscribe(OnControlEvent);
        }

        public virtual void OnControlEvent(ControlEventArgs e)
        {
            LogDebug($"{Name}.OnControlEvent: HANDLED <ControlEvent> - invoking PresenterProcessor?.Execute(this,e)");
            // With no processor assigned, the event is only logged.
            PresenterProcessor?.Execute(this, e);
        }
        #endregion
    }
}
