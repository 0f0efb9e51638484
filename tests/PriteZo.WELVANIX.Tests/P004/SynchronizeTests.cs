/*
 * Tests the library and instructional-text synchronization by building a site tree and a local
 * tree of files in temp folders, each file given a last-write time relative to one last-sync
 * moment, and saving that moment with SPUtility.SaveConnectedTimeInUserSettings. Each test opens a
 * ClientContext on the site folder path and gets the list by library title. It then either runs
 * the download, per-item update and delete steps one by one, or calls the single whole-library
 * method. Each test saves the sync moment before fetching items, and the names gathered during the
 * per-item update are passed on to the delete step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.SharePoint.Client;
using PriteZo.WELVANIX.SharePointConnector;
using Unity;
using Xunit;
using File = System.IO.File;

namespace PriteZo.WELVANIX.Tests.P004
{
    /// <summary>
    /// Force sync as frmProcessing runs it, against a site folder (one subfolder per library) and a
    /// local folder; LastSynchronizationTime is shared, so the tests run one after the other.
    /// </summary>
    [Collection("LastSynchronizationTime")]
    public class SynchronizeTests
    {
        /// <summary>
        /// One hour before the class is first used, shared by all three tests. Site files written
        /// at UtcNow are newer than this moment and the tests expect them downloaded, while files
        /// dated an hour or more earlier are expected to be left alone.
        /// </summary>
        private static readonly DateTime MdtLastSync = DateTime.UtcNow.AddHours(-1);

        /// <summary>
        /// Builds a unique temp folder path with a trailing slash, so callers can append relative
        /// paths by plain concatenation. Nothing is created here; Put creates each directory when
        /// it writes a file.
        /// </summary>
        private static string NewFolder(string PsName) => Path.Combine(Path.GetTempPath(), "P004" + PsName + Path.GetRandomFileName()) + "/";

        /// <summary>
        /// The write time is set after the text is written, because writing the file would
        /// otherwise leave its timestamp at the current time and break the before-or-after-sync
        /// setup.
        /// </summary>
        private static void Put(string PsPath, string PsText, DateTime PdtModifiedUtc)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(PsPath));
            File.WriteAllText(PsPath, PsText);
            File.SetLastWriteTimeUtc(PsPath, PdtModifiedUtc);
        }

        /// <summary>
        /// Loads the named list on a new context and hands both to the download delegate. The
        /// context goes back through the out parameter so that the per-item update calls can use
        /// the context that fetched the items.
        /// </summary>
        private static ListItemCollection Items(string PsSite, string PsLibrary, Func<ClientContext, List, ListItemCollection> PobjDownload, out ClientContext PobjContext)
        {
            PobjContext = new ClientContext(PsSite);
            List LobjList = PobjContext.Web.Lists.GetByTitle(PsLibrary);
            PobjContext.Load(LobjList);
            return PobjDownload(PobjContext, LobjList);
        }

        [Fact]
        public void Library_files_changed_since_last_sync_are_downloaded_and_stale_ones_deleted()
        {
            // Site: New and Changed are dated now, Same one hour before the last sync. Local:
            // Changed, Same and two Stale files are two hours before it, and neither Stale file
            // has a site counterpart.
            string LsSite = NewFolder("site"), LsLocal = NewFolder("local");
            Put(LsSite + "Content Library/New.docx", "new", DateTime.UtcNow);
            Put(LsSite + "Content Library/Changed.docx", "changed on site", DateTime.UtcNow);
            Put(LsSite + "Content Library/Same.docx", "same on site", MdtLastSync.AddHours(-1));
            Put(LsLocal + @"LibraryData\Changed.docx", "old copy", MdtLastSync.AddHours(-2));
            Put(LsLocal + @"LibraryData\Same.docx", "local copy", MdtLastSync.AddHours(-2));
            Put(LsLocal + @"LibraryData\Stale.docx", "gone from site", MdtLastSync.AddHours(-2));
            Put(LsLocal + @"LibraryData\Stale.xml", "<library/>", MdtLastSync.AddHours(-2));
            // DateTime.ToString uses the current culture, so the saved text follows the machine's
            // date format.
            SPUtility.SaveConnectedTimeInUserSettings(MdtLastSync.ToString());

            var LobjItems = Items(LsSite, "Content Library", (c, l) => SynchronizeSPLibraryWordFiles.DownloadSharepointLibraryFiles(c, l, LsLocal), out ClientContext LobjContext);
            var LobjUpdated = new List<string>();
            var LobjErrors = new List<string>();
            var LobjNames = new List<string>();
            // Keys each message by FileLeafRef, the item's file name, so results can be checked
            // per file. ToDictionary throws if two items share a name. UpdateLibraryFile runs once
            // per item and fills the updated, error and name lists through ref.
            var LobjMessages = LobjItems.ToDictionary(i => i["FileLeafRef"].ToString(),
                i => SynchronizeSPLibraryWordFiles.UpdateLibraryFile(LobjContext, i, LsLocal, ref LobjUpdated, ref LobjErrors, ref LobjNames));
            var LsbDeleted = new StringBuilder();
            // Both Stale.docx and Stale.xml are expected to go, although the message check below
            // looks only for the .docx entry.
            SynchronizeSPLibraryWordFiles.DeleteOldFilesFromFolder(LobjNames, LsLocal + @"LibraryData\", ref LsbDeleted, ref LobjErrors);

            Assert.Equal("New Library Downloaded.", LobjMessages["New.docx"]);
            Assert.Equal("Updated.", LobjMessages["Changed.docx"]);
            Assert.Equal("No Update.", LobjMessages["Same.docx"]);
            Assert.Equal("new", File.ReadAllText(LsLocal + @"LibraryData\New.docx"));
            Assert.Equal("changed on site", File.ReadAllText(LsLocal + @"LibraryData\Changed.docx"));
            Assert.Equal("local copy", File.ReadAllText(LsLocal + @"LibraryData\Same.docx"));
            // Two updates, for New and Changed. Same's site copy predates the last sync, so it
            // gives "No Update." and the local copy stays.
            Assert.Equal(2, LobjUpdated.Count);
            Assert.False(File.Exists(LsLocal + @"LibraryData\Stale.docx"));
            Assert.False(File.Exists(LsLocal + @"LibraryData\Stale.xml"));
            Assert.Contains("Stale.docx: Library Removed.", LsbDeleted.ToString());
            Assert.Empty(LobjErrors);
        }

        [Fact]
        public void A_whole_library_run_keeps_files_still_on_the_site_and_fetches_new_ones()
        {
            string LsSite = NewFolder("site"), LsLocal = NewFolder("local");
            Put(LsSite + "Content Library/New.docx", "new", DateTime.UtcNow);
            Put(LsSite + "Content Library/Same.docx", "same on site", MdtLastSync.AddHours(-1));
            Put(LsLocal + @"LibraryData\Same.docx", "local copy", MdtLastSync.AddHours(-2));
            SPUtility.SaveConnectedTimeInUserSettings(MdtLastSync.ToString());
            var LobjContext = new ClientContext(LsSite);
            List LobjList = LobjContext.Web.Lists.GetByTitle("Content Library");
            LobjContext.Load(LobjList);
            var LobjUpdated = new List<string>();
            var LobjErrors = new List<string>();
            var LsbMessages = new StringBuilder();

            // Runs the whole-library method in one call. Same is still on the site, so the test
            // expects the local copy kept unchanged and no removal message.
            SynchronizeSPLibraryWordFiles.DownloadSharePointLibraryFiles(LobjContext, LobjList, LsLocal, ref LobjUpdated, ref LobjErrors, ref LsbMessages);

            Assert.Equal("local copy", File.ReadAllText(LsLocal + @"LibraryData\Same.docx"));
            Assert.Equal("new", File.ReadAllText(LsLocal + @"LibraryData\New.docx"));
            Assert.DoesNotContain("Library Removed.", LsbMessages.ToString());
        }

        [Fact]
        public void Instruction_files_are_downloaded_when_new_or_changed_and_old_ones_removed()
        {
            // CPT is new on the site. SAP is on both sides with both dates before the last sync,
            // and Old exists only locally.
            string LsSite = NewFolder("site"), LsLocal = NewFolder("local");
            Put(LsSite + "Instructional Text/CPT.Instructions.xml", "<instructions/>", DateTime.UtcNow);
            Put(LsSite + "Instructional Text/SAP.Instructions.xml", "<sap/>", MdtLastSync.AddHours(-1));
            Put(LsLocal + @"Instructions\SAP.Instructions.xml", "<sap-local/>", MdtLastSync.AddHours(-2));
            Put(LsLocal + @"Instructions\Old.Instructions.xml", "<old/>", MdtLastSync.AddHours(-2));
            SPUtility.SaveConnectedTimeInUserSettings(MdtLastSync.ToString());
            // A fresh container is passed to each update call, and the final assertion resolves a
            // named bool from it.
            var LobjContainer = new UnityContainer();

            var LobjItems = Items(LsSite, "Instructional Text", (c, l) => SynchronizeSPInstructionalTextXml.DownloadInstructionalFiles(c, l, LsLocal), out ClientContext LobjContext);
            var LobjNames = new List<string>();
            var LobjMessages = LobjItems.ToDictionary(i => i["FileLeafRef"].ToString(),
                i => SynchronizeSPInstructionalTextXml.UpdateInstructionalFiles(LobjContext, LsLocal, LobjNames, i, LobjContainer));
            var LsbRemoved = new StringBuilder();
            SynchronizeSPInstructionalTextXml.DeleteOldFilesFromFolder(LobjNames, LsLocal + @"Instructions\", ref LsbRemoved);

            // Unlike UpdateLibraryFile, UpdateInstructionalFiles is expected to return a non-null
            // result for the downloaded file and null when nothing changed.
            Assert.NotNull(LobjMessages["CPT.Instructions.xml"]);
            Assert.Null(LobjMessages["SAP.Instructions.xml"]);
            Assert.Equal("<instructions/>", File.ReadAllText(LsLocal + @"Instructions\CPT.Instructions.xml"));
            Assert.Equal("<sap-local/>", File.ReadAllText(LsLocal + @"Instructions\SAP.Instructions.xml"));
            Assert.False(File.Exists(LsLocal + @"Instructions\Old.Instructions.xml"));
            Assert.Contains("Old.Instructions.xml: Instructional file Removed.", LsbRemoved.ToString());
            // The instructional text DALs are told to reload.
            Assert.True(LobjContainer.Resolve<bool>("IsInstructionTextPresent"));
        }
    }
}
