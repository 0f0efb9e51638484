/*
 * Builds the application's Unity container, keeps it in a static slot and gives each container its
 * own Guid. Current.Initialize calls GetNewContainer, which creates a container, loads any
 * configuration and assigns the Guid. Initialize then registers default services, loads
 * configuration again, and initializes IAppSettings and the logger. CreateChildContainer replaces
 * the held container with a child, so Current.Container and Current.Logger follow the newest
 * container.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Base
{
    using Entities;
    using Interfaces;
    using Microsoft.Practices.Unity;
    using Microsoft.Practices.Unity.Configuration;
    using Peltavan.Global.Common.Security;
    using PriteZo.WELVANIX.Global.Common.Library.Configuration;
    using PriteZo.WELVANIX.Global.Common.Library.Events;
    using PriteZo.WELVANIX.Global.Common.Library.Implementation;
    using PriteZo.WELVANIX.Global.Common.Library.Loggers;
    using PriteZo.WELVANIX.Global.Common.Library.Security;

    public static class IocContainer
    {
        #region Methods
        /// <summary>
        /// This fails unless AssignUniqueGuid has run on this container or a parent, because the
        /// named IUniqueId registration exists only from that point on.
        /// </summary>
        public static System.Guid GetUniqueId(this IUnityContainer container)
        {
            return container.Resolve<IUniqueId>("UnityContainerId").UniqueId;
        }
        public static void AssignUniqueGuid(this IUnityContainer container)
        {
            // The Guid survives between resolves only if this registration keeps one instance. On
            // a child container it shadows the parent's id.
            container.RegisterType<IUniqueId, UniqueIdImpl>("UnityContainerId", Lifetime.Singleton);
            container.Resolve<IUniqueId>("UnityContainerId").UniqueId = System.Guid.NewGuid();
        }
        #endregion Methods
        public static class Current
        {

            #region Fields

            private static ILogger _logger;

            #endregion Fields

            #region Properties

            public static ILogger Logger
            {
                get
                {
                    // Because the logger is resolved lazily, Container must be set before the
                    // first read, otherwise this throws.
                    if (_logger == null)
                    {
                        _logger = Container.Resolve<ILogger>();
                    }
                    return _logger;
                }

                set { _logger = value; }
            }

            public static IUnityContainer Container { get;  set; }

            #endregion Properties

            #region Methods

            public static IUnityContainer Initialize()
            {
                Container = GetNewContainer();

                // These defaults are registered after GetNewContainer's configuration load, and
                // the LoadConfiguration below runs after them. A configured mapping for any of
                // these interfaces therefore replaces the default.
                Container
                    .RegisterType<IUser, DefaultUser>(Lifetime.Singleton)
                    .RegisterType<ILogger, DebugLogger>(Lifetime.Singleton)
                    .RegisterType<IAppSettings, DefaultAppSettings>(Lifetime.Singleton)
                    .RegisterType<IDiagnostic, DiagnosticNop>(Lifetime.Singleton)
                    .RegisterType<Microsoft.Practices.Prism.PubSubEvents.IEventAggregator, Microsoft.Practices.Prism.PubSubEvents.EventAggregator>(Lifetime.Singleton);
                
                // Any failure here is swallowed, which leaves the defaults above in effect.
                try
                {
                    Container.LoadConfiguration();
                } catch { }

                // RegisterInstance returns the container, so the chain goes on to initialize
                // whichever IAppSettings is now registered.
                Container.RegisterInstance<IUnityContainer>(Container, new ExternallyControlledLifetimeManager())
                            .Resolve<IAppSettings>()
                            .Initialize();

                Logger = Container.Resolve<ILogger>();

                Logger.Log("IocContainer.Initialize: Creating/Initializing the Unity Container"
                    , new LoggerEventArgs(Types.LoggerLevel.Debug));

                // Marks the resolved IUser as the container account. Later resolves see this login
                // only if that registration reuses one instance.
                Container.Resolve<IUser>().Login = "Container";

                return Container;
            }
            /// <summary>
            /// Provided for when a fresh container that is not child is needed
            /// </summary>
            /// <returns></returns>
            public static IUnityContainer GetNewContainer()
            {
                Container = new UnityContainer();
                // Externally controlled: Unity 5 disposes a replaced instance, and Initialize registers the container again.
                Container.RegisterInstance<IUnityContainer>(Container, new ExternallyControlledLifetimeManager());

                // Configuration, settings and logging are best effort here. A failure stops the
                // rest of the block silently, but the container still gets its Guid and is
                // returned.
                try
                {                  
                    Container.LoadConfiguration();
                    Container.Resolve<IAppSettings>().Initialize();

                    Logger = Container.Resolve<ILogger>();

                    Logger.Log("IocContainer.GetNewContainer: Creating/Initializing the Unity Container"
                        , new LoggerEventArgs(Types.LoggerLevel.Debug));
                }
                catch { }
                IocContainer.AssignUniqueGuid(Container);
                return Container;
            }

            public static IUnityContainer CreateChildContainer()
            {
                // Container must already be set, otherwise this throws. The child inherits the
                // parent's registrations and then gets its own Guid.
                Container = Container.CreateChildContainer();
                IocContainer.AssignUniqueGuid(Container);
                // The logger is resolved again so that Logger follows the child, which may
                // override the parent's ILogger.
                Logger = Container.Resolve<ILogger>();
                Logger.Log("IocContainer.GetNewContainer: ", new LoggerEventArgs(Types.LoggerLevel.Debug));

                return Container;
            }

            #endregion Methods
        }
    }
}
