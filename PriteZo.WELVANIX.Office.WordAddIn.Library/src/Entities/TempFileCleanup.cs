/*
 * Collects paths of temporary files and deletes them on request. Initialize subscribes to
 * MessageEvent through the injected EventAggregator, and each FileSaved message's text is recorded
 * as a path in _tempFilenames, while other message types are only logged. Cleanup can add more
 * files from the TempFolder setting, then deletes every recorded path and retries the failures
 * once after a pause. The [Dependency] properties are filled by Unity and must be set before
 * Initialize or Cleanup runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Extensions;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;


namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Entities
{
    /// <summary>
    /// <para>
    /// Stand alone caching system to remove some files from the temp folder. Picks up successful Word file saves. </para>
    /// </summary>
    /// <example>
    /// Pick up <see cref="FileIoType.FileSaved"/> messages easily
    /// </example>
    [UseCaseAttribute("020-020-010-030-060-100")]
    

    public class TempFileCleanup
    {
        [Dependency]
        public ILogger Logger { get; set; }

        [Dependency]
        public IAppSettings AppSettings { get; set; }

        [Dependency]
        public IEventAggregator EventAggregator { get; set; }

        /// <summary>
        /// Saved-file paths from events are appended with no duplicate check; AddFolderFilesToList
        /// adds only folder files not already listed.
        /// </summary>
        readonly List<string> _tempFilenames = new List<string>();
        readonly List<string> _tryAgainFilenames = new List<string>();
        public void Initialize()
        {
            // Nothing is collected until Initialize has been called, so saves before that are
            // missed.
            EventAggregator.GetEvent<MessageEvent>().Subscribe(args =>
            {
                Logger.Log("HANDLED<MessageEvent>: handled by {0}.Initialize()", GetType().FullName);

                if (args.MessageType.Equals(FileIoType.FileSaved) )
                {
                    _tempFilenames.Add(args.Message);
                    Logger.Log("ADDED: {0}", args.Message);
                }
                else
                {
                    Logger.Log("NOT PROCESSED: {0} is not supported, only FileIoType.FileSaved is processed", args.MessageType);
                }
            });
        }


        public void Cleanup(List<string> filteredList=null)
        {
            var tempFolder = AppSettings.GetSetting("TempFolder");

            // Each entry is a search pattern such as "*.xml" passed with the TempFolder path to
            // Directory.GetFiles; a null list skips this step.
            filteredList?.ForEach(
                f =>  tempFolder.AddFolderFilesToList(f, _tempFilenames)
            );

            foreach (var fileName in _tempFilenames)
            {
                try
                {
                    File.Delete(fileName);
                    Logger.Log("DELETED: {0}", fileName);
                }
                catch (Exception e)
                {
                    Logger.Log("ERROR: {0}\r\n\t{1}", fileName, e.Message);
                    // A failed delete is logged and queued so the loop can go on with the
                    // remaining files.
                    _tryAgainFilenames.Add(fileName);
                }
            }

            // When every first attempt succeeded, the three-second wait is skipped.
            if (_tryAgainFilenames.Count <= 0)
                return;

            // Occasionally the named file will not be removed on the first try.
            Thread.Sleep(3000);

            foreach (var fileName in _tryAgainFilenames)
            {
                try
                {
                    File.Delete(fileName);
                    Logger.Log("DELETED: {0} SECOND ATTEMPT", fileName);
                }
                catch (Exception e)
                {
                    // A second failure is only logged; there is no third attempt.
                    Logger.Log("ERROR: Could not delete {0}\r\n\t{1}", fileName, e.Message);
                }
            }
           
        }
    }
}
