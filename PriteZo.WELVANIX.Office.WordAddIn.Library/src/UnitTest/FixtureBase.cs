#region USING DIRECTIVES
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.Configuration;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation;
#endregion USING DIRECTIVES

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.UnitTest
{
    /// <summary>
    /// For management of test fixtures initialization and default configuration.  Also used for services that may
    /// be shared among the derived test classes for purposes of differentiating input configurations and data for feature
    /// based testing.  The goal is to eliminate the use of static major declarations as far as practicable.
    /// </summary>
    [UseCase("020-020-010-030-190-010")]
    public class FixtureBase
    {
        #region PUBLIC PROPERTIES
        public TestContext TestContext { get; set; }
        #endregion PUBLIC PROPERTIES

        #region PROTECTED FIELDS
        /// <summary>
        /// NA
        /// </summary>
        protected IAppSettings AppSettings;

        /// <summary>
        /// IOC container used to resolve the test dependencies
        /// </summary>
        protected IUnityContainer Container;

        /// <summary>
        /// Provides access to service allowing message-based exchange among subscribers and publishers
        /// </summary>
        protected IEventAggregator EventAggregator;

        protected ILogger Logger;
        #endregion PROTECTED FIELDS

        #region TEST LIFECYCLE
        /// <summary>
        /// Test initialization.  Note this occurs before each test method
        /// </summary>
        [TestInitialize]
        public void Initialize()
        {
            // A new container for each test keeps registrations and resolved singletons from
            // leaking between test methods.
            Container = IocContainer.Current.GetNewContainer();
            // The diagnostic is registered before the configuration is loaded. A configured
            // mapping for IDiagnostic would replace it, because Unity keeps the last registration.
            Container.RegisterType<IDiagnostic, DefaultDiagnostic>();
            Container.LoadConfiguration();

            // Settings are resolved and initialized before the other services so that they are
            // ready for any test that reads them.
            AppSettings = Container.Resolve<IAppSettings>();
            AppSettings.Initialize();

            EventAggregator = Container.Resolve<IEventAggregator>();
            Logger = Container.Resolve<ILogger>();
        }
        #endregion TEST LIFELCYCLE

        #region PROTECTED METHODS
        /// <summary>
        /// For building the full path of a file deployed with the tests
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        protected string BuildTestDirPathFrom(string filename)
        {
            // TestContext is set by MSTest before each test runs. The result joins the deployment
            // folder and the file name with a backslash.
            return $@"{TestContext.TestDeploymentDir}\{filename}";
        }
        #endregion PROTECTED METHODS
    }
}
