using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Unity;
using System;
using PriteZo.WELVANIX.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Results;

namespace PriteZo.WELVANIX.ILM.Data.Dal
{
    /// <summary>
    /// Base for library DALs. Services are injected by property, so they stay null unless the
    /// instance is resolved through the Unity container.
    /// </summary>
    public abstract class LibraryDalBase
        : ILibraryDal
    {
        [Dependency]
        public IAppSettings AppSettings { get; set; }

        [Dependency]
        public ILogger Logger { get; set; }

        [Dependency]
        public IEventAggregator EventAggregator { get; set; }

        [Dependency]
        public IUnityContainer Container { get; set; }

        public abstract StreamResult GetLibraryDocument(object sender, EventArgs e);

        /// <summary>
        /// Gets the library document asynchronous.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        public virtual void GetLibraryDocumentAsync(object sender, EventArgs e)
        {
            // e must be LibraryEventArgs; any other type leaves thisEventArg null and the next
            // line throws NullReferenceException.
            var thisEventArg = e as LibraryEventArgs;

            // The document is loaded before publishing and stored on the args, so subscribers read
            // the result from the event itself.
            thisEventArg.Result = GetLibraryDocument(sender, e);

            EventAggregator.GetEvent<LibraryEvent>().LogAndPublish(
                Logger
                , this
                , Constant.Ms_GetLibraryDocumentAsync
                , thisEventArg
                , $" {thisEventArg.EventType}");
        }

        /// <summary>
        /// Gets the content control data.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        public abstract Global.Common.Library.Entities.DataContainer GetLibraryContentAsXml(object sender, EventArgs e);
    }
}
