/*
 * Routes data events from the aggregator to a data-access object chosen by an injected factory.
 * Initialize subscribes a filter that sends create, read, update, delete and list types to
 * DataEventHandler and only logs other types. The handler asks the factory for an IDataEventDal
 * that matches the event arguments and runs its ProcessData, or logs a bypass when none comes
 * back.
 */
using Microsoft.Practices.Unity;
using System;
using System.Linq;
using PriteZo.WELVANIX.Common.Data.Factory;
using PriteZo.WELVANIX.Common.Data.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Events;

namespace PriteZo.WELVANIX.Common.Data.BLL
{
    public class DataEventBll : ClassBase, IDataEventBll
    {
        /// <summary>
        /// Unity fills this by property injection; if it stays null, the factory call throws inside
        /// the try block and is published as an exception event.
        /// </summary>
        [Dependency]
        public GenericDataFactory Factory { get; set; }

        public void Initialize(object sender, EventArgs e)
        {
            EventAggregator.GetEvent<DataEvent>().Subscribe(args =>
            {
                // only CRUDL operations are handled in this component
                if ("Create,Read,Update,Delete,List".Contains(args.EventType.ToString()))
                    DataEventHandler(args);
                else
                {
                    Logger.Log(string.Format("{0}.Initialize: EVENT BYPASS FOR DataEvent.{1};", Name, args.EventType) + " only CRUDL handled");
                }
            });
        }

        public void DataEventHandler(DataEventArgs e)
        {
            try
            {
                Logger.Log(string.Format("{0}.DataEventHandler: processing {1} for DataEventType.{2}", Name, e?.Tag, e?.EventType));
                // ask the factory to decipher which IDataEventDal concrete class to utilize 
                // based on the parameters provided in the DataEventArgs
                var dal = Factory.GetConcrete(this, e);

                if (dal == null)
                {
                    Logger.Log(Name + ".DataEventHandler: BYPASS - Factory could not provide concrete class based on provided parameter");
                }
                else
                {
                    Logger.Log(Name + ".DataEventHandler: provided concrete class [" + dal.GetType().Name + "]");
                    dal.ProcessData();
                }
            }
            catch (Exception ex)
            {
                var exEventData = new ExceptionEventArgs(ex);
                // Errors from the factory or the data-access object are published here rather than
                // passed back to the subscriber.
                PublishException(this, exEventData);
            }
        }

    }
}
