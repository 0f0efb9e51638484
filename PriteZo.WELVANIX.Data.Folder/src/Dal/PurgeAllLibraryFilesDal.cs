/*
 * When the library location has no copy of the default library file, deletes the local copies of
 * every known library document together with their XML files. The file names come from both keys
 * and values of the "MAP:" settings and from the values of the "CPT_FILE:" settings. If the
 * default library setting is empty or the file already exists, it returns a successful "not
 * processed" result and leaves the file system alone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Entities;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Processors;
using PriteZo.WELVANIX.Global.Common.Library.Results;

namespace PriteZo.WELVANIX.Data.Folder.Dal
{
    public class PurgeAllLibraryFilesDal : ClassBase
    {
        public ProcessorResult CheckAndPurge(object sender, EventArgs e)
        {
            var result = new ProcessorResult { FriendlyMessage = "Library folder not processed - files current", IsSuccessful = true };
            const string DefaultLibrarySetting = "DefaultLibrary";
            // The value of this setting is itself the name of a second setting, which holds the
            // file name.
            var defaultLibrarySetting = AppSettings.GetSetting(DefaultLibrarySetting);

            if (!string.IsNullOrEmpty(defaultLibrarySetting))
            {
                var libLocation = AppSettings.GetSetting("LibraryLocation");

                var defaultLibraryFilename = AppSettings.GetSetting(defaultLibrarySetting);

                // The path is a plain concatenation, so LibraryLocation must end with a separator.
                if (!File.Exists(libLocation + defaultLibraryFilename))
                {
                    var request = new ListEventArgs();
                    var libraryNamesFileNames = AppSettings
                                                        .GetAllSettings("CPT_FILE:");

                    foreach (var keyValue in AppSettings.GetAllSettings("MAP:"))
                    {
                        // Keys and values are both added, so each side of a mapping counts as a
                        // file name.
                        request.StringList.Add(keyValue.Key);
                        request.StringList.Add(keyValue.Value);

                    }

                    foreach (var keyValue in libraryNamesFileNames)
                    {
                        request.StringList.Add(keyValue.Value);
                    }

                    // refresh library store - get a list of all libary docx and xml file names
                    var libraryNames = request.StringList.OrderBy(r => r);

                    var libraryTogether = new List<string>();
                    // Distinct keeps each name once. "A.docx" yields "<loc>A.docx" and
                    // "<loc>A.xml", while "B.xml" yields "<loc>B.xml" twice.
                    foreach (var name in libraryNames.Distinct())
                    {
                        var newName1 = libLocation + name;
                        var newName2 = libLocation + Path.GetFileNameWithoutExtension(name) + ".xml";

                        libraryTogether.Add(newName1);
                        libraryTogether.Add(newName2);

                    }

                    // purge the local library store - force a fresh copy from embedded resources
                    ProcessorFileRemove processor = Container.Resolve<ProcessorFileRemove>();
                    // The processor receives full paths, not the bare names collected above.
                    request.StringList = libraryTogether;
                    // The processor's result replaces the default "not processed" result.
                    result = processor.Execute(this, request);
                }
            }
            return result;
        }
    }
}
