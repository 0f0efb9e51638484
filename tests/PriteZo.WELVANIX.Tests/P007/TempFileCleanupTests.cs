/*
 * Checks that the temp-file cleanup deletes two kinds of files and nothing else: files announced
 * as saved through the shared MessageEvent, and files in the configured temp folder that match a
 * pattern passed to Cleanup. The cleanup is resolved from a Unity container whose settings point
 * TempFolder at a private directory for this test instance. Files announced with another message
 * type, or matching no pattern, must survive. Dispose removes the directory with everything left
 * in it.
 */
using System;
using System.IO;
using Microsoft.Practices.Prism.PubSubEvents;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Loggers;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P007
{
    public class TempFileCleanupTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" format (32 hex digits, no dashes) gives every test instance its own
        /// folder, so runs never see each other's files.
        /// </summary>
        private readonly string _temp = Path.Combine(Path.GetTempPath(), "p007-" + Guid.NewGuid().ToString("N"));
        private readonly IUnityContainer _container = new UnityContainer();

        public TempFileCleanupTests()
        {
            Directory.CreateDirectory(_temp);
            // The aggregator is a container singleton. The instance the test resolves and
            // publishes on is therefore the same one the cleanup received when it was resolved.
            _container.RegisterType<ILogger, DebugLogger>()
                      .RegisterType<IEventAggregator, EventAggregator>(new ContainerControlledLifetimeManager())
                      .RegisterInstance<IAppSettings>(new DefaultAppSettings().SetSetting("TempFolder", _temp));
        }

        public void Dispose() => Directory.Delete(_temp, true);

        private string NewFile(string name)
        {
            var path = Path.Combine(_temp, name);
            File.WriteAllText(path, "");
            return path;
        }

        [Fact]
        public void Cleanup_DeletesSavedFilesAndTempFolderMatchesOnly()
        {
            var saved = NewFile("saved.docx");
            var notSaved = NewFile("other.docx");
            var matched = NewFile("data.xml");
            var kept = NewFile("keep.txt");
            var cleanup = _container.Resolve<TempFileCleanup>();
            // Initialize is called before anything is published, so whatever the cleanup sets up
            // there is in place when the messages below arrive.
            cleanup.Initialize();
            var messages = _container.Resolve<IEventAggregator>().GetEvent<MessageEvent>();
            messages.Publish(new MessageEventArgs(saved) { MessageType = FileIoType.FileSaved });
            messages.Publish(new MessageEventArgs(notSaved) { MessageType = FileIoType.NotDefined });

            cleanup.Cleanup(new System.Collections.Generic.List<string> { "*.xml" });

            Assert.False(File.Exists(saved));
            Assert.False(File.Exists(matched));
            Assert.True(File.Exists(notSaved));
            Assert.True(File.Exists(kept));
        }
    }
}
