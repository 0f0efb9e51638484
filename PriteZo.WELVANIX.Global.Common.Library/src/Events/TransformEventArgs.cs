/*
 * Payload for a transform step: XML text, alternate chunks, a paragraph list and table data, plus
 * a tag and a test-harness flag.
 */
using System;
using System.Collections.Generic;
using PriteZo.WELVANIX.Global.Common.Library.Entities;
namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    public class TransformEventArgs : EventArgs
    {
        public List<AltChunk> AltChunks { get; set; }
        public bool IsTestHarness { get; set; }
        public List<OdmParagraphList> ParagraphList { get; set; }
        public string Tag { get; set; }
        public TableData TableData { get; set; }
        public string Xml { get; set; }
    }
}
