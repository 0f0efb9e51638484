/*
 * Payload for AdditionalInputEvent: the processor and content-control tag asking for extra input,
 * plus the list of choices, a header and the kind of input.
 */
using System;
using System.Collections.Generic;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Events
{
    [UseCase("020-020-010-030-070-020")]
    public class AdditionalInputEventArgs : EventArgs
    {
        #region Properties

        public IContentControlConcrete Processor         { get; set; }
        public            string              ContentControlTag { get; set; }

        /// <summary>
        /// Starts null; whoever publishes the event must set it before listeners read it.
        /// </summary>
        public List<string> InputList   { get; set; }
        public string        InputHeader { get; set; }
        public  InputType    InputType   { get; set; } 
        #endregion

        public AdditionalInputEventArgs() { }
    }
}
