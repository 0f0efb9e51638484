using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using PriteZo.WELVANIX.Common.Data.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Entities;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Loggers;
using PriteZo.WELVANIX.Global.Common.Library.Types;

namespace PriteZo.WELVANIX.Common.Data.Facades
{
    /// <summary>
    /// Encapsulates and facades the Ioc container and other program objects, like the event aggregator
    ///     - applying lazy loading for container and attachment of events to the aggregator
    /// </summary>
    public class IocFacade
    {
        #region private container variable
        private IUnityContainer _container;
        #endregion

        #region constructors

        /// <summary>
        /// Constructor for dependency injection, shares same container instance
        /// </summary>
        public IocFacade(IUnityContainer container = null)
        {
            // A null container leaves the field empty, so the Container getter builds the default
            // one on first use.
            if (container != null)
                Container = container;
        }
        #endregion

        #region container properties
        /// <summary>
        /// Property Logger gets Unity.Resolve instance object
        /// </summary>
        /// <exception cref="InvalidOperationException"></exception>
        /// <exception cref="ResolutionFailedException"></exception>
        /// <returns><see cref="ILogger"/></returns>
        public ILogger Logger => Container.Resolve<ILogger>();

        /// <summary>
        /// Event aggregator used for publish subscribe
        /// </summary>
        public Microsoft.Practices.Prism.PubSubEvents.IEventAggregator EventAggregator => Container.Resolve<IEventAggregator>();

        /// <summary>
        /// Get or set the container to use (let GetDataEventContainer() construct and return the container)
        /// </summary>
        [Dependency]
        public IUnityContainer Container
        {
            // Logger and EventAggregator read through this getter, so the container is built on
            // first use if the setter or GetDataEventContainer has not filled the field.
            get => _container ?? GetDataEventContainer();   // lazy loading, all callers reference this container
            set => _container = value;
        }
        #endregion

        /// <summary>
        /// Builds the container with its default registrations, then applies the optional population action
        /// </summary>
        /// <returns></returns>
        public IUnityContainer GetDataEventContainer(Action<IUnityContainer> populateContainer = null)
        {
            // Built once; later calls reuse the same container and its existing registrations.
            if (_container is null)
            {
                // The aggregator, settings and logger are singletons, so every resolve shares one
                // instance. The DAL and BLL use Unity's default transient lifetime, giving a new
                // instance per resolve.
                _container = IocContainer.Current.GetNewContainer().RegisterType<IEventAggregator, EventAggregator>(Lifetime.Singleton)
                    .RegisterType<IAppSettings, DefaultAppSettings>(Lifetime.Singleton)                                     // Life of execution instance must be longer or same as this models instance
                    .RegisterType<ILogger, DebugLogger>(Lifetime.Singleton)
                    .RegisterType<IDataEventDal, Factory.ConcreteFileEvent>()
                    .RegisterType<IDataEventBll, BLL.DataEventBll>();
            }
            // Without a population action, the BLL is never initialized by this call.
            if (populateContainer is null)
                return _container;  // return early...no additional actions

            // populate and maintain IoC registrations
            populateContainer(_container);  // register items for this services instance
            // The logger is resolved after population, so a replacement ILogger registered by the
            // action is used. Each call that passes an action repopulates and initializes the BLL
            // again.
            Logger.Log("POPULATE CONTAINER: " + (populateContainer.TranslateGeneric() ?? "<NOP>"));

            // now initialize the factory DAL and BLL using a reference to this service's instance _container (Unity registered instances so that OTHERS leverage this container)
            _container.Resolve<IDataEventBll>().Initialize(this, EventArgs.Empty);

            return _container;
        }
        #region container events
        /// <summary>
        /// Subscribes to the data event
        /// </summary>
        public void NotifyOnDataEvent(Action<DataEventArgs> dataEvent) => EventAggregator.GetEvent<DataEvent>().Subscribe(dataEvent);

        /// <summary>
        /// Publishes a data event
        /// </summary>
        public void PublishDataEvent(object sender, EventArgs e)
        {
            // Only DataEventArgs are published; other argument types are just logged.
            if (e is DataEventArgs)
                EventAggregator.GetEvent<DataEvent>().Publish(e as DataEventArgs);
            else
                Logger.Log($"{Constant.Ms_IocFacade}.PublishDataEvent does not support argument type {e.GetType().Name}");
        }
        #endregion

        #region CRUDL shared application event methods
        /// <summary>
        /// Creates a file event arguments instance
        /// </summary>
        /// <param name="sender">The "from" sender</param>
        /// <param name="e">The "to" recipient</param>
        /// <returns></returns>
        public DataEventArgs CreateFileArgs(object sender, EventArgs e)
        {
            // Any argument other than DataEventFileArgs gives null.
            if (e is DataEventFileArgs)
            {
                var dataEvent = e as DataEventFileArgs;
                var name = dataEvent.Name;
                var searchType = dataEvent.Search;
                var tag = dataEvent.Tag;
                var data = dataEvent.Data;
                var folder = dataEvent.DataFolder;
                // Plain concatenation, so both parts need trailing separators. For example,
                // "C:\Docs\" and "UI\" with Name "Notes" give Path "C:\Docs\UI\" and FullPath
                // "C:\Docs\UI\Notes.xml". The XML provider builds its own file name from settings
                // and only logs Path.
                var rootPath = $"{dataEvent.FullFolderPath}{folder}";
                var fileEvent = new FileEventArgs
                {
                    Data = data,
                    Name = name,
                    Search = searchType,
                    Path = $"{rootPath}",
                    FullPath = $"{rootPath}{name}.xml"
                };
                // The file args travel in EventData, which GenericDataFactory requires in order to
                // pick ConcreteFileEvent.
                return new DataEventArgs(this, data, tag)
                {
                    EventType = DataEventType.Create,
                    EventData = fileEvent
                };
            }
            else
                return null;
        }

        /// <summary>
        /// Reads a file event arguments instance
        /// </summary>
        /// <param name="sender">The "from" sender</param>
        /// <param name="e">The "to" recipient</param>
        /// <returns></returns>
        public DataEventArgs ReadFileArgs(object sender, EventArgs e)
        {
            // Same as CreateFileArgs, except EventType is Read.
            if (e is DataEventFileArgs)
            {
                var dataEvent = e as DataEventFileArgs;
                var name = dataEvent.Name;
                var tag = dataEvent.Tag;
                var searchType = dataEvent.Search;
                var data = dataEvent.Data;
                var folder = dataEvent.DataFolder;
                var rootPath = $"{dataEvent.FullFolderPath}{folder}";
                var fileEvent = new FileEventArgs
                {
                    Name = name,
                    Search = searchType,
                    Data = data,
                    Path = $"{rootPath}",
                    FullPath = $"{rootPath}{name}.xml"
                };
                return new DataEventArgs(this, data, tag)
                {
                    EventType = DataEventType.Read,
                    EventData = fileEvent
                };
            }
            else
                return null;
        }

        /// <summary>
        /// Updates a file event arguments instance
        /// </summary>
        /// <param name="sender">The "from" sender</param>
        /// <param name="e">The "to" recipient</param>
        /// <returns></returns>
        public DataEventArgs UpdateFileArgs(object sender, EventArgs e)
        {
            // Same as CreateFileArgs, except EventType is Update.
            if (e is DataEventFileArgs)
            {
                var dataEvent = e as DataEventFileArgs;
                var name = dataEvent.Name;
                var searchType = dataEvent.Search;
                var tag = dataEvent.Tag;
                var data = dataEvent.Data;
                var folder = dataEvent.DataFolder;
                var rootPath = $"{dataEvent.FullFolderPath}{folder}";
                var fileEvent = new FileEventArgs
                {
                    Data = data,
                    Name = name,
                    Search = searchType,
                    Path = $"{rootPath}",
                    FullPath = $"{rootPath}{name}.xml"
                };
                return new DataEventArgs(this, data, tag)
                {
                    EventType = DataEventType.Update,
                    EventData = fileEvent
                };
            }
            else
                return null;
        }

        /// <summary>
        /// Deletes a file event instance
        /// </summary>
        /// <param name="sender">The "from" sender</param>
        /// <param name="e">The "to" recipient</param>
        /// <returns></returns>
        public DataEventArgs DeleteFileArgs(object sender, EventArgs e)
        {
            // Same as CreateFileArgs, except EventType is Delete.
            if (e is DataEventFileArgs)
            {
                var dataEvent = e as DataEventFileArgs;
                var name = dataEvent.Name;
                var tag = dataEvent.Tag;
                var searchType = dataEvent.Search;
                var data = dataEvent.Data;
                var folder = dataEvent.DataFolder;
                var rootPath = $"{dataEvent.FullFolderPath}{folder}";
                var fileEvent = new FileEventArgs
                {
                    Name = name,
                    Data = data,
                    Search = searchType,
                    Path = $"{rootPath}",
                    FullPath = $"{rootPath}{name}.xml"
                };
                return new DataEventArgs(this, data, tag)
                {
                    EventType = DataEventType.Delete,
                    EventData = fileEvent
                };
            }
            else
                return null;
        }

        /// <summary>
        /// List a file event instance
        /// </summary>
        /// <param name="sender">The "from" sender</param>
        /// <param name="e">The "to" recipient</param>
        /// <returns></returns>
        public DataEventArgs ListFileArgs(object sender, EventArgs e)
        {
            // Same as CreateFileArgs, except EventType is List.
            if (e is DataEventFileArgs)
            {
                var dataEvent = e as DataEventFileArgs;
                var name = dataEvent.Name;
                var tag = dataEvent.Tag;
                var data = dataEvent.Data;
                var searchType = dataEvent.Search;
                var folder = dataEvent.DataFolder;
                var rootPath = $"{dataEvent.FullFolderPath}{folder}";
                var fileEvent = new FileEventArgs
                {
                    Name = name,
                    Data = data,
                    Search = searchType,
                    Path = $"{rootPath}",
                    FullPath = $"{rootPath}{name}.xml"
                };
                return new DataEventArgs(this, data, tag)
                {
                    EventType = DataEventType.List,
                    EventData = fileEvent
                };
            }
            else
                return null;
        }
        #endregion
    }
}
