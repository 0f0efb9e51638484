/*
 * Declares a navigation contract tied to one Word document container, which can be set through
 * either the property or SetDocumentContainer, plus the ShowNextStyle handler.
 */
namespace PriteZo.WELVANIX.Office.Interop.Library.Interfaces
{
    using global::Microsoft.Practices.Prism.PubSubEvents;
    using global::Microsoft.Practices.Unity;
    using System;
    using System.Windows.Forms;
    using PriteZo.WELVANIX.Global.Common.Library.Attributes;
    using PriteZo.WELVANIX.Global.Common.Library.Configuration;
    using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
    using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
    using word = global::Microsoft.Office.Interop.Word;

    [UseCase("020-020-010-010-050-010")]
    public interface IParaNavigation
    {
        IWordDocumentImplementation WordContainer { get; set; }

        void SetDocumentContainer(IWordDocumentImplementation wordContainer);

        /// <summary>
        /// Has the EventHandler signature, so it can be subscribed directly to a control or ribbon
        /// event.
        /// </summary>
        void ShowNextStyle(object sender, EventArgs e);
    }
}
