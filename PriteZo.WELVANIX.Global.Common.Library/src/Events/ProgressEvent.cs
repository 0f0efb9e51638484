using PriteZo.WELVANIX.Global.Common.Library.Base;

namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    /// <summary>
    /// ProgressEvent is used to update progress of a background worker
    /// </summary>
    public class ProgressEvent : PubSubEventBase<ProgressEventArgs> { }
}
