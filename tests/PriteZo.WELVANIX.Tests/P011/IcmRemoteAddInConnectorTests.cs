/*
 * Tests what the connector reads and writes for user preferences, and the message it gives when an
 * import targets a document that isn't open. xUnit builds a new instance for each test, so each
 * test gets a freshly initialized container that the connector resolves its settings and event
 * aggregator from. The container shared through IocContainer.Current is put back in Dispose, and
 * the collection attribute keeps other tests using it from running at the same time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.PubSubEvents;
using PriteZo.WELVANIX.Common.DataContracts.Models;
using PriteZo.WELVANIX.Common.Library.Connectors;
using PriteZo.WELVANIX.Common.Library.Utils;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P011
{
    /// <summary>
    /// What ICM asks the ILM add-in through its automation object: the user preferences. (Its export
    /// answers, RetrieveDataForExport, can't be compiled by Mono's JIT: the method names WPF's
    /// MessageBox. The export XML it returns is built by CustomXmlManager, see CustomXmlManagerTests.)
    /// </summary>
    [Collection("IocContainer.Current")]
    public class IcmRemoteAddInConnectorTests : IDisposable
    {
        /// <summary>
        /// Field initializers run in declaration order, so the container already in place is
        /// captured before Initialize replaces it.
        /// </summary>
        private readonly IUnityContainer _previous = IocContainer.Current.Container;
        private readonly IUnityContainer _container = IocContainer.Current.Initialize();
        private readonly IcmRemoteAddInConnector _connector;

        public IcmRemoteAddInConnectorTests() => _connector = new IcmRemoteAddInConnector { Container = _container };

        public void Dispose() => IocContainer.Current.Container = _previous;

        [Fact]
        public void AdvancedSettings_AreReadFromAppSettingsAndEachKnownKeyIsPublishedBack()
        {
            // Sets one known key to true and the other to false, so the read-back can show each
            // value comes from the settings.
            _container.Resolve<IAppSettings>().SetSetting("EditButtonVisibilityKey", "true").SetSetting("Prompt_to_Update_BuiltIn_Libraries", "false");

            var xml = _connector.GetAdvancedSettings();

            var preferences = Serializer.Deserialize<List<UserPreference>>(xml);
            Assert.Equal(new[] { "EditButtonVisibilityKey", "Prompt_to_Update_BuiltIn_Libraries" }, preferences.Select(p => p.Key));
            Assert.Equal(new[] { true, false }, preferences.Select(p => p.Value));
            // The prompt's text keeps its {0} placeholder unfilled, so only the start of the text
            // is compared.
            Assert.StartsWith("Installed libraries are out of sync with {0}.", preferences[1].Text);

            var published = new List<ControlEventArgs>();
            // The subscription must exist before the update, or the published events would be
            // missed.
            _container.Resolve<IEventAggregator>().GetEvent<ControlEvent>().Subscribe(published.Add);
            // Renaming the first key leaves one known key, so exactly one event is expected,
            // carrying that preference.
            _connector.UpdateAdvancedSettings(xml.Replace("EditButtonVisibilityKey", "Unknown"));
            Assert.Equal(new[] { "Prompt_to_Update_BuiltIn_Libraries" }, published.Select(a => ((UserPreference)a.Data).Key));
        }

        [Fact]
        public void WriteDataForImport_ReportsADocumentThatIsNotOpen()
        {
            // The target path is not an open document, so the connector returns its not-found
            // message rather than writing.
            _container.RegisterInstance(new ActiveWordInstance { MobjActiveDocumentApplication = new Microsoft.Office.Interop.Word.Application() });

            var message = _connector.WriteDataForImport("/nowhere/target.docx", new List<string> { "Objective A" }, "CPT:ObjectivesPrimary", "Replace");

            Assert.Equal("Target Document is Not found", message);
        }
    }
}
