/*
 * Orders a list of library file names for display and narrows it. Names whose GetLibraryType
 * result is two characters long come first, ordered by that type, and the rest follow by name.
 * Only .docx names are kept. When the arguments ask for current versions only, the list is further
 * cut to names tied to current entries in the resolved LibrariesManifest. Any exception is logged
 * and the input list is returned unsorted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Common.Library.Extensions;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.ILM.Implementation.Extensions;
using PriteZo.WELVANIX.ILM.Implementation.ViewModels;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;

namespace PriteZo.WELVANIX.ILM.Implementation.Bll
{
    public class LibraryFilterBll : ClassBase
    {
        public IEnumerable<string> GetLibraryListSorted(LibraryFilterEventArgs filterArgs)
        {
            try
            {
                var selectedItems = filterArgs.AvailableLibraries;
                var filteredItems = filterArgs.IsOnlyShowingCurrentVersion;
                var result = from filename in selectedItems
                             select new { Type = filename.GetLibraryType(), Filename = filename };

                IEnumerable<string> groups = from r in result
                                             where r.Type.Length == 2
                                             orderby r.Type
                                             select r.Filename;

                var filterLibraries = from r in result
                                      where r.Type.Length != 2
                                      orderby r.Filename
                                      select r.Filename;

                // Union appends the second sequence after the first and drops repeated names, so a
                // name listed twice in the input appears once.
                var combinedList = groups.Union(filterLibraries);

                // The suffix test ignores case: "Plan.DOCX" is kept and "Plan.dotx" is dropped.
                var filteredInput = combinedList.Where(p => p.ToLower().EndsWith(".docx"));

                if (!filteredItems)
                    return filteredInput;

                AppSettings.GetApplicationVersion();
                var manifest = Container.Resolve<LibrariesManifest>();
                var currentLibraries = manifest.Libraries.Where(x => x.IsCurrent);
                var LobjLibraryName = currentLibraries.Select(x => x.File).ToList();
                // Names starting with CMPLIB always pass. Other names pass when any current
                // manifest file name occurs anywhere in them, so a current "Lib1" also admits
                // "Lib12.docx".
                IEnumerable<string> modifiedLibraries = filteredInput.Where(sl => sl.StartsWith("CMPLIB") || (LobjLibraryName.Any(lR => sl.Contains(lR))));

                return modifiedLibraries;
            }
            catch (Exception ex)
            {
                Logger.Log("EXCEPTION: {0}.GetLibraryListStored: encountered error sorting the available library list! Sort aborted...\r\n", Name, ex.Message + ex.StackTrace);
            }

            return filterArgs.AvailableLibraries;
        }
    }
}
