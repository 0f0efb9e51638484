using System;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Results;
using PriteZo.WELVANIX.Global.Common.Library.Types;

namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    /// <summary>
    /// Facade Event
    /// </summary>
    public class FacadeEvent : PubSubEventBase<FacadeEventArgs> { }

    /// <summary>
    /// Facade EventArgs
    /// </summary>
    public class FacadeEventArgs : EventArgs
    {
        /// <summary>
        /// Optional argument that if passed will return FacadeDalResult in ProcessResults FacadeEvent handlers
        /// </summary>
        public FacadeDalResult DalResult { get; set; }
        /// <summary>
        /// Public data property Set by FacadeEventType
        /// </summary>
        public object Data { get; set; }
        /// <summary>
        /// FacadeEventType to handle
        /// </summary>
        public FacadeEventType EventType { get; set; }
    }
}
