using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.Utility;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Office.SharePoint.Library;
using PriteZo.WELVANIX.Office.SharePoint.Library.ClaimsAuth;
using PriteZo.WELVANIX.Office.SharePoint.Library.Events;
using PriteZo.WELVANIX.Office.SharePoint.Library.SharePointApi;
using PriteZo.WELVANIX.Office.WordAddIn.Library;
using PriteZo.WELVANIX.SharePointConnector;
using Word = Microsoft.Office.Interop.Word;

namespace PriteZo.WELVANIX.Data.Bll
{
    /// <summary>
    /// Both public handlers take (sender, EventArgs), require a SharePointEventArgs, and always
    /// finish by raising DataArrivedEvent with the resulting data.
    /// </summary>
    public class SharePointFacade : ClassBase
    {
        public event EventHandler<SharePointEventArgs> DataArrivedEvent;

        [Dependency]
        public ISpAuthControl SpAuthentication { get; set; }

        public void GetSharePointFile(object sender, EventArgs e)
        {
            // Cast the event args to the appropriate type.
            SharePointEventArgs eventArgs = e as SharePointEventArgs;



            // Check our dependencies.
            Guard.ArgumentNotNull(eventArgs, Constant.Ms_SharePointEventArgs_e);

            // Retrieve the configuration settings from the settings object. If the configuration
            // settings have already been set in the eventArgs object, use them instead.
            string targetSiteUrl = eventArgs.TargetSiteUrl ?? AppSettings.GetSetting(Constant.Ms_TargetSiteUrl);
            // Values on the event take priority and settings are used only when they are null. An
            // empty string does not fall back to the setting, so the guards below reject it.
            string libraryPath = eventArgs.LibraryPath ?? AppSettings.GetSetting(Constant.Ms_LibraryFolder);
            string libraryTitle = eventArgs.LibraryTitle ?? AppSettings.GetSetting(Constant.Ms_LibraryTitle);
            CptFile libraryFileType = eventArgs.LibraryFileType;



            // Check our 3 key dependencies.
            Guard.ArgumentNotNullOrEmpty(targetSiteUrl, Constant.Ms_TargetSiteUrl);
            Guard.ArgumentNotNullOrEmpty(libraryPath, Constant.Ms_LibraryFolder);
            Guard.ArgumentNotNullOrEmpty(libraryTitle, Constant.Ms_LibraryTitle);



            // Turn on loading indicator.

            StatusEventArgs statusEventArgs = new StatusEventArgs(null, 4, 50);
            statusEventArgs.IsImage = true;
            // Shows the loading indicator before any file work starts. The (-1, -1) status
            // published at the end hides it again.
            EventAggregator.GetEvent<StatusEvent>().Publish(statusEventArgs);


            // Build a better full pathname depending on the file type.
            string originalFilename = eventArgs.FileName ?? string.Format("{0}.xml", eventArgs.LibraryFileType);
            // No separator is added between site and library path, so the configured values must
            // supply their own. For example, "S/" + "Lib" + "X.xml" gives "S/Lib\X.xml". When no
            // FileName is given, the name defaults to "<LibraryFileType>.xml".
            string fullFilePath = string.Format("{0}{1}\\{2}", targetSiteUrl, libraryPath, originalFilename);
            bool isBinaryFile = eventArgs.IsBinaryFile;


            // Create a new object to encapsulate all the data we've just retrieved.
            eventArgs = new SharePointEventArgs(libraryFileType)
            {
                IsBinaryFile = isBinaryFile,
                OriginalFilename = originalFilename,
                FileName = fullFilePath,
                LibraryTitle = libraryTitle,
                FolderPath = libraryPath,
                Context = SpAuthentication.ClientContext,
                Site = targetSiteUrl
            };


            new SharePointBll();

            // Get the xml instructions.
            IAppSettings settings = Container.Resolve<IAppSettings>();
            // Instruction content is loaded only when the document property is set and the file
            // exists. Otherwise the content stays empty and the event is still raised.
            if (!string.IsNullOrEmpty(settings.DocPropertyValue))
            {
                string instructionalFilename = settings.DocPropertyValue + Constant.Ms__Instructions_xml;
                // The setting is joined by plain concatenation, so it must end with a path
                // separator.
                string instructionalFilePath = settings.GetSetting(Constant.Ms_SPInstructionalText) + instructionalFilename;
                if (File.Exists(instructionalFilePath))
                {
                    // Only one of ByteContent or TextContent is filled, chosen by the IsBinaryFile
                    // flag.
                    if (eventArgs.IsBinaryFile)
                    {
                        //Binary file
                        eventArgs.ByteContent = File.ReadAllBytes(instructionalFilePath);
                    }
                    else
                    {
                        eventArgs.TextContent = File.ReadAllText(instructionalFilePath);
                    }
                }
            }

            Logger.Log(Constant.Ms_GetInstructionalData, Name);


            // Turn off loading indicator.
            EventAggregator.GetEvent<StatusEvent>().Publish(new StatusEventArgs(null,-1,-1));

            // Raise our event to send the data back to our subscribers.
            OnDataArrivedEvent(eventArgs);
        }

        protected virtual void OnDataArrivedEvent(SharePointEventArgs e)
        {
            // The event is null when nothing has subscribed, so raising it is skipped.
            if (DataArrivedEvent != null)
            {
                DataArrivedEvent(this, e);
            }
        }

        /// <summary>
        /// Generates the library data XML.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void GenerateLibraryDataXML(object sender, EventArgs e)
        {
            // Cast the event args to the appropriate type.
            SharePointEventArgs eventArgs = e as SharePointEventArgs;

            // Check our dependencies.
            Guard.ArgumentNotNull(eventArgs, Constant.Ms_SharePointEventArgs_e);

            //Get List of Files which are updated
            List<string> LobjUpdatedFiles = new List<string>();
            // Updated and failed file names come from named Unity registrations. When nothing is
            // registered, empty lists are used instead.
            if (Container.IsRegistered<List<string>>(Constant.Ms_UpdatedFiles))
            {
                LobjUpdatedFiles = Container.Resolve<List<string>>(Constant.Ms_UpdatedFiles);
            }

            List<string> LobjErrorInSynchFile = new List<string>();
            if (Container.IsRegistered<List<string>>(Constant.Ms_ErrorFiles))
            {
                LobjErrorInSynchFile = Container.Resolve<List<string>>(Constant.Ms_ErrorFiles);
            }

            //Show Loading Overlay screen if any file is updated
            if (LobjUpdatedFiles != null && LobjUpdatedFiles.Count > 0)
            {
                // The overlay is shown only when there are updated files to convert.
                EventAggregator.GetEvent<StatusEvent>().Publish(new StatusEventArgs(null, 0, 5));
            }


            IAppSettings LobjAppSettings = Container.Resolve<IAppSettings>();
            // Initialize runs before the folder path setting is read.
            LobjAppSettings.Initialize();
            //Get the LibraryData XML Folder Path
            string LsLibraryDataFolderPath = LobjAppSettings.GetSetting(Constant.Ms_SPLibraryDataFolderPath);


            // With no updated files, only documents that have no XML summary beside them are
            // converted.
            if (LobjUpdatedFiles.Count == 0)
            {
                // No updated files: generate the xml for every library file that has none yet
                List<string> LsNotExistXmlFiles = new List<string>();

                Directory.EnumerateFiles(LsLibraryDataFolderPath).ToList().ForEach(LsFilepath =>
                {
                    // ".docx" is replaced before ".doc" because ".doc" is a prefix of it. For
                    // example, "a.docx" would otherwise become "a.xmlx". Any other file, including
                    // existing .xml files, maps to its own path, exists, and is therefore never
                    // queued.
                    string LsXmlFilepath = LsFilepath.Replace(Constant.Ms__docx, Constant.Ms__xml).Replace(Constant.Ms__doc, Constant.Ms__xml).Replace(Constant.Ms__dotx, Constant.Ms__xml);
                    if (!File.Exists(LsXmlFilepath))
                    {
                        LsNotExistXmlFiles.Add(LsFilepath);
                    }
                });

                if (LsNotExistXmlFiles != null && LsNotExistXmlFiles.Count > 0)
                {
                    GenerateLibraryDataXML(LsNotExistXmlFiles, LsLibraryDataFolderPath, LobjErrorInSynchFile);
                }
            }

            if (LobjUpdatedFiles != null && LobjUpdatedFiles.Count > 0)
            {
                GenerateLibraryDataXML(LobjUpdatedFiles, LsLibraryDataFolderPath, LobjErrorInSynchFile);
            }


            //Load LibraryData.xml file
            SPLibraryData LobjSPLibraryData = new SPLibraryData();
            // The combined data is read only after any regeneration above, so it reflects the new
            // summaries.
            eventArgs.TextContent = LobjSPLibraryData.GetSPLibraryData(Container, LsLibraryDataFolderPath);


            //Turn off loading indicator.
            EventAggregator.GetEvent<StatusEvent>().Publish(new StatusEventArgs(null, -1, -1));

            // Raising event to send data.
            OnDataArrivedEvent(eventArgs);
        }


        /// <summary>
        /// Updates the library data XML if file not on sp.
        /// </summary>
        /// <param name="PobjErrorFilesLibraryFiles">The pobj error files library files.</param>
        /// <param name="PsLibraryDataFolderPath">The ps library data folder path.</param>
        private void UpdateLibraryDataXMLIfFileNotOnSP(List<string> PobjErrorFilesLibraryFiles, string PsLibraryDataFolderPath)
        {
            List<string> LobjFolderFiles = new List<string>();
            List<string> LobjFolderFilesPath = new List<string>();

            // CHECK EVERY FILE IN LIBRARYDATA FOLDER FOR FILE EXISTENCE
            Directory.EnumerateFiles(PsLibraryDataFolderPath).ToList().ForEach(LsFilepath =>
            {
                string LsExtension = Path.GetExtension(LsFilepath).ToLower();
                string LsFileName = Path.GetFileName(LsFilepath);
                // When the error list is null, no file is collected at all.
                if (PobjErrorFilesLibraryFiles != null && !PobjErrorFilesLibraryFiles.Contains(LsFileName))
                {
                    // The extension is lowercased, so this match ignores case.
                    if (LsExtension.Equals(Constant.Ms__docx) ||
                       LsExtension.Equals(Constant.Ms__dotx) ||
                       LsExtension.Equals(Constant.Ms__doc))
                    {
                        LobjFolderFiles.Add(LsFileName);

                        //the only file name found in Library Document Folder, so add file path
                        LobjFolderFilesPath.Add(LsFilepath);
                    }
                }
            });

            //LibraryData.xml path
            string LsLibraryDataXMLPath = PsLibraryDataFolderPath + Constant.Ms_LibraryData_xml;

            //If file already exists then update the file if needed
            if (File.Exists(LsLibraryDataXMLPath))
            {
                bool LbIsUpdated = false;

                //Get All files available in existing Library Data files and compare
                XElement LobjLibraryDataFilesXEle = XElement.Load(LsLibraryDataXMLPath);

                // ToList takes a snapshot, so removing elements while looping does not disturb the
                // enumeration. Each element must carry a filename attribute, or reading Value
                // throws.
                LobjLibraryDataFilesXEle.Elements().ToList().ForEach(
                         LobjEle =>
                         {
                             //Remove the xml tag if files
                             if (!LobjFolderFiles.Contains(LobjEle.Attribute(Constant.Ms_filename).Value))
                             {
                                 LobjEle.Remove();
                                 LbIsUpdated = true;
                             }
                         });

                // When fewer entries remain than there are documents in the folder, every document
                // is regenerated. Otherwise the file is saved only if an entry was removed.
                if (LobjLibraryDataFilesXEle.Elements().ToList().Count < LobjFolderFiles.Count)
                {
                    //if any file name inside LibraryData.xml is not found in folder we need to regenerate the LibraryData.xml
                    GenerateLibraryDataXML(LobjFolderFilesPath, PsLibraryDataFolderPath, new List<string>());
                    LobjFolderFilesPath = null;

                }
                else if (LbIsUpdated)
                {
                    LobjLibraryDataFilesXEle.Save(LsLibraryDataXMLPath);
                }
            }

            LobjFolderFiles = null;
        }

        /// <summary>
        /// Generates the library data XML.
        /// </summary>
        /// <param name="PobjLibraryFiles">The pobj library files.</param>
        /// <param name="PsFolderPath">The ps folder path.</param>
        /// <param name="LobjErrorInSynchFile">The pobj error in synch file.</param>
        private void GenerateLibraryDataXML(List<string> PobjLibraryFiles, string PsFolderPath, List<string> LobjErrorInSynchFile)
        {
            int liInd = 0;
            List<string> LobjFolderFiles = new List<string>();
            // An empty list means "all documents in the folder". It is filled in below, skipping
            // extensions other than .docx/.dotx/.doc and names on the error list.
            bool LbIsAddFiles = (PobjLibraryFiles == null || PobjLibraryFiles.Count == 0);
            Directory.EnumerateFiles(PsFolderPath).ToList().ForEach(LsFilepath =>
            {
                string LsExtension = Path.GetExtension(LsFilepath).ToLower();
                string LsFileName = Path.GetFileName(LsFilepath);
                // A null error list leaves nothing collected.
                if (LobjErrorInSynchFile != null && !LobjErrorInSynchFile.Contains(LsFileName))
                {
                    if (LsExtension.Equals(Constant.Ms__docx) ||
                       LsExtension.Equals(Constant.Ms__dotx) ||
                       LsExtension.Equals(Constant.Ms__doc))
                    {
                        LobjFolderFiles.Add(LsFileName);

                        if (LbIsAddFiles)
                        {
                            PobjLibraryFiles.Add(LsFilepath);
                        }
                    }
                }
            });

            if (PobjLibraryFiles != null && PobjLibraryFiles.Count > 0)
            {
                // XElements on the shared Word instance caches converted summaries between calls,
                // keyed by their filename attribute.
                ActiveWordInstance LobjApplication = Container.Resolve<ActiveWordInstance>();

                if (LobjApplication != null)
                {
                    //We means that - Have successfully initialised the Word Application
                    //               - Need to reseed the Xml as files have been changed need to update LibraryData file

                    //Create Library Xml            
                    if (LobjApplication.XElements == null)
                    {
                        //first time update
                        LobjApplication.XElements = new List<XElement>();
                    }

                    //Loop thru list and write XML file
                    liInd = 0;
                    List<string> LobjLockedFiles = new List<string>();

                    // A separate Word application does the conversions. It is quit in the finally
                    // block so no extra Word process is left running.
                    var LobjWordApplication = new Word.Application();

                    // The first pass always runs. The break below ends the loop as soon as a pass
                    // records no failed conversion.
                    while (liInd == 0 || LobjLockedFiles.Count > 0)
                    {
                        try
                        {
                            LobjLockedFiles = new List<string>();

                            //Get each word document and write it to xml
                            PobjLibraryFiles.ForEach(LsFilePath =>
                            {
                                if (!LobjErrorInSynchFile.Contains(LsFilePath) && !IsFileLocked(LsFilePath))
                                {
                                    //Get filename if file exists delete it, we will generate it here
                                    string LsFileName = Path.GetFileName(LsFilePath);
                                    // The folder path must end with a separator. For example,
                                    // "C:\Lib\" + "Memo.docx" gives "C:\Lib\Memo.xml".
                                    string LsXmlFilepath = PsFolderPath + Path.ChangeExtension(LsFileName, Constant.Ms__xml);
                                    if (File.Exists(LsXmlFilepath))
                                    {
                                        File.Delete(LsXmlFilepath);
                                    }
                                    LobjApplication.XElements.RemoveAll(LobjElement => LobjElement.Attribute(Constant.Ms_filename).Value.Equals(LsFileName));

                                    //Regenerate xml if we only part xml has not been generated
                                    if (LobjApplication.XElements == null || LobjApplication.XElements.Count == 0 || !LobjApplication.XElements.Any(LobjElement => LobjElement.Attribute(Constant.Ms_filename).Value.Equals(LsFileName)))
                                    {
                                        // The document is opened read-only and kept out of the
                                        // recent-files list, so the conversion changes neither.
                                        Word.Document LobjWordDocument = LobjWordApplication.Documents.Open(LsFilePath, ReadOnly: true, AddToRecentFiles: false);

                                        XElement LobjConvertedWordToXdocElements = LibraryDataXml.ConvertWordToLibraryDataXML(LobjWordDocument, LsFilePath);

                                        if (LobjConvertedWordToXdocElements != null)
                                        {
                                            LobjApplication.XElements.Add(LobjConvertedWordToXdocElements);


                                            new XDocument(LobjConvertedWordToXdocElements)
                                            {
                                                // XDocument.Save uses the declared encoding, so each
                                                // summary is written as UTF-16.
                                                Declaration = new XDeclaration(Constant.Ms_1_0, Constant.Ms_utf_16, Constant.Ms_EmptyString)
                                            }.Save(LsXmlFilepath);
                                        }
                                        else
                                        {
                                            // A null conversion result counts as a failure for
                                            // this pass.
                                            LobjLockedFiles.Add(LsFilePath);
                                        }
                                    }
                                }
                                else
                                {
                                    LobjLockedFiles = new List<string>();
                                }
                            });

                            liInd++;
                            if (LobjLockedFiles.Count == 0)
                                break;
                            try
                            {
                                LobjLockedFiles.ForEach(LsErrorFilePath =>
                                {
                                    // Documents are matched by full path among those open in the
                                    // add-in's Word instance and closed there to release their
                                    // file locks. Any error during the close is swallowed.
                                    var errorDoc = LobjApplication.MobjActiveDocumentApplication.Documents.OfType<Word.Document>().FirstOrDefault(LobjDoc => LobjDoc.FullName.Equals(LsErrorFilePath));
                                    if (errorDoc != null)
                                    {
                                        ((Word._Document)errorDoc).Close();
                                    }
                                });
                            }
                            catch
                            {
                            }
                        }
                        finally
                        {
                            // The casts to _Application and _Document select the Quit and Close
                            // methods rather than the interop events that share those names.
                            if (LobjWordApplication != null)
                            {
                                ((Word._Application)LobjWordApplication).Quit();
                                LobjWordApplication = null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the library data to local.
        /// </summary>
        /// <param name="LsLibraryDataXMLPath">The ls library data XML path.</param>
        /// <param name="PobjXElement">The pobj x element.</param>
        /// <param name="LobjFolderFiles">The lob folder files.</param>
        /// <param name="PobjLibraryFiles">The pobj library files.</param>
        private void SaveLibraryDataToLocal(string LsLibraryDataXMLPath, XElement PobjXElement, List<string> LobjFolderFiles, List<string> PobjLibraryFiles)
        {
            //Save LibraryData.xml file in Folder
            new XDocument(PobjXElement)
            {
                // Only the given element is written, with the same UTF-16 declaration as the
                // per-document summaries.
                Declaration = new XDeclaration(Constant.Ms_1_0, Constant.Ms_utf_16, Constant.Ms_EmptyString)
            }.Save(LsLibraryDataXMLPath);
        }

        /// <summary>
        /// Determines whether [is file locked] [the specified ps file name].
        /// </summary>
        /// <param name="PsFileName">Name of the ps file.</param>
        /// <returns></returns>
        private bool IsFileLocked(string PsFileName)
        {
            bool LbUnlocked = false;
            FileStream LobjStream = null;
            FileInfo LobjFile = new FileInfo(PsFileName);
            try
            {
                // FileShare.None makes the open fail whenever any other process, such as Word, has
                // the file open.
                LobjStream = LobjFile.Open(FileMode.Open, FileAccess.Read, FileShare.None);
                LbUnlocked = true;

            }
            catch
            {
                // Any failure counts as locked, so a missing or unreadable file is also reported
                // as locked and skipped.
                LbUnlocked = true;
            }
            finally
            {
                //Release these
                if (LobjStream != null)
                {
                    LobjStream.Close();
                    LobjStream.Dispose();
                    // A stream here means the exclusive open succeeded, so the file is reported as
                    // not locked.
                    LbUnlocked = false;
                }
            }
            return LbUnlocked;
        }
    }
}
