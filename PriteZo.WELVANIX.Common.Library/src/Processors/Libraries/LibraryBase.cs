/*
 * Acts as the base for library processors. The event arguments must be set before use: WordApp
 * reads the sender from them, and it throws if EventArgs is unset. Process does nothing until a
 * subclass overrides it.
 */
using System;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Office.Interop.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;

namespace PriteZo.WELVANIX.Common.Library.Processors.Libraries
{
    [UseCase("020-010-010-070-020-010")]
    public class LibraryBase : ProcessorBase, ILibraryConcrete
    {
        public WordApplication WordApp => EventArgs.Sender as WordApplication;
        public LibraryEventArgs EventArgs { get; set; }

        public string LoggerMessage { get; set; }

        public virtual void Process(EventArgs e = null)
        {
        }
    }
}
