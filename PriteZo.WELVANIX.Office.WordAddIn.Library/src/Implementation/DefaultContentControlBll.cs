/*
 * Runs an asynchronous request for library content through the event aggregator.
 * ProcessContentControl subscribes HandleContentControlEvent to ContentControlEvent, marks the
 * arguments as a data-layer request, and asks the resolved ICptDataFacade for library filenames;
 * the reply is expected on that same event. The handler accepts only DalDataReceived. It
 * unsubscribes with the token stored on the arguments, marks them BllDataReceived, and raises the
 * plain .NET ContentControlEvent to local listeners. GetControlDataFromPayload turns the result
 * payload into a list of strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Results;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation
{
    [UseCase("020-020-010-030-110-010")]
    public class DefaultContentControlBll: ClassBase, IContentControlBll
    {
        #region CONSTANTS
        /// <summary>
        /// App setting key whose value is used as the filter list when the payload gives no values.
        /// </summary>
        public const string FilterString = "FilterInformation";
        #endregion
        #region EVENTS
        public event EventHandler<ContentControlEventArgs> ContentControlEvent;
        #endregion
        #region PUBLIC METHODS
        public void ProcessContentControl(object sender, EventArgs e)
        {
            var ctx = e as ContentControlEventArgs;
            // Any other EventArgs type, and null, gives null from the as cast and so throws
            // ArgumentException.
            if (ctx == null )
                throw new ArgumentException(string.Format("{0}.ProcessContentControl: Was expecting ContentControlEventArgs!", Name));
            var dataAccessContainer = Container.Resolve<ICptDataFacade>();
            Logger.Log(string.Format("{0}.ProcessContentControl: using the Source=[{1}] ", Name, dataAccessContainer.GetType().Name) +
                       string.Format("DAL=[{0}] (configured in App.Config)", dataAccessContainer.GetType().Name));

            // Subscribing before the request is sent means a reply published during that call is
            // still received. Storing the token on the arguments lets the handler remove this
            // subscription later.
            ctx.EventToken =EventAggregator.GetEvent<ContentControlEvent>().Subscribe(HandleContentControlEvent);
            ctx.EventType = BllDalEventType.DalDataRequest;
            Logger.Log(string.Format("{0}.ProcessContentControl: subscribed to ContentControlEvent", Name) +
                       string.Format(" Calling {0}.GetAvailableContentAsync()", dataAccessContainer.GetType().Name));
            dataAccessContainer.GetAvailableLibraryWordDocFilenames(this, ctx);
        }
        public void HandleContentControlEvent(ContentControlEventArgs e)
        {
            Logger.Log("HANDLED<ContentControlEvent>: {0}.HandleContentControlEvent()", Name);
            // Events at any other stage, such as the request itself, are ignored and leave the
            // subscription in place.
            if (e.EventType != BllDalEventType.DalDataReceived)
            {
                Logger.Log("NOT PROCESSED: {0} is not supported!  Only BllDalEventType.DalDataReceived is processed", e.EventType);
                return;
            }

            Logger.Log(string.Format("{0}.HandleContentControlEvent: Received data from the DAL -> message: {0} Payload type: {1}", Name, e.Result.FriendlyMessage));
            e.EventType = BllDalEventType.BllDataReceived;
            Logger.Log("{0}.HandleContentControlEvent: Changing event type to BllDataReceived (unsubscribe ContentControlEvent)", Name);
            // Removes only the subscription made for this request, so further replies no longer
            // reach this handler.
            EventAggregator.GetEvent<ContentControlEvent>().Unsubscribe(e.EventToken);
            e.Result.FriendlyMessage = "BLL successfully processed data";
            OnContentControlEvent(e);
        }
        #endregion
        #region PROTECTED METHODS
        public T GetControlDataFromPayload<T>(object sender, ContentControlEventArgs e)
        {
            var convertedPayload = new List<string>();
            var payload = e.Result.GetPayload<XElement>();
            if (payload != null)
            {
                // Collects the text of every element named by LibraryFilter (default "row"),
                // including the root itself if it has that name, and drops empty ones. For
                // example, <rows><row>A</row><row/><row>B</row></rows> gives ["A","B"].
                convertedPayload = payload
                                   .DescendantsAndSelf(e.LibraryFilter)
                                   .Where(row => !string.IsNullOrEmpty(row.Value))
                                   .Select(row => row.Value)
                                   .ToList();
                // If the payload gives no values, the FilterInformation setting is split on commas
                // and bars instead. For example, "A,B|C" gives A, B, C, and "A,,B" gives A, B. A
                // null payload skips this and returns an empty list.
                if(convertedPayload.Count == 0)
                    convertedPayload = AppSettings.GetSetting(FilterString)
                                                  .Replace(",", "|")
                                                  .Split('|')
                                                  .Where(row => !string.IsNullOrEmpty(row))
                                                  .ToList();
            }
            // The cast through object compiles for any T, but at run time it succeeds only when a
            // List<string> is assignable to T, such as List<string> or IEnumerable<string>; any
            // other T throws InvalidCastException.
            return (T) (object) convertedPayload;
        }
        protected virtual void  OnContentControlEvent(ContentControlEventArgs e)
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot cause a null invocation.
            var evt = ContentControlEvent;
            if (evt != null)
                evt(this, e);
        }
        #endregion

    }
}
