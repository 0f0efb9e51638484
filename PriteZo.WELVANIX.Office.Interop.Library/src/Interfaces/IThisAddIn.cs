/*
 * Declares the add-in lifecycle contract: startup and shutdown handlers with the EventHandler
 * signature, and hooks for a document that opens, is about to be saved or is about to close.
 */
namespace PriteZo.WELVANIX.Office.Interop.Library.Interfaces
{
    using global::Microsoft.Practices.Prism.PubSubEvents;
    using global::Microsoft.Practices.Unity;
    using global::Microsoft.Office.Tools.Ribbon;
    using System;
    using global::Microsoft.Office.Tools;
    using Microsoft.Office.Tools.Word;
    using word = global::Microsoft.Office.Interop.Word;
    using Office = global::Microsoft.Office.Core;
    using PriteZo.WELVANIX.Global.Common.Library.Constants;
    using PriteZo.WELVANIX.Global.Common.Library.Attributes;
    using Events;
    using PriteZo.WELVANIX.Global.Common.Library.Configuration;
    using PriteZo.WELVANIX.Global.Common.Library.Interfaces;

    public interface IThisAddIn
    {
        void Startup(object sender, System.EventArgs e);

        /// <summary>
        /// The open and save hooks take the add-in's own ThisAddInEventArgs rather than Word's
        /// native event parameters.
        /// </summary>
        void DocumentOpenEventHandler(object sender, ThisAddInEventArgs e);

        void DocumentBeforeSave(word.Document doc, ThisAddInEventArgs args);

        /// <summary>
        /// The cancel flag is passed by reference, so the caller sees any value the implementation
        /// assigns once the call returns.
        /// </summary>
        void DocumentBeforeCloseEventHandler(word.Document doc, ref bool cancel);

        void ThisAddInShutdown(object sender, System.EventArgs e);
    }
}
