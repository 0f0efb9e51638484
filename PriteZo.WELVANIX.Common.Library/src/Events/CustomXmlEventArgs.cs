/*
 * Payload for CustomXmlEvent, carrying the Word document, content control, variable, XPath,
 * namespace, text and library data for a custom XML change. EventType says which kind of change it
 * is, and any property a constructor does not set stays at its default.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Common.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;
using Variable = PriteZo.WELVANIX.Common.Library.Entities.Variable;
using Endpoint = PriteZo.WELVANIX.Common.Library.Entities.Endpoint;

namespace PriteZo.WELVANIX.Common.Library.Events
{
    /// <summary>
    /// Shows the control ID, tag and event type in the debugger.
    /// </summary>
    [DebuggerDisplay("ID={ContentControl.ID}  Tag=[{ContentControl.Tag}] Type=[{EventType}]")]
    public class CustomXmlEventArgs : EventArgs, IRibbonControl
    {
        /// <summary>
        /// Set only by the string constructor; Id, Context and Tag together satisfy IRibbonControl.
        /// </summary>
        private readonly string _tag;

        public Document ActiveDocument { get; set; }

        public ContentControl ContentControl { get; set; }

        public Variable Variable { get; set; }

        public string XPath { get; set; }

        public string Ns { get; set; }

        public string Text { get; set; }

        public Endpoint Endpoint { get; set; }

        public List<LibraryTreeParent> LibraryTreeData { get; set; }

        public CustomXmlEventType EventType { get; set; }

        public string Id { get; }
        public object Context { get; }

        public string Tag => _tag;

        /// <summary>
        /// Holds further payloads of the same type inside this one, for other content controls.
        /// </summary>
        public List<CustomXmlEventArgs> AffectedContentControls { get; set; }

        public CustomXmlEventArgs()
        {
        }

        public CustomXmlEventArgs(string tag)
        {
            _tag = tag;
        }

        public CustomXmlEventArgs(Document document)
        {
            ActiveDocument = document;
        }
    }
}
