/*
 * A pub/sub event whose payload carries one content-control tag; both types only hold data and add
 * no behaviour.
 */
using System;
using PriteZo.WELVANIX.Global.Common.Library.Base;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Events
{
    public class WordPositionNavEvent: PubSubEventBase<WordPositionNavEventArgs>
    {
        #region CONSTRUCTORS
        public WordPositionNavEvent()
        { }
        #endregion
    }

    public class WordPositionNavEventArgs : EventArgs
    {
        #region PROPERYIES
        public string ControlTag { get; set; }
        #endregion
        #region CONSTRUCTORS
        public WordPositionNavEventArgs()
        {
        }
        #endregion
    }
}
