namespace PriteZo.WELVANIX.ILM.Implementation.EventHandlers
{
    using System;
    using System.Windows.Forms;

    using Microsoft.Office.Interop.Word;
    using Microsoft.Practices.Unity;

    using PriteZo.WELVANIX.Global.Common.Library.Attributes;
    using PriteZo.WELVANIX.Global.Common.Library.Base;
    using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
    using PriteZo.WELVANIX.ILM.Implementation.EventHandlers;
    using PriteZo.WELVANIX.ILM.Implementation.Interfaces;
    using PriteZo.WELVANIX.Office.Interop.Library.Interfaces;

    /// <summary>
    /// Selects the concrete event handler for an event sender.
    /// </summary>
    [UseCase("020-010-010-040-020")]
    public class EventFactory : ClassBase, IEventFactory
    {
        /// <summary>
        /// This field is kept between calls. When no rule matches, the handler from the previous
        /// call, or HandlerBase on the first call, is returned.
        /// </summary>
        private IEventHandlerConcrete _concreteClass;

        /// <summary>
        /// Gets or sets the word document.
        /// </summary>
        /// <value>
        /// The word document.
        /// </value>
        public Document WordDocument { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="EventFactory"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public EventFactory(IUnityContainer container)
        {
            _concreteClass = container.Resolve<HandlerBase>();
        }

        /// <summary>
        /// Gets the concrete event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        /// <returns></returns>
        public IEventHandlerConcrete GetConcreteEvent(object sender, EventArgs e)
        {
            // The checks run in order and later matches win. For example, a mouse event from a
            // ListBox goes to HandlerListBox, not HandlerMouse.
            if (e is MouseEventArgs)
            {
                _concreteClass = Container.Resolve<HandlerMouse>();
            }

            if ((sender is Button) || (sender is ToolStripButton))
            {
                _concreteClass = Container.Resolve<HandlerButton>();
            }

            if (sender is ListBox)
            {
                _concreteClass = Container.Resolve<HandlerListBox>();
            }

            // Pop-out tool strip buttons are not logged.
            if (!((sender as ToolStripButton)?.Name.StartsWith("btnPopOut") ?? false))
            {
                Logger.Log("{0}.GetConcreteEvent: processing event for [{1}] using {2}", Name, sender.GetType().Name, _concreteClass.GetType().FullName);
            }

            // The handler's document, sender and args are overwritten on every call before it is
            // returned.
            _concreteClass.WordDocumentInstance = WordDocument;
            _concreteClass.EventSender = sender;
            _concreteClass.EventArgs = e;
            return _concreteClass;
        }

        /// <summary>
        /// Runs the handler of a library pane button for the document this factory serves.
        /// </summary>
        public void ILMButtonClick(object sender, EventArgs e)
        {
            GetConcreteEvent(sender, e).Execute(Container.Resolve<IWordDocumentImplementation>(), e);
        }

        /// <summary>
        /// Runs the handler of a ribbon control for the document this factory serves.
        /// </summary>
        public void RibbonMenuClick(object sender, EventArgs e)
        {
            GetConcreteEvent(sender, e).Execute(Container.Resolve<IWordDocumentImplementation>(), e);
        }
    }
}
