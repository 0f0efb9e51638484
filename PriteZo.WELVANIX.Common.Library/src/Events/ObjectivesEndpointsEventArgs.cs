/*
 * Event payload combining a content control's text, the originating ContentControlEventArgs and
 * objectives/endpoints table rows.
 */
using System;
using System.Collections.Generic;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Common.Library.Entities;

namespace PriteZo.WELVANIX.Common.Library.Events
{
    public class ObjectivesEndpointsEventArgs : EventArgs
    {
        public string ContentControlText { get; set; }
        public ContentControlEventArgs EventArgs { get; set; }
        public IEnumerable<ObjectivesEndpoints> TableData { get; set; }

        /// <summary>
        /// Flag carried with the payload for the control-exit case.
        /// </summary>
        public bool IsControlExit { get; set; }
    }
}
