/*
 * Extends IWordContainer with everything one document's implementation needs. That covers its VSTO
 * task pane and host document, an untyped document instance, and the Unity container, settings,
 * Prism event aggregator and logger it gets services from.
 */
namespace PriteZo.WELVANIX.Office.Interop.Library.Interfaces
{
    using PriteZo.WELVANIX.Global.Common.Library.Attributes;
    using Microsoft.Office.Tools;
    using Microsoft.Office.Tools.Word;
    using Microsoft.Practices.Prism.PubSubEvents;
    using Microsoft.Practices.Unity;
    using PriteZo.WELVANIX.Global.Common.Library.Configuration;
    using System;
    using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
    using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;

    [UseCase("020-020-010-010-050-030")]
    public interface IWordDocumentImplementation : IWordContainer
    {
        CustomTaskPane TaskPane { get; set; }

        Document VstoDocument { get; set; }

        /// <summary>
        /// Typed as object, so callers must cast it to the concrete type they expect.
        /// </summary>
        object WordDocumentInstance { get; set; }

        IUnityContainer Container { get; set; }

        IAppSettings AppSettings { get; set; }

        IEventAggregator EventAggregator { get; set; }

        ILogger Logger { get; set; }

        void ProcessEvent(object sender, EventArgs e);
    }
}
