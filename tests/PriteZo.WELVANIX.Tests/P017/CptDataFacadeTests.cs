/*
 * Tests CptDataFacade against a stub data access layer registered in a Unity container. The facade
 * returns the layer's tag and header results unchanged. It raises one FacadeEvent for each
 * non-null result and registers the tag list in the container under a name. It also passes the
 * layer's own events on to its subscribers. NewContainer is also used by the P017 folder tests.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Practices.Prism.PubSubEvents;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Loggers;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Results;
using PriteZo.WELVANIX.Global.Common.Library.Types;
using PriteZo.WELVANIX.ILM.Data.Facades;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation;
using Unity;
using Unity.Lifetime;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P017
{
    /// <summary>Tags and headers of the tech-enabled CPT, asked of the facade and answered by its data access layer.</summary>
    public class CptDataFacadeTests
    {
        /// <summary>Data access layer answering with fixed results (the folder DAL reads them from the tech-enabled XML).</summary>
        private class FixedDal : ICptDataAccessLayer
        {
            /// <summary>
            /// The Get methods return these as they are. Each test sets them before calling the
            /// facade.
            /// </summary>
            public FacadeDalResult Tags, Headers;
            public event EventHandler<FacadeEventArgs> DalEvent;
            /// <summary>
            /// Lets a test fire DalEvent the way the real layer would.
            /// </summary>
            public void Raise(FacadeEventArgs e) => DalEvent?.Invoke(this, e);
            public void RegisterEnvironment(IUnityContainer PobjContainer) { }
            public Task InitializeEnvironment(object sender, EventArgs e) => null;
            public FacadeDalResult GetTechEnabledCptTags(object sender, EventArgs e) => Tags;
            public FacadeDalResult GetTemplateHeaders(object sender, EventArgs e) => Headers;
            public FacadeDalResult UnpackageUpdates(object sender, EventArgs e) => null;
        }

        private readonly FixedDal MobjDal = new FixedDal();
        private readonly IUnityContainer MobjContainer;
        private readonly CptDataFacade MobjFacade;
        /// <summary>
        /// Every FacadeEvent the facade raises is collected here in order.
        /// </summary>
        private readonly List<FacadeEventArgs> MobjEvents = new List<FacadeEventArgs>();

        /// <summary>The services every part's classes take from the add-in's container.</summary>
        internal static IUnityContainer NewContainer() => new UnityContainer()
            .RegisterType<IEventAggregator, EventAggregator>(new ContainerControlledLifetimeManager())
            .RegisterType<ILogger, DebugLogger>(new ContainerControlledLifetimeManager())
            .RegisterType<IAppSettings, DefaultAppSettings>(new ContainerControlledLifetimeManager());

        public CptDataFacadeTests()
        {
            // The stub is registered as an instance, so the resolved facade talks to this very
            // object. The shared services use ContainerControlledLifetimeManager, so every Resolve
            // in one container gets the same aggregator, logger and settings.
            MobjContainer = NewContainer().RegisterInstance<ICptDataAccessLayer>(MobjDal);
            MobjFacade = MobjContainer.Resolve<CptDataFacade>();
            // Subscribing in the constructor catches every event a test causes.
            MobjFacade.FacadeEvent += (s, e) => MobjEvents.Add(e);
        }

        [Fact]
        public void Tags_are_raised_and_registered_for_the_tech_enabled_xml()
        {
            MobjDal.Tags = new FacadeDalResult(new List<string> { "A", "B" });

            // The facade hands back the same result object it got from the layer.
            Assert.Same(MobjDal.Tags, MobjFacade.GetTechEnabledCptTags(this, EventArgs.Empty));

            Assert.Equal(FacadeEventType.ListTags, Assert.Single(MobjEvents).EventType);
            // The tag list is registered in the container under "TechEnabledCptXml", so other
            // classes can resolve it by that name.
            Assert.Equal(new[] { "A", "B" }, MobjContainer.Resolve<List<string>>("TechEnabledCptXml"));
        }

        [Fact]
        public void Headers_are_raised_and_a_missing_answer_raises_nothing()
        {
            var LobjHeaders = new List<string> { "1. Intro" };
            MobjDal.Headers = new FacadeDalResult(LobjHeaders);

            MobjFacade.GetTemplateHeaders(this, EventArgs.Empty);
            // With the layer answering null, both calls return null and raise no event, so only
            // the first headers call is recorded.
            MobjDal.Headers = null;
            Assert.Null(MobjFacade.GetTemplateHeaders(this, EventArgs.Empty));
            Assert.Null(MobjFacade.GetTechEnabledCptTags(this, EventArgs.Empty));

            var LobjEvent = Assert.Single(MobjEvents);
            Assert.Equal(FacadeEventType.ListHeaders, LobjEvent.EventType);
            // The event carries the layer's result, whose data is the very list the stub was
            // given.
            Assert.Same(LobjHeaders, LobjEvent.DalResult.GetData<List<string>>());
        }

        [Fact]
        public void Events_of_the_data_access_layer_reach_the_facade_subscribers()
        {
            // The event type arrives at the facade's subscribers unchanged.
            MobjDal.Raise(new FacadeEventArgs { EventType = FacadeEventType.GetTemplateHeaders });

            Assert.Equal(FacadeEventType.GetTemplateHeaders, Assert.Single(MobjEvents).EventType);
        }
    }
}
