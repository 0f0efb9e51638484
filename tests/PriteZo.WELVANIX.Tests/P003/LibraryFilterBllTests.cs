using System.Collections.Generic;
using PriteZo.WELVANIX.ILM.Implementation.Bll;
using PriteZo.WELVANIX.ILM.Implementation.ViewModels;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using Unity;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P003
{
    /// <summary>The available-libraries list of the filter dialog (I6).</summary>
    public class LibraryFilterBllTests : IlmFolders
    {
        private static readonly string[] MobjAvailable = { "Notes.docx", "CPTLIB-V002-TA-N01.docx", "CPTLIB-V001-PT-N01.docx", "CPTLIB-V002-PT-N01.docx", "CMPLIB-V001-PT-N01.docx", "CPTLIB-V002-PT-N01.xml", "Alpha.DOCX" };

        private IEnumerable<string> Sorted(bool PbOnlyCurrent) =>
            Container.Resolve<LibraryFilterBll>().GetLibraryListSorted(new LibraryFilterEventArgs(MobjAvailable) { IsOnlyShowingCurrentVersion = PbOnlyCurrent });

        [Fact]
        public void Typed_libraries_come_first_by_type_then_the_rest_by_name_and_only_docx()
        {
            Assert.Equal(new[] { "CPTLIB-V001-PT-N01.docx", "CPTLIB-V002-PT-N01.docx", "CMPLIB-V001-PT-N01.docx", "CPTLIB-V002-TA-N01.docx", "Alpha.DOCX", "Notes.docx" }, Sorted(false));
        }

        [Fact]
        public void Only_current_versions_keep_the_manifest_current_libraries_and_company_libraries()
        {
            Container.RegisterInstance(new LibrariesManifest(new List<Library> { new Library("CPTLIB-V002-PT-N01.docx", true), new Library("CPTLIB-V001-PT-N01.docx", false) }));

            Assert.Equal(new[] { "CPTLIB-V002-PT-N01.docx", "CMPLIB-V001-PT-N01.docx" }, Sorted(true));
        }
    }
}
