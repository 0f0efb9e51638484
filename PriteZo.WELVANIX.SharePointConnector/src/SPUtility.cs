/*
 * Helpers for the local SharePoint cache: creating its subfolders, copying SharePoint files to
 * disk, and storing and reading the last synchronization time in user settings.
 * SaveFileToLocalFolder uses the stored time to decide whether an existing local copy is older
 * than the list item's Modified value. SaveConnectedTimeInUserSettings writes the string that both
 * readers parse.
 */
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.SharePoint.Client;
using Microsoft.Practices.Unity;

namespace PriteZo.WELVANIX.SharePointConnector
{
    public class SPUtility
    {
        /// <summary>
        /// Creates each subfolder only if it is missing. The base path must end with a separator,
        /// because the names are concatenated directly.
        /// </summary>
        public static void CreateSubDirectories(string PsFolderPath)
        {
            if (!System.IO.Directory.Exists(PsFolderPath + SPConstants.InstructionalTextFolderPath))
            {
                System.IO.Directory.CreateDirectory(PsFolderPath + SPConstants.InstructionalTextFolderPath);
            }

            if (!System.IO.Directory.Exists(PsFolderPath + SPConstants.LibraryFileFolder))
            {
                System.IO.Directory.CreateDirectory(PsFolderPath + SPConstants.LibraryFileFolder);
            }
        }

        /// <summary>
        /// Downloads the item's file to PsLocalFilePath. It returns true only when a file with a
        /// Word extension was written during this call. A failed overwrite appends the file name to
        /// PobjErrorString instead of throwing.
        /// </summary>
        public static bool SaveFileToLocalFolder(ClientContext PobjClientContext, ListItem PobjListItem, string PsRelativeSPFilePath, string PsLocalFilePath, ref StringBuilder PobjErrorString)
        {
            bool isWordDoc = false;
            string LsFileLeafRef = PobjListItem[SPConstants.Ms_FileLeafRef].ToString();
            using (FileInformation LobjFileInformation = Microsoft.SharePoint.Client.File.OpenBinaryDirect(PobjClientContext, PsRelativeSPFilePath))
            {
                if (System.IO.File.Exists(PsLocalFilePath))
                {
                    //code to update file is file is modified
                    DateTime LobjLastSynchronizationTime = default(DateTime);
                    // Unlike GetLastSynchronizationTime, this uses DateTime.Parse outside any try,
                    // so a stored value that cannot be parsed throws.
                    if (!string.IsNullOrEmpty(Properties.Settings.Default.LastSynchronizationTime))
                        LobjLastSynchronizationTime = System.DateTime.Parse(Properties.Settings.Default.LastSynchronizationTime);

                    // An empty setting always overwrites. Otherwise a negative Compare means the
                    // last sync is earlier than Modified. For example, a sync at 10:00 with
                    // Modified at 10:05 overwrites, while Modified at 09:00 skips the file and
                    // returns false.
                    if (string.IsNullOrEmpty(Properties.Settings.Default.LastSynchronizationTime) || System.DateTime.Compare(LobjLastSynchronizationTime, (DateTime)PobjListItem[SPConstants.Ms_Modified]) < 0)
                    {
                        try
                        {
                            // The old copy is deleted first. If the copy then fails, no local file
                            // remains, and only the name is recorded.
                            System.IO.File.Delete(PsLocalFilePath);
                            using (var LfileStream = System.IO.File.Create(PsLocalFilePath))
                            {
                                LobjFileInformation.Stream.CopyTo(LfileStream);
                                if (LsFileLeafRef.ToLower().EndsWith(SPConstants.Ms__docx) || LsFileLeafRef.ToLower().EndsWith(SPConstants.Ms__dotx) || LsFileLeafRef.ToLower().EndsWith(SPConstants.Ms__doc))
                                {
                                    isWordDoc = true;
                                }
                            }
                        }
                        catch
                        {
                            // Produces "-  name" followed by "\n" and AppendLine's own line break.
                            PobjErrorString.AppendLine($"{SPConstants.Ms___Three_Space}{LsFileLeafRef}{SPConstants.Ms__n}");
                        }

                    }
                }
                else
                {
                    //Code to save file if file is not exist.
                    using (FileStream LobjFileStream = System.IO.File.Create(PsLocalFilePath))
                    {
                        // A new local file is written unconditionally, without any timestamp
                        // check.
                        LobjFileInformation.Stream.CopyTo(LobjFileStream);
                        if (LsFileLeafRef.ToLower().EndsWith(SPConstants.Ms__docx) || LsFileLeafRef.ToLower().EndsWith(SPConstants.Ms__dotx) || LsFileLeafRef.ToLower().EndsWith(SPConstants.Ms__doc))
                        {
                            isWordDoc = true;
                        }
                    }
                }

            }
            return isWordDoc;
        }

        /// <summary>
        /// Replaces the local file with the stream content. On any exception it returns false and
        /// sets the error text to the same "-  name" line format.
        /// </summary>
        public static bool SaveFileToLocalPath(FileInformation PobjfileInfo, string PsfilePath, out string PsErrorString)
        {
            bool LbIsSaved = false;

            // The out parameter is assigned first so that it holds a value on both paths.
            PsErrorString = string.Empty;
            try
            {
                if (System.IO.File.Exists(PsfilePath))
                {
                    System.IO.File.Delete(PsfilePath);
                }
                using (var LfileStream = System.IO.File.Create(PsfilePath))
                {
                    PobjfileInfo.Stream.CopyTo(LfileStream);
                    LbIsSaved = true;
                }
            }
            catch
            {
                string LsFileLeafRef = Path.GetFileName(PsfilePath);

                PsErrorString = $"{SPConstants.Ms___Three_Space}{LsFileLeafRef}{SPConstants.Ms__n}";
            }
            return LbIsSaved;
        }

        /// <summary>
        /// Stores the string exactly as given. Both readers parse it later, so it must be in a
        /// format that DateTime.Parse and Convert.ToDateTime accept under the current culture.
        /// </summary>
        public static void SaveConnectedTimeInUserSettings(string PobjDateTime)
        {
            Properties.Settings.Default.LastSynchronizationTime = PobjDateTime;
            // Save persists the setting, so it survives a restart of the application.
            Properties.Settings.Default.Save();
        }

        public static String GetLastSynchronizationTime()
        {
            var LsLastSynchronizationTimes = string.Empty;

            if (!string.IsNullOrEmpty(Properties.Settings.Default.LastSynchronizationTime))
            {
                try
                {
                    // ToLocalTime treats a parsed value of kind Unspecified as UTC before
                    // converting it for display.
                    DateTime LobjLastSynchTime = System.Convert.ToDateTime(Properties.Settings.Default.LastSynchronizationTime);
                    LsLastSynchronizationTimes = LobjLastSynchTime.ToLocalTime().ToString();
                }
                catch
                {
                    //Dont throw any error if wrong date value is set by user in configuration
                }
            }
            // An empty or unparsable setting yields an empty string.
            return LsLastSynchronizationTimes;
        }
    }
}
