/*
 * Payload for library events: it names a library by type or by filename, states the processing
 * wanted, and carries the data, paragraph fields and a StreamResult to the subscribers. Both other
 * constructors chain to the parameterless one, so Result is never null on a new instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Practices.Prism.PubSubEvents;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Results;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Events
{
    [UseCase("020-020-010-030-070-130")]
    public class LibraryEventArgs : EventArgs
    {
        public LibraryEventArgs()
        {
            Result = new StreamResult();
        }


        public LibraryEventArgs(LibraryType type) : this()
        {
            LibraryType = type;
        }


        public LibraryEventArgs(string libraryName) : this()
        {
            LibraryFilename = libraryName;
        }

        public ContentControlEventArgs ContentControlEventArgs { get; set; }

        /// <summary>
        /// Typed as Enum so any event enum, such as BllDalEventType or WordEventType, can be stored
        /// here; readers must cast it back to the enum they expect.
        /// </summary>
        public Enum EventType { get; set; }

        /// <summary>
        ///     Xml Library Document Data.
        /// </summary>
        public IEnumerable<string> Data { get; set; }

      

        /// <summary>
        /// A Prism subscription token; Prism takes such a token to remove the matching
        /// subscription.
        /// </summary>
        public SubscriptionToken EventToken { get; set; }

        public LibraryType LibraryType { get; set; }

        public ProcessType ProcessType { get; set; }

        public string LibraryFilename { get; set; }

        public StreamResult Result { get; set; }

        public object Sender { get; set; }

        public bool IsXml { get; set; }

        public bool IsAllData { get; set; }

        /// <summary>
        ///     Determines when the LibraryBLL is generating the XML file programmatically.
        /// </summary>
        public bool IsAutoGenerateProcess { get; set; }

        /// <summary>
        /// A public field rather than a property, taking a message and its arguments; nothing here
        /// assigns it, so it is null unless a caller sets it.
        /// </summary>
        public Action<string, object[]> ParentLogger;

        public string ParagraphStyle { get; set; }

        public string ParagraphText { get; set; }


        public string ParagraphTitle { get; set; }

        public List<InstructionalText> ParagraphChildren { get; set; }

        public string Tag { get; set; }

        public string OverrideOutputFilename { get; set; }
    }
}
