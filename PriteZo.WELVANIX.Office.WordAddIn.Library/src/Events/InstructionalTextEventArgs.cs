/*
 * Event payload carrying instructional text for one content control, either as plain text, as
 * WordOpenXML or as a path to an RTF file, along with the control, its tag and the parent
 * document.
 */
using System;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Events
{
    /// <summary>
    ///     Custom event arguments for Presenter.
    /// </summary>
    [UseCase("020-020-010-030-070-110")]
    public class InstructionalTextEventArgs : EventArgs
    {
        public InstructionalTextEventArgs() { }

        public InstructionalTextEventArgs(string contentControlTag)
        {
            ContentControlTag = contentControlTag;
        }

        public string RtfPath { get; set; }

        /// <summary>
        /// True as soon as RtfPath is non-null, even when it is an empty string; only null means
        /// the text is not RTF.
        /// </summary>
        public bool IsRtf => RtfPath != null;

        public string Text { get; set; }

        public string WordOpenXml { get; set; }

        public ContentControl ContentControl { get; set; }

        public string ContentControlTag { get; set; }
        public string ParentDocument { get; set; }
    }
}
