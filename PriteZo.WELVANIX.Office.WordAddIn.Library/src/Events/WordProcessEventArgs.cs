/*
 * Bundles a processing request: the kind of process, the originating event arguments and toolbar
 * button, the Word container, the raw document object and a style name. It holds data only.
 */
using System;
using System.Windows.Forms;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Events
{
    public class WordProcessEventArgs : EventArgs
    {
        #region PROPERTIES
        public ProcessType ProcessType { get; set; }
        public EventArgs EventArgs { get; set; }
        public ToolStripButton ToolStripButton { get; set; }
        public IWordContainer WordContainer { get; set; }
        /// <summary>
        /// Typed as object, so a reader must cast it to the document type it expects.
        /// </summary>
        public object WordDocumentInstance { get; set; }
        public string StyleName { get; set; }
        #endregion
        #region CONSTRUCTORS
        public WordProcessEventArgs()
        {
            
        }
        #endregion
    }
}
