/*
 * Copies the library package (WelvanixLibraries.zip, embedded in this assembly) onto disk and
 * extracts its contents into the library and instruction folders. The package root holds a YAML
 * manifest, WelvanixLibraries.yml, listing libraries and technical tips, plus LibraryData/,
 * Instructions/ and Masters/ folders. EnsureAllAppConfigEmbeddedFilesExist and
 * EnsureLibraiesAreInstalled compare the package manifest with the installed one and reinstall
 * through ZipFileExtract when either version is higher. Otherwise
 * EnsureAllAppConfigEmbeddedFilesExist only fills gaps from the built-in copy. The chosen manifest
 * is registered in the Unity container, and progress goes to an optional BackgroundWorker.
 * Separate helpers write single embedded library files on demand and build missing XML companions
 * for .docx libraries.
 */
using Ionic.Zip;
using log4net;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PriteZo.WELVANIX.Common.Data;
using PriteZo.WELVANIX.Common.Library.Constants;
using PriteZo.WELVANIX.Common.Library.Controls;
using PriteZo.WELVANIX.Common.Library.Events;
using PriteZo.WELVANIX.Common.Library.Utils;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Constants;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.ILM.Data.Embedded;
using PriteZo.WELVANIX.ILM.Implementation.ViewModels;
using PriteZo.WELVANIX.Office.Interop.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Extensions;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Helpers;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Results;
using YamlDotNet.Serialization;

namespace PriteZo.WELVANIX.ILM.Implementation.Libraries
{
    /// <summary>
    /// Keeps two copies of WelvanixLibraries.zip. The working copy sits under OldDirectory and the
    /// built-in copy under BuiltInLibrary. After an install pass, the working copy is moved over
    /// the built-in one.
    /// </summary>
    [UseCase("020-020-010-030-140-020")]
    public class EmbeddedFileUtil : ClassBase
    {
        #region properties

        public SenderEventArgs SenderArgs { get; set; }

        /// <summary>
        /// Set by Unity property injection because of [Dependency], so it is only filled when the
        /// instance is created or built up by the container. It writes embedded resource streams to
        /// disk.
        /// </summary>
        [Dependency]
        public StreamHelper StreamHelper { get; set; }

        /// <summary>
        /// Injected the same way; FileFromEmbeddedWithLibraryArgs uses it to look up a single
        /// library file among the embedded resources.
        /// </summary>
        [Dependency]
        public EmbeddedUtil ResourceHelper { get; set; }

        /// <summary>
        /// The log4net logger for this type; only GetLibrariesPackageManifest writes to it, for a
        /// missing or unreadable manifest.
        /// </summary>
        private static readonly ILog MobjLog = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion 


        /// <summary>
        /// loops over all the libraries found in this applications embedded resources and checks to make 
        /// sure the library folder has all the embedded xml files - if the files are missing the are created
        /// </summary>
        public List<string> EnsureAllEmbeddedFilesHaveXml(string folderName = null,BackgroundWorker PobjWorker = null)
        {
            // Any exception ends in the catch below, which publishes a log event and returns an
            // empty list, so callers cannot tell a failure from having no files.
            try
            {
                // Storing the folder as the LibraryLocation setting makes the install pass called
                // below extract into this same folder, because it reads that setting.
                if (folderName != null)
                {
                    AppSettings.SetSetting("LibraryLocation", folderName);
                }


                Logger.Log("{0}.EnsureAllEmbeddedFilesHaveXml: is ensuring that the [{1}] folder has all embedded libraries - if they do not exist they will be created"
                    , Name, AppSettings.GetSetting("LibraryLocation"));

                Logger.Log("{0}.EnsureAllEmbeddedFilesHaveXml: Raising StatusEvent to load first image"
                        , Name);


                // The list can already hold full paths and XML paths; entries without a backslash
                // are treated as bare names in the loop.
                List<string> files = EnsureAllAppConfigEmbeddedFilesExist(folderName, PobjWorker);

                Logger.Log("{0}.EnsureAllEmbeddedFilesHaveXml: Processing the following files: \r\n{1}", Name, string.Join("\r\n\t-", files));

                var libraryReturnables = new List<string>();

                var count = 0;
                foreach (var libraryFile in files)
                {
                    var libraryFullPath = libraryFile;
                    // Bare names are joined by plain concatenation, so folderName must end with a
                    // separator: "C:\Lib\" + "A.docx" gives "C:\Lib\A.docx". With a null
                    // folderName the concatenation yields just the bare name.
                    if (!libraryFile.Contains("\\"))
                    {
                        libraryFullPath = folderName + libraryFile;
                    }

                    Logger.Log("{0}.EnsureAllEmbeddedFilesHaveXml: PROCESSING => [{1}]", Name, libraryFile);

                    // Every input entry is returned, whatever its extension, before its XML
                    // companion is checked.
                    libraryReturnables.Add(libraryFullPath);

                    // ".docx" must be replaced before ".doc": "A.docx" becomes "A.xml", while the
                    // other order would give "A.xmlx". A legacy "A.doc" becomes "A.xml", and an
                    // entry already ending in ".xml" maps to itself.
                    string xmlFile = libraryFullPath.Replace(".docx", ".xml").Replace(".doc", ".xml");
                    if (!File.Exists(xmlFile))
                    {
                        Logger.Log("{0}.EnsureAllEmbeddedFilesHaveXml: [{1}] MISSING XML  / Raising StatusEvent to load image #{2}", Name, libraryFile, count);
                        // Integer arithmetic: with count 3 and 10 files this publishes 1 and 30.
                        // The loop never runs on an empty list, so the division by files.Count
                        // cannot hit zero.
                        EventAggregator.GetEvent<StatusEvent>().Publish(new StatusEventArgs("", count / 2, ((count * 100) / files.Count)));

                        // Create the xml file - then add to the returnable list as well with
                        // the xml file (if this does not exist then the xml file cannot be found.
                        var convert = Container.Resolve<PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces.IFactoryLibrary>().GetConcrete(new LibraryEventArgs
                        {
                            Tag = "LibraryToXml",
                            LibraryType = PriteZo.WELVANIX.Office.WordAddIn.Library.Types.LibraryType.Docx,
                            IsAutoGenerateProcess = true
                        });

                        // The converter's Process call receives only a SenderEventArgs, so the
                        // library path is not passed in its arguments; it is set on this named
                        // IFileInformation from the container before Process runs.
                        var fileInformation = Container.Resolve<IFileInformation>("TechEnabledCpt");
                        fileInformation.FullFilePath = libraryFullPath;

                        Logger.Log("{0}.EnsureAllEmbeddedFilesHaveXml: PROCESSOR => [{1}] processing [{2}]", Name, convert.GetType().Name, fileInformation.FullFilePath);

                        convert.Process(new SenderEventArgs(this));

                        // The XML path is added right after conversion without checking that the
                        // file now exists.
                        xmlFile = libraryFullPath.Replace(".docx", ".xml").Replace(".doc", ".xml");
                        libraryReturnables.Add(xmlFile);
                    }

                    // Covers an XML file that already existed. The Contains check stops a second
                    // copy when the path was just added above or appeared earlier in the input.
                    if ((File.Exists(xmlFile)) && (!libraryReturnables.Contains(xmlFile)))
                    {
                        libraryReturnables.Add(xmlFile);
                    }

                    count++;
                }

                Logger.Log("{0}.EnsureAllEmbeddedFilesHaveXml: Raising StatusEvent to close image container", Name);
                // Pumps pending Windows messages so the UI can handle the status events raised in
                // the loop before the list is returned.
                Application.DoEvents();

                // Sorts with the default string comparer; duplicate paths from the input are not
                // removed.
                var values = from string f in libraryReturnables
                             orderby f
                             select f;

                Logger.Log("{0}.EnsureAllEmbeddedFilesHaveXml: File list returned follows: \r\n{1}", Name, string.Join("\r\n\t-", values));
                return values.ToList();
            }
            catch (Exception ex)
            {
                // Unlike the catch in EnsureAllAppConfigEmbeddedFilesExist, the event args are
                // built directly here instead of being resolved from the container.
                PublishLog4NetException(this, new Log4NetEventArgs { MethodName = "EnsureAllEmbeddedFilesHaveXml", Message = ex.GetDetailedError(), Exception = ex });
                return new List<string>();
            }
        }

        private ZipFile GetZipFile(Stream stream)
        {
            return ZipFile.Read(stream);
        }
        private ZipFile GetZipFile(string PobjFileName)
        {
            ZipFile zipobj = new ZipFile();
            using (var zip = ZipFile.Read(PobjFileName))
            {
                zipobj = zip;
            }
            return zipobj;
        }

        /// <summary>
        /// Extracts entries of the open archive into PsFilePath. Entries are renamed in the
        /// in-memory ZipFile before extraction so the archive's folder prefix is not recreated on
        /// disk; the archive itself is not saved here.
        /// </summary>
        private void ExtractFileFromZip(ZipFile PobjZipFile, string PsFileName, string PsFilePath,bool PbMultiFiles=false)
        {
            if (PbMultiFiles==true)
            {
                foreach (ZipEntry entry in PobjZipFile.Entries.Where(x => x.FileName.StartsWith(PsFileName)).ToList())
                {
                    // Multi-file mode takes every entry whose name starts with the prefix and
                    // strips only "LibraryData/". So "LibraryData/RichText/A/x.rtf" lands in
                    // "<PsFilePath>RichText\A\x.rtf", keeping the RichText subfolder.
                    PsFileName = entry.FileName.Replace("LibraryData/", "");
                    entry.FileName = PsFileName;
                    entry.Extract(PsFilePath);
                }

            }
            else
            {
                // Single-file mode needs an exact entry name; an absent entry is skipped silently,
                // with no error or log.
                if (PobjZipFile.Entries.Any(x => x.FileName ==PsFileName) ==true)
                {
                    ZipEntry entry = PobjZipFile[PsFileName];
                    // Path.GetFileName accepts '/' as a separator, so "Masters/X.docx" is written
                    // directly as "<PsFilePath>\X.docx".
                    entry.FileName = Path.GetFileName(entry.FileName);
                    entry.Extract(PsFilePath);
                }
            }

        }
        /// <summary>
        /// Reads WelvanixLibraries.yml from the archive root and deserializes it with YamlDotNet. A
        /// missing entry or a parse error shows a message box and logs the problem, then returns a
        /// new, unfilled LibrariesManifest; callers detect this by checking Libraries.Count for
        /// zero.
        /// </summary>
        private LibrariesManifest GetLibrariesPackageManifest(ZipFile PobjZipFile,Deserializer PobjDeserializer)
        {
            var WelvanixConfigManifestFiles = new LibrariesManifest();
            if (PobjZipFile.Entries.Any(x => x.FileName == "WelvanixLibraries.yml")==true)
            {
                ZipEntry welvanixLibraryManafestZipEntry = PobjZipFile["WelvanixLibraries.yml"];

                // The entry is extracted into memory, and the stream is rewound to the start
                // before reading; without the rewind the reader would start at the end and get an
                // empty string.
                Stream welvanixLibraryManafestStream = new MemoryStream();
                welvanixLibraryManafestZipEntry.Extract(welvanixLibraryManafestStream);
                welvanixLibraryManafestStream.Seek(0, SeekOrigin.Begin);
                StreamReader reader = new StreamReader(welvanixLibraryManafestStream);
                string contentXmlContents = reader.ReadToEnd();
                welvanixLibraryManafestStream.Close();
                reader.Close();
                try
                {
                    WelvanixConfigManifestFiles = PobjDeserializer.Deserialize<LibrariesManifest>(contentXmlContents);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Failed to parse the manifest file. See the log file for details. ", "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    Common.Library.Utils.Logger.Log(MobjLog, "WELVANIX Intelligent Library Management", "GetContentXmlFile", $"Failed to parse the manifest file. See the log file for details.{ex.Message}", LogLevel.Error);
                }
            }
            else
            {
                MessageBox.Show($"File does not exist: WelvanixLibraries.yml ", "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Common.Library.Utils.Logger.Log(MobjLog, "WELVANIX Intelligent Library Management", "GetContentXmlFile", $"WelvanixLibraries.yml file was not found in the WelvanixLibraries.zip file", LogLevel.Error);
            }


            return WelvanixConfigManifestFiles;
        }
        /// <summary>
        /// Returns the master XML text. Unlike the other lookups there is no Entries check before
        /// the indexer, so the package must contain this exact entry.
        /// </summary>
        private string GetMasterXmlFile(ZipFile PobjZipFile)
        {

            ZipEntry contentXmlZipEntry = PobjZipFile["Masters/CPT Core Backbone Master.xml"];
            Stream contentXmlStream = new MemoryStream();
            contentXmlZipEntry.Extract(contentXmlStream);
            // Rewound for the same reason as the manifest stream: Extract leaves the position at
            // the end.
            contentXmlStream.Seek(0, SeekOrigin.Begin);

            StreamReader reader = new StreamReader(contentXmlStream);
            string contentXmlContents = reader.ReadToEnd();
            contentXmlStream.Close();
            reader.Close();


            return contentXmlContents;
        }
        /// <summary>
        /// Reads from the package compiled into the assembly, not from either copy on disk, so it
        /// reflects the shipped master regardless of what was installed.
        /// </summary>
        public string GetCoreBackboneXml()
        {
            var embeddedEventArgs = new FolderEventArgs();
            embeddedEventArgs.Assembly = GetType().Assembly;
            embeddedEventArgs.Filename = "WelvanixLibraries.zip";
            embeddedEventArgs.FolderName = "Resources";
            using (var welvanixEmbeddedLibraries = ZipFile.Read(embeddedEventArgs.GetEmbeddedResource()))
            {
                return GetMasterXmlFile(welvanixEmbeddedLibraries);
            }
        }
        /// <summary>
        /// A variant of the install pass without progress reporting and without the gap-filling
        /// branch of EnsureAllAppConfigEmbeddedFilesExist.
        /// </summary>
        public List<string> EnsureLibraiesAreInstalled()
        {
            List<string> libraryReturnables = new List<string>();

            var libraryCollectionClone = new LibrariesManifest();
            LibrariesManifest offlineLibraryCollection = new LibrariesManifest();

            Deserializer deserializer = new Deserializer();



            string defaultLibLocation = AppSettings.GetSetting("OldDirectory");
            string directoryPath = Path.Combine(defaultLibLocation, "WelvanixLibraries.zip");

            var installedLibLocation = AppSettings.GetSetting("BuiltInLibrary");
            string builtInPath = Path.Combine(installedLibLocation, "WelvanixLibraries.zip");


            // OldDirectory is created first so the embedded package can be saved into it below.
            if (!Directory.Exists(defaultLibLocation))
            {
                Directory.CreateDirectory(defaultLibLocation);
            }


            // The welvanix library package is already installed: use the installed manifest.
            if ((!File.Exists(directoryPath)) && (File.Exists(builtInPath)) ||
                (File.Exists(directoryPath)) && (File.Exists(builtInPath)))
            {
                // Both alternatives of the condition require the built-in copy, so the method
                // returns here whenever builtInPath exists, whatever the state of the working
                // copy. RegisterInstance makes later Resolve<LibrariesManifest> calls return this
                // manifest.
                Container.RegisterInstance(GetInstalledLibrariesManifest());
                return new List<string>();
            }

            var embeddedEventArgs = new FolderEventArgs { Assembly = GetType().Assembly, Filename = "WelvanixLibraries.zip", FolderName = "Resources" };


            // The working copy is only written from the embedded resource when it is absent; an
            // existing one is used as it is.
            if (File.Exists(directoryPath) == false)
            {
                var file = embeddedEventArgs.GetEmbeddedResource();
                StreamHelper.SaveAsFile(file, directoryPath);
                file.Close();
            }

            using (var welvanixEmbeddedLibraries = ZipFile.Read(directoryPath))
            {
                // Read the WelvanixLibraries Installed
                libraryCollectionClone = GetLibrariesPackageManifest(welvanixEmbeddedLibraries, deserializer);
                // An empty manifest (no yml, a parse failure or no libraries) returns before the
                // move below, so the working copy stays under OldDirectory.
                if (libraryCollectionClone.Libraries.Count == 0)
                {
                    return new List<string>();
                }

                if ((libraryCollectionClone.WelvanixVersion > offlineLibraryCollection.WelvanixVersion) ||
                    (libraryCollectionClone.CustomVersion > offlineLibraryCollection.CustomVersion))
                {
                    // The built-in folder is deleted recursively before extraction, removing
                    // everything previously installed there, the old built-in zip included.
                    if (Directory.Exists(installedLibLocation))
                    {
                        Directory.Delete(installedLibLocation, true);
                    }
                    // The new manifest is registered before extraction, so code that resolves
                    // LibrariesManifest sees the package being installed.
                    Container.RegisterInstance(libraryCollectionClone);
                    // Already Installed: Run welvanix manifesto   update the libraries which is physically existing AND unpack & install the new libraries found in the new welvanix manifesto
                    ZipFileExtract(welvanixEmbeddedLibraries, libraryCollectionClone, libraryReturnables);

                }
            }

            //   Copy the created welvanix library package file to the WelvanixLibraries packages under WELVANIX_Setup installed folder. 
            if (File.Exists(builtInPath))
            {
                // File.Move in .NET Framework fails when the destination exists, so the old
                // built-in zip is deleted first.
                File.Delete(builtInPath);
            }
            // After the move OldDirectory no longer holds the zip; the next call starts from the
            // built-in copy alone.
            File.Move(directoryPath, builtInPath);

            return libraryReturnables;
        }

        /// <summary>
        /// The main install pass, returning the library, XML and master paths it handled. It either
        /// reinstalls from the working copy when the package versions are higher, or fills files
        /// that are missing from disk using the built-in copy.
        /// </summary>
        public List<string> EnsureAllAppConfigEmbeddedFilesExist(string folderName = null, BackgroundWorker PobjWorker = null)
        {
            List<string> libraryReturnables = new List<string>();
            var defaultLibLocation = AppSettings.GetSetting("OldDirectory");
            var installedLibLocation = AppSettings.GetSetting("BuiltInLibrary");

            Deserializer deserializer = new Deserializer();


            string directoryPath = Path.Combine(defaultLibLocation, "WelvanixLibraries.zip");

            string builtInPath = Path.Combine(installedLibLocation, "WelvanixLibraries.zip");

            LibrariesManifest libraryCollectionClone = new LibrariesManifest();
            LibrariesManifest offlineLibraryCollection = new LibrariesManifest();

            try
            {


                // Taken together the three alternatives hold exactly when the working copy exists
                // or the built-in copy is missing. The else-if below therefore runs only when the
                // working copy is absent and the built-in copy is present, which is the state a
                // previous pass leaves behind after the move.
                if ((File.Exists(directoryPath)) || (!File.Exists(directoryPath)) && (!File.Exists(builtInPath)) ||   // None of the WELVANIX library installation has happened.
                (File.Exists(directoryPath)) && (File.Exists(builtInPath)))         // Will install & update all these  Library files from welvanix package.
                {

                    FolderEventArgs embeddedEventArgs = new FolderEventArgs { Assembly = GetType().Assembly, Filename = "WelvanixLibraries.zip", FolderName = "Resources" };


                    // Reached when neither copy exists yet, or at most when only the built-in copy
                    // is missing; the embedded package becomes the working copy.
                    if (File.Exists(directoryPath) == false)
                    {
                        var file = embeddedEventArgs.GetEmbeddedResource();
                        StreamHelper.SaveAsFile(file, directoryPath);
                        file.Close();
                    }

                    // Get Current Installed Libraries 

                    if (File.Exists(builtInPath) == true)
                    {
                        // The installed manifest is only read when a built-in copy exists;
                        // otherwise the comparison below is against a new LibrariesManifest.
                        using (var welvanixEmbeddedLibraries = ZipFile.Read(builtInPath))
                        {
                            offlineLibraryCollection = GetLibrariesPackageManifest(welvanixEmbeddedLibraries, deserializer);
                            // Returning here skips the move, so the working copy stays and the
                            // next call takes this branch again.
                            if (offlineLibraryCollection.Libraries.Count == 0)
                            {
                                return new List<string>();
                            }
                        }
                    }


                    using (var welvanixEmbeddedLibraries = ZipFile.Read(directoryPath))
                    {
                        // Read the WelvanixLibraries Installed
                        libraryCollectionClone = GetLibrariesPackageManifest(welvanixEmbeddedLibraries, deserializer);
                        // Same early return for an empty package manifest; nothing is extracted or
                        // moved.
                        if (libraryCollectionClone.Libraries.Count == 0)
                        {
                            return new List<string>();
                        }

                        // Either version being higher triggers a full reinstall, even if the other
                        // is lower. A package at Welvanix 5 / Custom 2 against an installed Welvanix 6 /
                        // Custom 1 still reinstalls. When neither is higher nothing is extracted
                        // and an empty list is returned, but the working copy still replaces the
                        // built-in copy below.
                        if ((libraryCollectionClone.WelvanixVersion > offlineLibraryCollection.WelvanixVersion) ||
                            (libraryCollectionClone.CustomVersion > offlineLibraryCollection.CustomVersion))
                        {
                            // Same recursive delete of the built-in folder as in
                            // EnsureLibraiesAreInstalled, done before the full extraction.
                            if (Directory.Exists(installedLibLocation))
                            {
                                Directory.Delete(installedLibLocation, true);
                            }
                            Container.RegisterInstance(libraryCollectionClone);
                            // Already Installed: Run welvanix manifesto   update the libraries which is physically existing AND unpack & install the new libraries found in the new welvanix manifesto
                            ZipFileExtract(welvanixEmbeddedLibraries, libraryCollectionClone, libraryReturnables, PobjWorker);

                        }
                    }

                    //   Copy the created welvanix library package file to the WelvanixLibraries packages under WELVANIX_Setup installed folder. 
                    if (File.Exists(builtInPath))
                    {
                        File.Delete(builtInPath);
                    }
                    // The working copy replaces the built-in copy whether or not anything was
                    // extracted.
                    File.Move(directoryPath, builtInPath);
                }
                else if (File.Exists(builtInPath))
                {
                    // Gap-filling pass: nothing is deleted, and files are only extracted from the
                    // built-in copy when they are absent from the library or instruction folder.
                    using (var welvanixEmbeddedLibraries = ZipFile.Read(builtInPath))
                    {

                        // Read the WelvanixLibraries Installed

                        libraryCollectionClone = GetLibrariesPackageManifest(welvanixEmbeddedLibraries, deserializer);
                        if (libraryCollectionClone.Libraries.Count == 0)
                        {
                            return new List<string>();
                        }


                        // Registered so the LibrariesManifest resolved elsewhere matches the
                        // built-in copy being read.
                        Container.RegisterInstance(libraryCollectionClone);
                        {
                            ILibraryBll libraryBl = Container.Resolve<ILibraryBll>();

                            // Later membership tests use List.Contains, which is exact and
                            // case-sensitive, against the manifest's File values and template
                            // names.
                            List<string> LobjLibraryFilesInFolder = libraryBl.GetAvailableLibraryFiles(null, null);

                            List<string> LobjLibraries = libraryCollectionClone.Libraries.Select(x => x.File).ToList();
                            List<string> LobjTechnicalTip = libraryCollectionClone.TechnicalTips.Select(x => x.File).ToList();



                            // This location is used with Path.Combine and also with plain
                            // concatenation (LsLibraryLocation + "RichText"), so it must end with
                            // a separator.
                            string LsLibraryLocation = AppSettings.GetSetting("LibraryLocation");
                            // ==============Ensure    cpt core backbone master xml file is Installed ======================
                            foreach (var LobjBackbone in CptCommonConstants.TemplateHeadersFiles)
                            {
                                // Master templates missing from the folder are extracted from
                                // Masters/ when the package has them; existing ones are left
                                // alone.
                                if (LobjLibraryFilesInFolder.Contains(LobjBackbone) == false)
                                {
                                    var LsDocxFilename = Path.Combine(LsLibraryLocation, LobjBackbone);
                                    if (welvanixEmbeddedLibraries.Entries.Any(x => x.FileName == "Masters/" + LobjBackbone) == true)
                                    {
                                        ExtractFileFromZip(welvanixEmbeddedLibraries, "Masters/" + LobjBackbone, LsLibraryLocation, false);
                                    }
                                }
                            }

                            int LiCount = 0;

                            // ==============ensure all the library  are in the library folder ================
                            var pobj = LobjLibraries.Where(LsZipLibrary => LobjLibraryFilesInFolder.All(LsFolderLibrary => LsFolderLibrary != LsZipLibrary)).ToList();

                            // The progress total is pobj.Count, the number of manifest libraries
                            // absent from the folder, and only those advance the counter. With 10
                            // libraries of which 4 are missing, it reports 25, 50, 75 and 100.
                            foreach (string LobjLibrary in LobjLibraries)
                            {

                                if (LobjLibraryFilesInFolder.Contains(LobjLibrary) == false)
                                {
                                    LiCount = ShowProgress(PobjWorker, pobj.Count, LiCount);


                                    ExtractFileFromZip(welvanixEmbeddedLibraries, "LibraryData/" + LobjLibrary, LsLibraryLocation, false);

                                    // Any earlier RichText folder for this library is removed so
                                    // re-extraction starts clean. "A.docx" maps to
                                    // "<lib>RichText\A".
                                    if (Directory.Exists(Path.Combine(LsLibraryLocation + "RichText", LobjLibrary.Replace(".docx", ""))))
                                    {
                                        Directory.Delete(Path.Combine(LsLibraryLocation + "RichText", LobjLibrary.Replace(".docx", "")), true);
                                    }
                                    // The zip must hold an explicit directory entry
                                    // "LibraryData/RichText/A/" with the trailing slash, or the
                                    // rich-text files are not extracted.
                                    if (welvanixEmbeddedLibraries.Entries.Any(x => x.FileName == "LibraryData/RichText/" + LobjLibrary.Replace(".docx", "") + "/") == true)
                                    {
                                        ExtractFileFromZip(welvanixEmbeddedLibraries, "LibraryData/RichText/" + LobjLibrary.Replace(".docx", "") + "/", LsLibraryLocation, true);
                                    }
                                    // Both branches add the .docx path, so every manifest library
                                    // is returned, whether it was extracted now or was already
                                    // present.
                                    libraryReturnables.Add(Path.Combine(LsLibraryLocation, LobjLibrary));
                                }
                                else
                                {
                                    libraryReturnables.Add(Path.Combine(LsLibraryLocation, LobjLibrary));
                                }

                                // The XML companion is returned when it was already present or was
                                // just extracted; when it is in neither place, nothing is added
                                // for it.
                                if (LobjLibraryFilesInFolder.Contains(LobjLibrary.Replace(".docx", ".xml")) == false)
                                {
                                    if (welvanixEmbeddedLibraries.Entries.Any(x => x.FileName == "LibraryData/" + LobjLibrary.Replace(".docx", ".xml")) == true)
                                    {
                                        ExtractFileFromZip(welvanixEmbeddedLibraries, "LibraryData/" + LobjLibrary.Replace(".docx", ".xml"), LsLibraryLocation);
                                        libraryReturnables.Add(Path.Combine(LsLibraryLocation, LobjLibrary.Replace(".docx", ".xml")));
                                    }
                                }
                                else
                                {
                                    libraryReturnables.Add(Path.Combine(LsLibraryLocation, LobjLibrary.Replace(".docx", ".xml")));
                                }
                            }

                            // =============Create Instructional File Location  if not exist =========================
                            var LsInstructionRootLocation = AppSettings.GetSetting("InstructionLocation");
                            // Created first because DirectoryInfo.GetFiles throws when the folder
                            // does not exist.
                            if (Directory.Exists(LsInstructionRootLocation) == false)
                            {
                                Directory.CreateDirectory(LsInstructionRootLocation);
                            }

                            // ==============Ensure  common instructional files are in Instruction folder ================

                            List<string> LobjInstructionFiles = new DirectoryInfo(LsInstructionRootLocation).GetFiles().Select(x => x.Name).ToList();


                            // The folder listing was taken before this loop and is not refreshed,
                            // so names extracted here still count as missing within the pass.
                            foreach (var LsITFile in GlobalConfigConstants.InstructionsFiles)
                            {
                                bool LbIT = welvanixEmbeddedLibraries.Entries.Any(x => x.FileName == "Instructions/" + LsITFile);
                                if (!LobjInstructionFiles.Contains(LsITFile) & LbIT)
                                {
                                    ExtractFileFromZip(welvanixEmbeddedLibraries, "Instructions/" + LsITFile, LsInstructionRootLocation, false);

                                }
                            }

                            // =============Ensure library  instructional files are in the library folder =========================
                            foreach (string LsTechnicalTip in LobjTechnicalTip)
                            {
                                var FullFileName = Path.Combine(LsInstructionRootLocation, LsTechnicalTip);
                                bool LbTechnicalTipFile = welvanixEmbeddedLibraries.Entries.Any(x => x.FileName == "Instructions/" + LsTechnicalTip);
                                // Only a tip absent from the folder and present in the package is
                                // extracted. For a .docx tip, any old .htm is deleted before a new
                                // one is generated.
                                if (!LobjInstructionFiles.Contains(LsTechnicalTip) & LbTechnicalTipFile)
                                {
                                    ExtractFileFromZip(welvanixEmbeddedLibraries, "Instructions/" + LsTechnicalTip, LsInstructionRootLocation, false);
                                    if (FullFileName.EndsWith(".docx"))
                                    {
                                        if (File.Exists(FullFileName.Replace(".docx", ".htm")))
                                        {
                                            File.Delete(FullFileName.Replace(".docx", ".htm"));
                                        }
                                        Container.Resolve<InstructionalTextControl>().ConvertDocxtoHtm(FullFileName);
                                    }
                                }
                                // Runs for every tip, extracted or not. When no .htm exists, a
                                // name such as "Tip.htm" becomes "Tip.docx" and is converted;
                                // "Tip.docx" stays as it is. Names ending in neither extension are
                                // not converted.
                                if (!File.Exists(FullFileName.Replace(".docx", ".htm")))
                                {
                                    FullFileName = FullFileName.Replace(".htm", ".docx");
                                    if (FullFileName.EndsWith(".docx"))
                                    {
                                        Container.Resolve<InstructionalTextControl>().ConvertDocxtoHtm(FullFileName);

                                    }
                                }
                            }
                        }
                    }
                }
                // In the reinstall branch this holds what ZipFileExtract added; in the gap-filling
                // branch it holds library and XML paths but not masters.
                return libraryReturnables;
            }
            catch (Exception ex)
            {
                // Resolved from the container rather than constructed, then filled before
                // publishing; the caller gets an empty list.
                Log4NetEventArgs eventArgs = Container.Resolve<Log4NetEventArgs>();
                eventArgs.Exception = ex;
                eventArgs.Message = ex.Message;
                eventArgs.MethodName = "EnsureAllAppConfigEmbeddedFilesExist()";
                PublishLog4NetException(this, eventArgs);
                return new List<string>();
            }

        }

        /// <summary>
        /// Reads the manifest of the working copy under OldDirectory. Once a pass has moved that
        /// zip to BuiltInLibrary, this returns a new, unfilled manifest.
        /// </summary>
        public LibrariesManifest GetCustomLibrariesManifest()
        {
            string installedLibLocation = AppSettings.GetSetting("OldDirectory");
            Deserializer deserializer = new Deserializer();
            string builtInPath = Path.Combine(installedLibLocation, "WelvanixLibraries.zip");
            LibrariesManifest libraryCollectionClone = new LibrariesManifest();

            if (File.Exists(builtInPath))
            {
                using (var welvanixEmbeddedLibraries = ZipFile.Read(builtInPath))
                {

                    libraryCollectionClone = GetLibrariesPackageManifest(welvanixEmbeddedLibraries, deserializer);

                }
            }
            return libraryCollectionClone;
        }
        /// <summary>
        /// Reads the manifest of the package compiled into the assembly; a null resource stream
        /// yields a new, unfilled manifest.
        /// </summary>
        public LibrariesManifest GetDefaultBuiltInLibrariesManifest()
        {
            // Get Default Library file from the system
            LibrariesManifest libraryCollectionClone = new LibrariesManifest();
            Deserializer deserializer = new Deserializer();
            FolderEventArgs embeddedEventArgs = new FolderEventArgs { Assembly = GetType().Assembly, Filename = "WelvanixLibraries.zip", FolderName = "Resources" };
            Stream file = embeddedEventArgs.GetEmbeddedResource();

            if (file != null)
            {
                using (var welvanixEmbeddedLibraries = ZipFile.Read(file))
                {

                    libraryCollectionClone = GetLibrariesPackageManifest(welvanixEmbeddedLibraries, deserializer);
                }

            }
            return libraryCollectionClone;
        }

        /// <summary>
        /// Reads the built-in copy under BuiltInLibrary, returning a new, unfilled manifest when
        /// that zip is absent.
        /// </summary>
        public LibrariesManifest GetInstalledLibrariesManifest()
        {
            string installedLibLocation = AppSettings.GetSetting("BuiltInLibrary");
            Deserializer deserializer = new Deserializer();
            string builtInPath = Path.Combine(installedLibLocation, "WelvanixLibraries.zip");
            LibrariesManifest libraryCollectionClone = new LibrariesManifest();

            if (File.Exists(builtInPath))
            {
                using (var welvanixEmbeddedLibraries = ZipFile.Read(builtInPath))
                {

                    libraryCollectionClone = GetLibrariesPackageManifest(welvanixEmbeddedLibraries, deserializer);

                }
            }
            return libraryCollectionClone;
        }
        /// <summary>
        /// Full install of every file named by the manifest and the configured constants. Files are
        /// extracted whether or not they exist on disk, and the written library, XML and master
        /// paths are appended to PsFiles.
        /// </summary>
        private void ZipFileExtract(ZipFile LobjZipFile, LibrariesManifest LobjLibraryCollection, List<string> PsFiles, BackgroundWorker PobjWorker = null)
        {

            if (LobjLibraryCollection != null)
            {
                #region  Libraries
                // The total counts every configured instruction and template name, while their
                // steps are only taken for entries present in the package. Example: 5 libraries, 2
                // tips, 3 instruction names and 1 template give a total of 11.
                int LiTotalCountOfFiles = LobjLibraryCollection.Libraries.Count + LobjLibraryCollection.TechnicalTips.Count + GlobalConfigConstants.InstructionsFiles.Count() + CptCommonConstants.TemplateHeadersFiles.Count();
                int LiCount = 0;
                string LsInstructionRootLocation = AppSettings.GetSetting("InstructionLocation");
                // ==============Ensure  common instructional files are in Instruction folder ================


                foreach (var LsFileName in GlobalConfigConstants.InstructionsFiles)
                {
                    // Common instruction files go to InstructionLocation; a name absent from the
                    // package adds no progress step.
                    if (LobjZipFile.Entries.Any(x => x.FileName == "Instructions/" + LsFileName) == true)
                    {
                        LiCount = ShowProgress(PobjWorker, LiTotalCountOfFiles, LiCount);
                        ExtractFileFromZip(LobjZipFile, "Instructions/" + LsFileName, LsInstructionRootLocation, false);

                    }
                }

                // =============Ensure  library instructional files are in the library folder =========================
                foreach (var LobjTechnicalTip in LobjLibraryCollection.TechnicalTips)
                {
                    string LsFileName = LobjTechnicalTip.File;

                    // Tips are counted and extracted without a presence check; ExtractFileFromZip
                    // skips an absent entry silently, yet the conversion below still runs for a
                    // name ending in .docx.
                    LiCount = ShowProgress(PobjWorker, LiTotalCountOfFiles, LiCount);
                    ExtractFileFromZip(LobjZipFile, "Instructions/" + LsFileName, LsInstructionRootLocation, false);
                    // ==========CONVERT TO HTM ======================
                    string FullFileName = Path.Combine(LsInstructionRootLocation, LsFileName);
                    if (FullFileName.EndsWith(".docx"))
                    {
                        Container.Resolve<InstructionalTextControl>().ConvertDocxtoHtm(FullFileName);
                    }

                }

                // =============Ensure library metadata files are in the library folder ================
                var LsLibraryLocation = AppSettings.GetSetting("LibraryLocation");

                // Each library's .docx path is added to PsFiles even when the package lacks that
                // entry and nothing was written.
                foreach (Library LobjLibrary in LobjLibraryCollection.Libraries)
                {
                    var LsDocxFilename = Path.Combine(LsLibraryLocation, LobjLibrary.File);


                    string LsFileName = LobjLibrary.File;
                    LiCount = ShowProgress(PobjWorker, LiTotalCountOfFiles, LiCount);

                    ExtractFileFromZip(LobjZipFile, "LibraryData/" + LsFileName, LsLibraryLocation, false);

                    PsFiles.Add(LsDocxFilename);
                    LsFileName = LobjLibrary.File.Replace(".docx", ".xml");

                    // The XML path is added only when the package holds the XML entry.
                    if (LobjZipFile.Entries.Any(x => x.FileName == "LibraryData/" + LsFileName) == true)
                    {
                        ExtractFileFromZip(LobjZipFile, "LibraryData/" + LsFileName, LsLibraryLocation, false);
                        PsFiles.Add(LsDocxFilename.Replace(".docx", ".xml"));
                    }

                    LsFileName = LobjLibrary.File.Replace(".docx", "");
                    // The rich-text folder is extracted in multi-file mode, so its files land
                    // under "<lib>RichText\<stem>\".
                    if (LobjZipFile.Entries.Any(x => x.FileName == "LibraryData/RichText/" + LsFileName + "/") == true)
                    {
                        ExtractFileFromZip(LobjZipFile, "LibraryData/RichText/" + LsFileName + "/", LsLibraryLocation, true);
                    }
                }


                // ==============Ensure    cpt core backbone master xml file is Installed ======================
                foreach (var LsBackboneMaster in CptCommonConstants.TemplateHeadersFiles)
                {
                    var LsDocxFilename = Path.Combine(LsLibraryLocation, LsBackboneMaster);

                    // A master is extracted, counted and returned only when the package contains
                    // it.
                    if (LobjZipFile.Entries.Any(x => x.FileName == "Masters/" + LsBackboneMaster) == true)
                    {
                        LiCount = ShowProgress(PobjWorker, LiTotalCountOfFiles, LiCount);
                        ExtractFileFromZip(LobjZipFile, "Masters/" + LsBackboneMaster, LsLibraryLocation, false);
                        PsFiles.Add(LsDocxFilename);
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Returns the counter unchanged when there is no worker or the total is not positive.
        /// Otherwise it increments the counter and reports a truncated percentage: step 3 of 8
        /// gives 37.5, reported as 37. BackgroundWorker.ReportProgress throws unless
        /// WorkerReportsProgress is true.
        /// </summary>
        private static int ShowProgress(BackgroundWorker PobjWorker, int LiTotalCountOfFiles, int LiCount)
        {
            if (LiTotalCountOfFiles > 0 && PobjWorker != null)
            {
                LiCount = LiCount + 1;
                double pctCompleted = double.Parse(LiCount.ToString());
                double totalFiles = double.Parse(LiTotalCountOfFiles.ToString());
                int percentComplete = int.Parse(Math.Truncate((pctCompleted / totalFiles) * 100).ToString());
                // The status text travels as the userState of the progress report, for the
                // worker's ProgressChanged handler.
                var processingProgress = new RefreshLibrariesModel();
                processingProgress.ProcessStatus = $"{LiCount} of {LiTotalCountOfFiles} files processed";
                PobjWorker.ReportProgress(percentComplete, processingProgress);
            }

            return LiCount;
        }

        /// <summary>
        /// checks if the file is within the assembly - if not it is not and embedded file so must exists as a physical file
        /// if the file is not contained within the assembly, true is return and the files existance is checked by calling code.
        /// If it is contained with the the assembly is is created if does not already exist
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public StreamResult CreateFileFromEmbeddedIfNotExist(object sender, EventArgs e)
        {
            // Stays null for any argument type other than LibraryEventArgs, so callers must handle
            // a null result.
            StreamResult LobjResult = null;
            if (e is LibraryEventArgs args)
            {
               LobjResult= FileFromEmbeddedWithLibraryArgs(sender, args);
            }
            else {
                Logger.Log("{0}.CreateFileFromEmbeddedIfNotExist: {1} is not supported only LibraryEventArgs",
                                Name, e.GetType().Name);
            }
            return LobjResult;
        }


        private StreamResult FileFromEmbeddedWithLibraryArgs(object sender, LibraryEventArgs args)
        {
            if (args.LibraryFilename == null)
            {
                throw new ArgumentException("LibraryFilename was expected!");
            }

            // A bare name gets LibraryLocation prepended by concatenation, and so does the
            // override name, but only in this case. The args object is changed in place, so the
            // caller sees the full paths afterwards.
            if (!args.LibraryFilename.Contains("\\"))
            {
                string LsLibLocation = AppSettings.GetSetting("LibraryLocation");

                args.LibraryFilename = LsLibLocation + args.LibraryFilename;
                if (args.OverrideOutputFilename != null)
                {
                    args.OverrideOutputFilename = LsLibLocation + args.OverrideOutputFilename;
                }
            }

            // The override, when set, is the path checked for existence and the one written;
            // LibraryFilename still decides which resource is read.
            FileInfo file = new FileInfo(args.OverrideOutputFilename != null ? args.OverrideOutputFilename : args.LibraryFilename);

            StreamResult result = new StreamResult()
            {
                State = PriteZo.WELVANIX.Office.WordAddIn.Library.Types.EmbeddedStateType.Unknown,
                FullFilePath = file.FullName
            };

            // if the file does not exist on disk then it is not from a customisation and is an embedded resource
            if (file.Exists == false)
            {
                // The resource is looked up by the file name of LibraryFilename alone. With
                // LibraryFilename "A.docx" and override "B.docx", resource A.docx is written to
                // "<lib>B.docx".
                var embeddedEventArgs = new FolderEventArgs { Filename = Path.GetFileName(args.LibraryFilename) };

                // A using over a null stream is allowed in C#; disposal is then skipped and the
                // null is handled in the else branch.
                using (var embeddedStream = ResourceHelper.GetLibraryResource(this, embeddedEventArgs))
                {
                    if (embeddedStream != null)
                    {
                        result.FriendlyMessage = " [" + file.FullName + "] does not exist, creating file.";
                        result.State = PriteZo.WELVANIX.Office.WordAddIn.Library.Types.EmbeddedStateType.Embedded;
                        Logger.Log("{0}.FileFromEmbeddedWithLibraryArgs: {1}", Name, result.FriendlyMessage);
                        try
                        {
                            var LsFileName = args.LibraryFilename;
                            if (args.OverrideOutputFilename != null)
                            {
                                LsFileName = args.OverrideOutputFilename;
                            }

                            StreamHelper.SaveAsFile(embeddedStream, LsFileName);
                        }
                        catch (Exception ex)
                        {
                            // On a save failure the state stays Embedded, with IsSuccessful false
                            // and the exception attached.
                            result.IsSuccessful = false;
                            result.Exception = ex;
                            result.DeveloperMessage = ex.Message + ex.StackTrace;
                            result.FriendlyMessage = "Could not save [" + file.FullName + "] - " + ex.Message;
                            Logger.Log("{0}.FileFromEmbeddedWithLibraryArgs: {1}", Name, result.DeveloperMessage);
                        }
                    }
                    else
                    {
                        result.FriendlyMessage = "[" + embeddedEventArgs.Filename + "] is not an embedded file and does not exist";
                        Logger.Log("{0}.FileFromEmbeddedWithLibraryArgs: {1}", Name, result.FriendlyMessage);
                        result.State = PriteZo.WELVANIX.Office.WordAddIn.Library.Types.EmbeddedStateType.DoesNotExistAndNotEmbedded;
                    }
                }
            }
            else
            {
                // When the file exists, no file is written; its read stream is placed on
                // args.Result, which must not be null, and the caller is responsible for disposing
                // it.
                result.FriendlyMessage = "[" + file.FullName + "] already existed - reading file.";
                result.State = PriteZo.WELVANIX.Office.WordAddIn.Library.Types.EmbeddedStateType.Scarfed;
                Logger.Log("{0}.GetLibraryDocumentAsync: {1} ", Name, result.FriendlyMessage);
                args.Result.StreamPayload = file.OpenRead();
            }
            return result;
        }

        /// <summary>
        /// Same prefix rule as FileFromEmbeddedWithLibraryArgs: a name with no backslash gets
        /// LibraryLocation prepended by plain concatenation, and a null filename throws on
        /// Contains.
        /// </summary>
        public string GetFullPathForProvidedFilename(string filename)
        {
            string full = filename;
            if (!filename.Contains("\\"))
            {
                string libLocation = AppSettings.GetSetting("LibraryLocation");

                full = libLocation + filename;
            }
            return full;
        }
    }
}
