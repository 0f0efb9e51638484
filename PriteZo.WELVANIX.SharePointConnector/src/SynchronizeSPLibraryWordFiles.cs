/*
 * Mirrors the Word files (.docx, .dotx, .doc) of a SharePoint document library into a local
 * LibraryData folder. The entry point loads every list item in one client-context query. It then
 * hands each item to UpdateLibraryFile, which downloads the file when no local copy exists or when
 * it changed after the LastSynchronizationTime setting, and records its local path.
 * DeleteOldFilesFromFolder then removes local Word files whose paths were not recorded. When a
 * Word file is replaced or removed, DeleteRelatedXMLs also drops the XML file and RichText folder
 * derived from it, and status and error text builds up in the caller's StringBuilder and lists.
 */
using log4net;
using Microsoft.SharePoint.Client;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using PriteZo.WELVANIX.Common.Library.Utils;
using File = System.IO.File;

namespace PriteZo.WELVANIX.SharePointConnector
{
    public partial class SynchronizeSPLibraryWordFiles
    {
        private static readonly ILog MobjLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #region DownloadSharePointLibraryFiles
        /// <summary>
        /// Download All the SharePoint Library Files.
        /// </summary>
        public static void DownloadSharePointLibraryFiles(ClientContext PobjClientContext, List LobjDocList, string LsFolderPath, ref List<string> PobjUpdatedLibraryFiles, ref List<string> PobjErrorInSynchFile, ref StringBuilder PobjErrorString)
        {
            // Fetching is split from updating, so the whole item collection is loaded in one
            // ExecuteQuery round trip before any file is opened.
            ListItemCollection allListItems = DownloadSharepointLibraryFiles(PobjClientContext, LobjDocList, LsFolderPath);
            UpdateFolderFiles(PobjClientContext, allListItems, LsFolderPath, ref PobjUpdatedLibraryFiles, ref PobjErrorInSynchFile, ref PobjErrorString);
        }

        /// <summary>
        /// Lists every file of the SharePoint library (UpdateLibraryFile then downloads only those
        /// modified since the last synchronization, DeleteOldFilesFromFolder removes the rest).
        /// </summary>
        public static ListItemCollection DownloadSharepointLibraryFiles(ClientContext PobjClientContext, List PobjDocList, string PsFolderPath)
        {
            SPUtility.CreateSubDirectories(PsFolderPath);
            // CreateAllItemsQuery applies no filter, so every item of the library is requested;
            // the collection is only populated once ExecuteQuery runs.
            ListItemCollection LobjListItems = PobjDocList.GetItems(CamlQuery.CreateAllItemsQuery());
            PobjClientContext.Load(LobjListItems);
            PobjClientContext.ExecuteQuery();
            return LobjListItems;
        }

        /// <summary>
        /// Update Folder Files
        /// </summary>
        private static void UpdateFolderFiles(ClientContext PobjClientContext, ListItemCollection PobjListItems, string PsFolderPath, ref List<string> PobjUpdatedLibraryFiles, ref List<string> PobjErrorInSynchFile, ref StringBuilder PobjErrorString)
        {
            string LsDownloadMsg = string.Empty;

            if (!Directory.Exists(PsFolderPath + @"LibraryData\"))
                SPUtility.CreateSubDirectories(PsFolderPath);

            // Gathers the local path of every Word item on the server; Word files in LibraryData
            // missing from this list are deleted afterwards.
            List<string> LobjSharePointFiles = new List<string>();

            foreach (ListItem LobjListItem in PobjListItems)
            {
                LsDownloadMsg = UpdateLibraryFile(PobjClientContext, LobjListItem, PsFolderPath, ref PobjUpdatedLibraryFiles, ref PobjErrorInSynchFile, ref LobjSharePointFiles);
                // Every non-empty return is appended, so routine statuses such as "No Update."
                // land in the error string beside real failures; non-Word items return an empty
                // string and add nothing.
                if (!string.IsNullOrEmpty(LsDownloadMsg))
                    PobjErrorString.AppendLine(LsDownloadMsg);  //Error String 
            }

            // Must run after the loop; with the list still empty, every local Word file would
            // count as removed from SharePoint.
            DeleteOldFilesFromFolder(LobjSharePointFiles, PsFolderPath + @"LibraryData\", ref PobjErrorString, ref PobjErrorInSynchFile);
        }

        /// <summary>
        /// Download the Latest Sharepoint Library File.
        /// </summary>
        public static string UpdateLibraryFile(ClientContext PobjClientContext, ListItem LobjListItem, string PsFolderPath, ref List<string> PobjUpdatedLibraryFiles, ref List<string> PobjErrorInSynchFile, ref List<string> LobjSharePointFiles)
        {
            string LsErrorMsg = string.Empty;
            // FileRef is the server-relative URL used for the download; FileLeafRef is only the
            // file name, used to build the local path.
            string LsServerFileRef = LobjListItem["FileRef"].ToString();
            string LsServerFileName = string.Empty;

            if (!string.IsNullOrEmpty(LsServerFileRef))
                LsServerFileName = LobjListItem["FileLeafRef"].ToString();

            // Lower-casing makes this check case-insensitive, so Report.DOCX qualifies.
            if (LsServerFileName.ToLower().EndsWith(".docx") || LsServerFileName.ToLower().EndsWith(".dotx") || LsServerFileName.ToLower().EndsWith(".doc"))
            {
                string LsLocalFilePath = PsFolderPath + @"LibraryData\" + LsServerFileName;
                // The path is added before any download attempt, so a file whose download fails
                // still keeps its local copy out of the deletion pass.
                LobjSharePointFiles.Add(LsLocalFilePath);
                // Stays DateTime.MinValue when the setting is empty; that empty case is tested on
                // its own below.
                DateTime LdtLastSynchronizationTime = new DateTime();
                if (!string.IsNullOrEmpty(Properties.Settings.Default.LastSynchronizationTime))
                    LdtLastSynchronizationTime = DateTime.Parse(Properties.Settings.Default.LastSynchronizationTime);

                if (File.Exists(LsLocalFilePath))
                {
                    // A result below zero means the last sync came before the server's Modified
                    // time. For example, a last sync at 10:00 and Modified at 11:00 gives -1, so
                    // the file is downloaded again; equal or later sync times give "No Update."
                    if (string.IsNullOrEmpty(Properties.Settings.Default.LastSynchronizationTime) || DateTime.Compare(LdtLastSynchronizationTime, (DateTime)LobjListItem["Modified"]) < 0)  //First Time Synchronization or Modified After Last Synch.
                    {
                        using (FileInformation LobjFileInformation = Microsoft.SharePoint.Client.File.OpenBinaryDirect(PobjClientContext, LsServerFileRef))
                        {
                            try
                            {
                                // The old copy is deleted before the new stream is written, so a
                                // failure while writing leaves no local copy; the catch records
                                // such failures.
                                File.Delete(LsLocalFilePath);
                                using (FileStream LobjFileStream = File.Create(LsLocalFilePath))
                                {
                                    LobjFileInformation.Stream.CopyTo(LobjFileStream);
                                    LsErrorMsg = "Updated.";
                                }

                                // XML and rich-text data derived from the previous copy no longer
                                // match the new content, so they are removed.
                                DeleteRelatedXMLs(LsLocalFilePath);

                                // Only files written without an exception reach the updated list.
                                PobjUpdatedLibraryFiles.Add(LsLocalFilePath);
                            }
                            catch (Exception ex)
                            {
                                PobjErrorInSynchFile.Add(LsServerFileName);
                                // The failure text holds the file name and exception message,
                                // tab-separated, and ends in a newline that the caller's
                                // AppendLine follows with another.
                                LsErrorMsg = "-  " + LsServerFileName + "\t" + ex.Message + "\n";
                            }
                        }
                    }
                    else LsErrorMsg = "No Update.";
                }
                else  //See if Library File was not Downloaded.
                {
                    using (FileInformation LobjFileInformation = Microsoft.SharePoint.Client.File.OpenBinaryDirect(PobjClientContext, LsServerFileRef))
                    {
                        // The helper reports success as a bool and gives its own message through
                        // the out parameter, which becomes the return value on failure.
                        if (SPUtility.SaveFileToLocalPath(LobjFileInformation, LsLocalFilePath, out string LsErrorMessage))
                        {
                            LsErrorMsg = "New Library Downloaded.";

                            DeleteRelatedXMLs(LsLocalFilePath);

                            PobjUpdatedLibraryFiles.Add(LsLocalFilePath);
                        }
                        else
                            LsErrorMsg = LsErrorMessage;
                    }
                }
            }

            // Empty for non-Word items, otherwise a status or error message.
            return LsErrorMsg;
        }

        /// <summary>
        /// Get the List of Library File from XML.
        /// </summary>
        private static List<string> GetLibraryDataFiles(string PsLibraryDataXMLPath)
        {
            List<string> LobjLibraryFiles = new List<string>();

            if (File.Exists(PsLibraryDataXMLPath))
                LobjLibraryFiles = XElement.Load(PsLibraryDataXMLPath).Elements("library").Select(LobjElement => LobjElement.Attribute("filename").Value).ToList();
            return LobjLibraryFiles;
        }

        /// <summary>
        /// Delete file from Local Folder is no longer available in SharePoint Folder.
        /// </summary>
        public static void DeleteOldFilesFromFolder(List<string> PobjSharePointFiles, string PsFolderPath, ref StringBuilder PobjErrorString, ref List<string> PobjErrorInSynchFile)
        {//Delete Extra Files In Library Folder.
            if (Directory.Exists(PsFolderPath))
            {
                // Unlike UpdateLibraryFile, this filter compares extensions case-sensitively, so
                // Report.DOCX is neither listed nor deleted here.
                List<string> LobjDocxFilePaths = Directory.EnumerateFiles(PsFolderPath).Where(LsFilePath => (Path.GetFileName(LsFilePath).EndsWith(".docx") || Path.GetFileName(LsFilePath).EndsWith(".dotx") || Path.GetFileName(LsFilePath).EndsWith(".doc"))).ToList();
                StringBuilder LsDeletedFiles = new StringBuilder();

                LobjDocxFilePaths.ForEach(LsFilePath =>
                 {
                     // Contains compares strings exactly, so the path is built the same way as in
                     // UpdateLibraryFile (folder + name, whatever separator the runtime lists with).
                     if (!PobjSharePointFiles.Contains(PsFolderPath + Path.GetFileName(LsFilePath)) && File.Exists(LsFilePath))
                     {
                         string LsFileName = Path.GetFileName(LsFilePath);
                         try
                         {
                             // Clears the read-only attribute, since File.Delete throws on a
                             // read-only file.
                             File.SetAttributes(LsFilePath, FileAttributes.Normal); //Make File Editable.

                             // Related data goes first; if removing it throws, the Word file stays
                             // and the error is reported under its name.
                             DeleteRelatedXMLs(LsFilePath);
                             File.Delete(LsFilePath);

                             LsDeletedFiles.AppendLine(string.Format("    {0}: {1}", LsFileName, "Library Removed."));
                         }
                         catch (Exception ex)
                         {
                             // A failure on one file is logged and reported, and the loop
                             // continues with the remaining files.
                             Logger.Log(MobjLog, "WELVANIX Intelligent Library Management", "DeleteOldLibraryFilesFromFolder", ex.ToString(), LogLevel.Error);
                             LsDeletedFiles.AppendLine(string.Format("    {0}: Error Occured:{1}", LsFileName, ex.Message));
                         }
                     }
                 });

                // Removals and per-file failures reach the caller's text together, after all files
                // are processed.
                PobjErrorString.Append(LsDeletedFiles);
            }
        }

        /// <summary>
        /// Deletes Related Word XML File and Rich Text Contents.
        /// </summary>
        private static void DeleteRelatedXMLs(string LsFilePath)
        {
            //Delete Word XML File
            string LsXmlPath = LsFilePath.Replace("docx", "xml").Replace("dotx", "xml").Replace("doc", "xml");

            // The XML path comes from text replacement over the whole path: Report.docx becomes
            // Report.xml, Tpl.dotx becomes Tpl.xml and Memo.doc becomes Memo.xml; the replacements
            // are case-sensitive.
            if (File.Exists(LsXmlPath))
            {
                // Read-only is cleared first so the delete does not fail on it.
                File.SetAttributes(LsXmlPath, FileAttributes.Normal); //Make File Editable.
                File.Delete(LsXmlPath);
            }

            //Delete Rich Text File
            string LsFileName = Path.GetFileNameWithoutExtension(LsFilePath);
            // For ...\LibraryData\Report.docx this gives ...\LibraryData\RichText\Report, which is
            // deleted with all its contents.
            string LsFolderPath = Directory.GetParent(LsFilePath).FullName + "\\RichText\\" + LsFileName;
            if (Directory.Exists(LsFolderPath))
                Directory.Delete(LsFolderPath, true);
        }
        #endregion DownloadSharePointLibraryFiles
    }
}
