/*
 * Subscribes a handler to the aggregator's TreeEvent so that it gets only events whose arguments
 * are of type T, and logs each event delivered along with the subscriber's type name.
 */
using System;
using Microsoft.Practices.Prism.PubSubEvents;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.ProcessorModel
{
    /// <summary>
    /// Subscribes a document's handler to the TreeEvent of its aggregator, logging each event
    /// handled.
    /// </summary>
    public static class WordEventProxy<T> where T : TreeEventArgs
    {
        public static SubscriptionToken SubscribeTreeEvent(object subscriber, IEventAggregator eventAggregator, ILogger logger, Action<T> handler)
        {
            return eventAggregator.GetEvent<TreeEvent>().Subscribe(args =>
            {
                logger.Log("HANDLED<TreeEvent>: {0}", subscriber.GetType().Name);
                // Events carrying another TreeEventArgs type, or null, are still logged above but
                // are not passed to the handler.
                if (args is T typed)
                    handler(typed);
            });
        }
    }
}
