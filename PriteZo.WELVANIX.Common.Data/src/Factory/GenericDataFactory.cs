namespace PriteZo.WELVANIX.Common.Data.Factory
{
    using Microsoft.Practices.Unity;
    using System;
    using PriteZo.WELVANIX.Common.Data.Interfaces;
    using PriteZo.WELVANIX.Global.Common.Library.Base;
    using PriteZo.WELVANIX.Global.Common.Library.Events;

    /// <summary>
    /// Generic Factory Pattern - called from BLL
    /// </summary>
    public class GenericDataFactory : ClassBase
    {
        /// <summary>
        /// Returns the concrete implementation: logic is inverted so that the BLL can use the DataEvent factory pattern implementation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>Concrete factory instance; this factory only supports EventData as DataEventData</returns>
        public IDataEventDal GetConcrete(object sender, EventArgs e)
        {
            if (e is DataEventArgs)
            {
                var dataEvent = e as DataEventArgs;
                // An exception carried inside the event becomes a thrown Exception. A null message
                // becomes an empty one.
                if (dataEvent.EventData is ExceptionEventArgs)
                    throw new Exception((dataEvent.EventData as ExceptionEventArgs).FriendlyMessage ?? "");

                if (dataEvent.EventData is FileEventArgs)
                {
                    // Resolving through the container lets Unity fill the [Dependency] Provider
                    // from the current ICrudl registration.
                    var concreteEvent = Container.Resolve<ConcreteFileEvent>();
                    concreteEvent.EventData = dataEvent;
                    concreteEvent.FileEventData = dataEvent.EventData as FileEventArgs;
                    Logger.Log($"{Name}.GetConcrete: created instance of {concreteEvent.GetType().Name}:IDataEventDal and set its EventData / FileEventData properties");
                    return concreteEvent;
                }
                Logger.Log($"{Name}.GetConcrete: BYPASS - DataEventArgs.DataEvent type [{dataEvent.EventData?.GetType().Name ?? "null"}] is not supported! (Expecting class derived from EventArgs]");
                // Callers must check for null; only FileEventArgs payloads produce a concrete
                // instance.
                return null;
            }
            Logger.Log($"{Name}.GetConcrete: BYPASS - {e?.GetType().Name} is not supported by the factory class!  Did you fail to configure it?");
            return null;
        }
    }
}
