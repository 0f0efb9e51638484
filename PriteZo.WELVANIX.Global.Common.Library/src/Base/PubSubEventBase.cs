/*
 * Prism event that writes a debug log line before publishing its payload.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Base
{
    using Events;
    using Microsoft.Practices.Prism.PubSubEvents;
    using Interfaces;
    using Attributes;

    [UseCase("020-020-010-030-070-090")]
    public class PubSubEventBase<TPayload> : PubSubEvent<TPayload>
    {
        public void LogAndPublish(ILogger logger, object sender, string methodName, TPayload args, string message = null)
        {
            // The payload type name has EventArgs replaced with Event, so ProcessEventArgs logs as
            // PUBLISH<ProcessEvent>. A null message prints as <null>.
            logger.
                Log("PUBLISH<{0}>{1}: called by {2}.{3}()"
                    , typeof(TPayload).Name.Replace("EventArgs", "Event")
                    , message ?? "<null>", sender.GetType().FullName, methodName,
                    new LoggerEventArgs(Types.LoggerLevel.Debug));
            this.Publish(args);
        }
    }
}
