/*
 * Serves library documents and the library XML from SharePoint through a shared SharePointFacade,
 * caching what the facade reports back. Setting SpFacade subscribes a handler to its
 * DataArrivedEvent. That handler stores downloaded bytes in _dataContainers, keyed by file name,
 * and generated library text in _dataContainer. The public methods issue facade requests and then
 * read those fields. ForceToSynch flags and the Configurations flags decide whether the cached XML
 * is reused, regenerated or reloaded from disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Data.Bll;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Entities;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.ILM.Data.Dal;
using PriteZo.WELVANIX.Office.SharePoint.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Results;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;
using PriteZo.WELVANIX.SharePointConnector;
using PriteZo.WELVANIX.SharePointConnector.Library;

namespace PriteZo.WELVANIX.Data.SharePoint.Dal
{
    public class SpLibraryDal : LibraryDalBase
    {
        /// <summary>
        /// Holds the library XML, replaced by text content from the facade handler or by XML loaded
        /// from the configured folder.
        /// </summary>
        private DataContainer _dataContainer;
        /// <summary>
        /// One entry per downloaded file name; the handler updates an existing entry's bytes
        /// instead of adding a duplicate.
        /// </summary>
        private readonly List<DataContainer> _dataContainers = new List<DataContainer>();

        private SharePointFacade _facade;
        [Dependency]
        public SharePointFacade SpFacade
        {
            // The first read resolves the facade from the container and assigns it through the
            // setter, so the data handler is subscribed before any request is made.
            get =>
                _facade ?? (SpFacade = Container.Resolve<SharePointFacade>());
            set
            {
                _facade = value;
                // Each assignment subscribes a new handler to the assigned facade.
                OnFacadePropertySet();
            }
        }

        public override StreamResult GetLibraryDocument(object sender, EventArgs e)
        {
            Logger.Log("SHAREPOINT: {0}.GetLibraryDocument()", GetType().Name);

            var eventArgs = e as LibraryEventArgs;

            if (eventArgs == null) return null;

            // Only the file name part is used as the key, so "C:\lib\Intro.docx" is looked up and
            // requested as "Intro.docx".
            var filename = Path.GetFileName(eventArgs.LibraryFilename);

            var result = new StreamResult
            {
                FullFilePath = eventArgs.LibraryFilename,
                FriendlyMessage = "Successfully retrieved SharePoint file",
                DeveloperMessage = "Populated StreamBytes (not StreamPayload)",
                PayLoadMessage = "Populated by SpLibraryDal (SharePoint data access layer)"
            };

            // Prefills the result from an earlier download of the same name, if one exists.
            var container = _dataContainers.FirstOrDefault(c => c.Name == filename);
            if (container != null)
            {
                result.StreamBytes = container.ByteData;
                result.StreamPayload = container.StreamData;
            }
            var spEventArgs = new SharePointEventArgs(CptFile.DownloadFile)
            {
                IsBinaryFile = true,
                FileName = filename
            };

            // The download is delivered through DataArrivedEvent, so the lookup below finds data
            // only if the handler has stored it by the time this call returns.
            SpFacade.GetSharePointFile(this, spEventArgs);

            var sharePointDataMatch = _dataContainers.FirstOrDefault(d => d.Name == filename);

            // With no stored container for the name, null is returned even though the result
            // object was built.
            if (sharePointDataMatch == null)
                return null;

            result.StreamPayload = sharePointDataMatch.StreamData;
            result.StreamBytes = sharePointDataMatch.ByteData;

            return result;
        }

        public override DataContainer GetLibraryContentAsXml(object sender, EventArgs e)
        {
            Logger.Log("SHAREPOINT: {0}.GetLibraryContentAsXml()", GetType().Name);
            ForceToSynch forceToSynch = null;
            IAppSettings appSettings = null;

            if (Container.IsRegistered<IAppSettings>())
            {
                appSettings = Container.Resolve<IAppSettings>();
            }            
            if (Container.IsRegistered<ForceToSynch>())
            {
                forceToSynch = Container.Resolve<ForceToSynch>();
                // A cleared LibrayData flag discards the cache so the XML is rebuilt or reloaded
                // on this call.
                if (!forceToSynch.LibrayData)
                {
                    _dataContainer = null;
                }
            }            
            var config = Container.Resolve<Configurations>();
            // The cache is reused only while generation has not been flagged as done; once it is
            // flagged, execution falls through to the reload branch.
            if (_dataContainer != null && !config.IsLibraryDataGenerated)
            {
                EventAggregator.GetEvent<StatusEvent>().Publish(new StatusEventArgs(null, -1, -1));
                return _dataContainer;
            }

            var eventArgs = new SharePointEventArgs(CptFile.GenerateLibraryData);
            var sPLibraryData=new SPLibraryData();
            // IsTaskStarted keeps generation from being requested a second time. The returned
            // _dataContainer is whatever the handler stored from the generated text, or the
            // previous value.
            if (!config.IsLibraryDataGenerated && !config.IsTaskStarted)
            {
                config.IsTaskStarted = true;                
                SpFacade.GenerateLibraryDataXML(this, eventArgs);
                config.IsLibraryDataGenerated = true;
            }
            else if (config.IsLibraryDataGenerated)
            {
                // Without registered IAppSettings, libXML stays null and no container is built.
                var libXML = appSettings == null ? null : sPLibraryData.GetSPLibraryData(Container, appSettings.GetSetting("SPLibraryDataFolderPath"));
                if (_dataContainer == null && !string.IsNullOrEmpty(libXML))
                {
                    _dataContainer = new DataContainer(libXML);
                    _dataContainer=new DataContainer(System.Xml.Linq.XElement.Parse(libXML));
                    EventAggregator.GetEvent<StatusEvent>().Publish(new StatusEventArgs(null, -1, -1));
                }
                if (Container.IsRegistered<ForceToSynch>())
                {
                    forceToSynch = Container.Resolve<ForceToSynch>();
                    if (!forceToSynch.LibrayData)
                    {
                        // Setting the flag after a reload lets the next call keep the cached
                        // container rather than discard it.
                        forceToSynch.LibrayData = true;
                    }
                }                
            }
            else if (Container.IsRegistered<ActiveWordInstance>())
            {
                var activeWordInstance = Container.Resolve<ActiveWordInstance>();
                if (activeWordInstance.XElements != null && activeWordInstance.XElements.Count > 0)
                {
                    var document = activeWordInstance.XElements;
                    var updatedFiles = Container.Resolve<List<string>>("UpdatedFiles");

                    // The status carries half the element count and its percentage of the updated
                    // files. For example, 10 elements and 40 updated files give 5 and 25. An empty
                    // UpdatedFiles list makes the integer division throw.
                    EventAggregator.GetEvent<StatusEvent>().Publish(new StatusEventArgs(null, document.Count() / 2, (document.Count() * 100) / updatedFiles.Count));
                }
            }
            return _dataContainer;
        }

        private void OnFacadePropertySet()
        {
            _facade.DataArrivedEvent += (sender, eventArgs) =>
            {
                // Other request types on the shared facade are ignored here.
                if (eventArgs.LibraryFileType != CptFile.GenerateLibraryData &&
                    eventArgs.LibraryFileType != CptFile.DownloadFile)
                    return;

                Logger.Log("SHAREPOINT: {0}.OnFacadePropertySet - {1} Data Arrived Event",
                    GetType().Name, eventArgs.OriginalFilename);

                if (eventArgs.IsBinaryFile)
                {
                    var container = _dataContainers.FirstOrDefault(f => f.Name == eventArgs.OriginalFilename);

                    // A repeated download of the same name overwrites the stored bytes.
                    if (container != null)
                    {
                        container.ByteData = eventArgs.ByteContent;
                        return;
                    }
                    var chkfile = new DataContainer
                    {
                        Name = eventArgs.OriginalFilename, 
                        ByteData = eventArgs.ByteContent
                    };
                    _dataContainers.Add(chkfile);
                }
                else
                {
                    // Non-binary content replaces the library XML held in _dataContainer.
                    _dataContainer = new DataContainer(eventArgs.TextContent);
                }
            };
        }

        public override void GetLibraryDocumentAsync(object sender, EventArgs e)
        {
            var eventArgs = e as LibraryEventArgs;
            // Runs GetLibraryDocument synchronously before publishing. An argument that is not
            // LibraryEventArgs leaves eventArgs null, and this line then throws.
            eventArgs.Result = GetLibraryDocument(sender, e);
            eventArgs.EventType = BllDalEventType.LibraryDocumentUpdateCompleted;

            EventAggregator.GetEvent<LibraryEvent>().LogAndPublish(Logger, this, "GetLibraryDocumentAsync",
                                                                                     eventArgs, $" {eventArgs.EventType}");
        }
    }
}
