/*
 * Holds a result's data and exception, with separate developer-facing and user-facing messages.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Interfaces
{
    using System;

    public interface IStateMgr
    {
        object Data { get; set; }
        string DeveloperMessage { get; set; }
        Exception Error { get; set; }
        string FriendlyMessage { get; set; }
    }
}
