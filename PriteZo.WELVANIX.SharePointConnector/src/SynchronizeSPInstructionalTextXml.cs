using Microsoft.SharePoint.Client;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using File = System.IO.File;

namespace PriteZo.WELVANIX.SharePointConnector
{
    /// <summary>
    /// Synchronizes the instruction files (*.Instructions.xml, TechnicalTips.docx) of the
    /// SharePoint instructional text library into the local "Instructions\" folder.
    /// </summary>
    public class SynchronizeSPInstructionalTextXml
    {
        /// <summary>
        /// Lists every file of the instructional text library.
        /// </summary>
        public static ListItemCollection DownloadInstructionalFiles(ClientContext PobjClientContext, List PobjInstructionalTextList, string PsFolderPath)
        {
            return SynchronizeSPLibraryWordFiles.DownloadSharepointLibraryFiles(PobjClientContext, PobjInstructionalTextList, PsFolderPath);
        }

        /// <summary>
        /// Downloads one instruction file when it is new or modified after the last
        /// synchronization. Its local path is added to PobjInstructionalTextFiles in any case.
        /// Returns the download message, or null when the local copy is up to date.
        /// </summary>
        public static string UpdateInstructionalFiles(ClientContext PobjClientContext, string PsFolderPath, List<string> PobjInstructionalTextFiles, ListItem PobjListItem, IUnityContainer PobjContainer)
        {
            string LsFileName = PobjListItem[SPConstants.Ms_FileLeafRef].ToString();
            string LsLocalFilePath = PsFolderPath + SPConstants.InstructionalTextFolderPath + LsFileName;
            PobjInstructionalTextFiles.Add(LsLocalFilePath);

            string LsLastSynchronizationTime = Properties.Settings.Default.LastSynchronizationTime;
            bool LbIsNew = !File.Exists(LsLocalFilePath);
            if (!LbIsNew && !string.IsNullOrEmpty(LsLastSynchronizationTime) && DateTime.Compare(DateTime.Parse(LsLastSynchronizationTime), (DateTime)PobjListItem[SPConstants.Ms_Modified]) >= 0)
                return null;

            using (FileInformation LobjFileInformation = Microsoft.SharePoint.Client.File.OpenBinaryDirect(PobjClientContext, PobjListItem[SPConstants.Ms_FileRef].ToString()))
            {
                if (!SPUtility.SaveFileToLocalPath(LobjFileInformation, LsLocalFilePath, out string LsErrorString))
                    return LsErrorString;
            }
            // The instructional text DALs reload their cache when this flag is set.
            (PobjContainer.Parent ?? PobjContainer).RegisterInstance("IsInstructionTextPresent", true);
            return LbIsNew ? "New Instructional file Downloaded." : SPConstants.Ms_Updated_;
        }

        /// <summary>
        /// Deletes the files of the folder that are not in PobjInstructionalTextFiles (no longer on
        /// SharePoint); each one gives a line in PobjErrorString.
        /// </summary>
        public static void DeleteOldFilesFromFolder(List<string> PobjInstructionalTextFiles, string PsFolderPath, ref StringBuilder PobjErrorString)
        {
            if (!Directory.Exists(PsFolderPath))
                return;
            foreach (string LsFilePath in Directory.EnumerateFiles(PsFolderPath))
            {
                string LsFileName = Path.GetFileName(LsFilePath);
                if (PobjInstructionalTextFiles.Contains(PsFolderPath + LsFileName))
                    continue;
                try
                {
                    File.SetAttributes(LsFilePath, FileAttributes.Normal);
                    File.Delete(LsFilePath);
                    PobjErrorString.AppendLine(string.Format("    {0}: {1}", LsFileName, SPConstants.Ms_Instructional_file_Removed_));
                }
                catch (Exception ex)
                {
                    PobjErrorString.AppendLine(string.Format(SPConstants.Ms_Error_Occured, LsFileName, ex.Message));
                }
            }
        }
    }
}
