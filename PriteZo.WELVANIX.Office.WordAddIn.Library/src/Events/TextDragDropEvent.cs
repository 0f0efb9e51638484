/*
 * A pub/sub event for text drag-and-drop, whose payload holds a single message string; neither
 * type adds any behaviour.
 */
using System;
using PriteZo.WELVANIX.Global.Common.Library.Base;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Events
{
    public class TextDragDropEvent: PubSubEventBase<TextDragDropEventArgs>
    {
        #region CONSTRUCTORS
        public TextDragDropEvent()
        { }
        #endregion
    }
    public class TextDragDropEventArgs : EventArgs
    {
        #region PROPERTIES
        public string Message { get; set; }
        #endregion
        #region CONSTRUCTORS
        public TextDragDropEventArgs()
        {
        }
        #endregion
    }
}
