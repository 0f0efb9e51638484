/*
 * Tests how DefaultWordDocumentManager takes in Word documents. For each document it processes, it
 * resolves an IWordDocument (here TestDocument), initializes it, and keeps it in the shared
 * WordDocuments list only when the document reports itself supported. Each kept document must get
 * its own child container, whose singleton aggregator differs from the manager's aggregator and
 * from other documents' aggregators. ControlEvent messages of type WordAddIn that carry data,
 * published on the shared aggregator, must reach each document exactly once. The constructor
 * points the process-wide container at a test parent before resolving the manager.
 */
using System;
using Microsoft.Practices.Prism.PubSubEvents;
using PriteZo.WELVANIX.Common.DataContracts.Models;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Implementation;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Loggers;
using PriteZo.WELVANIX.Global.Common.Library.Types;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Base;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P007
{
    /// <summary>IocContainer.Current is process-wide: tests that set it run one at a time.</summary>
    [CollectionDefinition("IocContainer.Current")]
    public class IocContainerCollection { }

    [Collection("IocContainer.Current")]
    public class WordDocumentManagerTests : IDisposable
    {
        /// <summary>A document the add-in supports unless its Word document is "plain".</summary>
        public class TestDocument : WordDocument
        {
            /// <summary>
            /// This counts Initialize calls, so a test can prove that processing a later document
            /// does not initialize an earlier one again.
            /// </summary>
            public int InitializeCount;
            public override void Initialize()
            {
                InitializeCount++;
                // Any instance other than the string "plain" counts as supported. The
                // unsupported-document test opens "plain" to hit the other branch.
                IsSupportedByAddIn = !"plain".Equals(WordDocumentInstance);
            }
            public override void CloseCustomPane() { }
            public override string GetDocumentId(object sender, EventArgs e) => null;
            public override string GetDocumentName() => (string)WordDocumentInstance;
        }

        /// <summary>
        /// The current container is captured when the test is constructed, so Dispose can put back
        /// whatever was current before this test.
        /// </summary>
        private readonly IUnityContainer _previous = IocContainer.Current.Container;
        private readonly IUnityContainer _parent = new UnityContainer();
        private readonly DefaultWordDocumentManager _manager;

        public WordDocumentManagerTests()
        {
            // Logger, settings and aggregator are parent singletons. IWordDocument has no lifetime
            // manager, so each resolve yields a fresh TestDocument.
            _parent.RegisterType<ILogger, DebugLogger>(new ContainerControlledLifetimeManager())
                   .RegisterType<IAppSettings, DefaultAppSettings>(new ContainerControlledLifetimeManager())
                   .RegisterType<IDiagnostic, DiagnosticNop>()
                   .RegisterType<IEventAggregator, EventAggregator>(new ContainerControlledLifetimeManager())
                   .RegisterType<IWordDocument, TestDocument>();
            IocContainer.Current.Container = _parent;
            _manager = _parent.Resolve<DefaultWordDocumentManager>();
        }

        public void Dispose() => IocContainer.Current.Container = _previous;

        private TestDocument Open(string document)
        {
            // Process works on the manager's current WordDocumentInstance, so that instance is set
            // first. The kept document is then found by that instance; Find gives null when the
            // document was left out.
            _manager.WordDocumentInstance = document;
            _manager.Process();
            return (TestDocument)_manager.WordDocuments.Find(d => document.Equals(d.WordDocumentInstance));
        }

        [Fact]
        public void Process_GivesEachSupportedDocumentItsOwnContainerAndAggregator()
        {
            var first = Open("a.docx");
            // ChildContainer is read now because, as the later assertions show, it refers to the
            // second document's container after the next Open.
            var firstContainer = _manager.ChildContainer;
            var second = Open("b.docx");

            Assert.Equal(new IWordDocument[] { first, second }, _manager.WordDocuments);
            Assert.Equal(1, first.InitializeCount);
            Assert.Same(_manager.WordDocuments, second.WordDocuments);
            Assert.Same(firstContainer, first.Container);
            Assert.Same(_manager.ChildContainer, second.Container);
            Assert.NotSame(first.Container, second.Container);
            Assert.NotSame(_parent, first.Container);
            // The document's aggregator is its container's singleton, apart from the shared one.
            Assert.Same(first.EventAggregator, first.Container.Resolve<IEventAggregator>());
            Assert.NotSame(_manager.EventAggregator, first.EventAggregator);
            Assert.NotSame(first.EventAggregator, second.EventAggregator);
        }

        [Fact]
        public void Process_LeavesUnsupportedDocumentOutOfTheList()
        {
            Open("plain");
            Assert.Empty(_manager.WordDocuments);
        }

        [Fact]
        public void Process_ForwardsWordAddInUserPreferencesToEachDocumentOnce()
        {
            var first = Open("a.docx");
            var second = Open("b.docx");
            int firstCount = 0, secondCount = 0;
            first.EventAggregator.GetEvent<ControlEvent>().Subscribe(a => firstCount++);
            second.EventAggregator.GetEvent<ControlEvent>().Subscribe(a => secondCount++);

            var shared = _manager.EventAggregator.GetEvent<ControlEvent>();
            shared.Publish(new ControlEventArgs(this, EventArgs.Empty) { ControlType = ControlType.WordAddIn, Data = new UserPreference() });
            shared.Publish(new ControlEventArgs(this, EventArgs.Empty) { ControlType = ControlType.WordAddIn, Data = null });
            // Only the first of these three publishes should be forwarded. The second carries null
            // data and the third has ControlType UserPreference, so each document's counter ends
            // at exactly 1.
            shared.Publish(new ControlEventArgs(this, EventArgs.Empty) { ControlType = ControlType.UserPreference, Data = new UserPreference() });

            Assert.Equal(1, firstCount);
            Assert.Equal(1, secondCount);
        }
    }
}
