using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Linq;
using PriteZo.WELVANIX.Common.Data.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Entities;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Types;

namespace PriteZo.WELVANIX.Common.Data.Factory
{
    /// <summary>
    /// Concrete Class: FileEvent
    /// </summary>
    public class ConcreteFileEvent : ClassBase
        , IDataEventDal
    {
        /// <summary>
        /// Dependency injected concrete crudl provider (i.e., default, xml, list)
        /// </summary>
        [Dependency()]
        public ICrudl Provider { get; set; }

        /// <summary>
        /// EventData shared between DAL and BLL
        /// </summary>
        public EventArgs EventData { get; set; }

        /// <summary>
        /// EventData typed cast from EventArgs property from Interface
        /// </summary>
        public FileEventArgs FileEventData { get; set; }

        /// <summary>
        /// Data transport object (DTO) to shuttle data across models / patterns
        /// </summary>
        private DataEventArgs DataEventArgs => EventData as DataEventArgs;

        /// <summary>
        /// Process data as Set factory pattern implementation:
        ///     1=Create, 2=Read, 3=Update, 4=Delete, 5=List
        /// </summary>
        public void ProcessData()
        {
            try
            {
                // A null EventData or FileEventData throws here. The catch publishes it as an
                // exception event.
                var tag = $"{DataEventArgs.Tag}";
                var dataEventType = DataEventArgs.EventType;
                var name = FileEventData.Name;
                var path = FileEventData.Path;

                // Maps each CRUDL event type to the injected provider's method. Any other type,
                // such as DataSaved, falls through to the bypass below.
                var factorySet = new List<Tuple<DataEventType, Action<object, EventArgs>>>
                {
                    new Tuple<DataEventType, Action<object, EventArgs>>(DataEventType.Create, Provider.Create),
                    new Tuple<DataEventType, Action<object, EventArgs>>(DataEventType.Read, Provider.Read),
                    new Tuple<DataEventType, Action<object, EventArgs>>(DataEventType.Update, Provider.Update),
                    new Tuple<DataEventType, Action<object, EventArgs>>(DataEventType.Delete, Provider.Delete),
                    new Tuple<DataEventType, Action<object, EventArgs>>(DataEventType.List, Provider.List)
                };

                // Each type appears once, so the first match is the only match.
                var provider = factorySet.FirstOrDefault(p => p.Item1 == DataEventArgs.EventType);

                if (provider is null)
                {
                    Logger.Log($"{Name}.ProcessData: BYPASSED for tag {tag} on DataEventType={dataEventType}");
                }
                else
                {
                    Logger.Log($"{Name}.ProcessData: STARTED {dataEventType} for Tag:{tag}; File:{name}; Path:{path}");
                    // FileEventData goes in as the sender, because the provider's UpdateParms
                    // reads file args from the sender. The call runs synchronously.
                    provider.Item2.Invoke(FileEventData, DataEventArgs);
                }
            }
            catch (Exception exception)
            {
                var exceptionEvent = new ExceptionEventArgs(exception);
                PublishException(this, exceptionEvent);
            }
        }
    }
}
