/*
 * Exercises the library filter dialog's presenter and LibraryFilterBll's sorting against files in
 * the temporary library folder and a new Word document opened through interop. A filter is a
 * string of four '|'-separated fields. The first holds therapeutic-area files and the second
 * participant files, each a comma-separated list, as in "TA.docx,Gone.docx|PT.docx||".
 * UpdateConfiguredFilters drops files absent from the library folder, stores the result in the
 * document's LibraryFilter variable and returns it. Accepting the dialog publishes the chosen
 * lists through the event aggregator.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PriteZo.WELVANIX.Data.Folder.Entities;
using PriteZo.WELVANIX.ILM.Implementation.Bll;
using PriteZo.WELVANIX.ILM.Implementation.Controls;
using PriteZo.WELVANIX.ILM.Implementation.ViewModels;
using PriteZo.WELVANIX.Office.Interop.Library.Extensions;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using Unity;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace PriteZo.WELVANIX.Tests.P003
{
    /// <summary>The library filter dialog (I6): its available list, the filter it publishes, and the filter stored in the document's LibraryFilter variable.</summary>
    public class LibraryFilterTests : IlmFolders
    {
        /// <summary>
        /// Each fact gets its presenter here, after FolderDal.UpdateEnvironment has run on the same
        /// container.
        /// </summary>
        private LibraryFilterPresenter NewPresenter()
        {
            FolderDal.UpdateEnvironment(Container);
            return Container.Resolve<LibraryFilterPresenter>();
        }

        [Fact]
        public void The_filter_stored_in_the_document_keeps_only_libraries_in_the_library_folder()
        {
            Directory.CreateDirectory(Library);
            // Empty files suffice, since only their presence in the folder is checked.
            File.WriteAllText(Library + "TA.docx", "");
            File.WriteAllText(Library + "PT.docx", "");
            var LobjDoc = new Word.Application().Documents.Add();
            var LobjPresenter = NewPresenter();
            LobjPresenter.WordDocument = LobjDoc;

            // Gone.docx has no file in Library, so it is removed from the first field, while
            // TA.docx and PT.docx stay.
            Assert.Equal("TA.docx|PT.docx||", LobjPresenter.UpdateConfiguredFilters("TA.docx,Gone.docx|PT.docx||"));
            Assert.Equal("TA.docx|PT.docx||", LobjDoc.GetVariableValue("LibraryFilter"));
            // The participant list read back from the document is the second field.
            Assert.Equal(new[] { "PT.docx" }, LobjDoc.GetFilterInformation().Participants);
        }

        [Fact]
        public void Removing_an_unavailable_library_leaves_a_library_whose_name_ends_with_it()
        {
            Directory.CreateDirectory(Library);
            File.WriteAllText(Library + "BA.docx", "");
            var LobjPresenter = NewPresenter();
            LobjPresenter.WordDocument = new Word.Application().Documents.Add();

            // Removing A.docx must leave BA.docx even though BA.docx ends with A.docx: whole names
            // are compared.
            Assert.Equal("BA.docx|||", LobjPresenter.UpdateConfiguredFilters("BA.docx|A.docx||"));
        }

        [Fact]
        public void Accepting_the_dialog_publishes_the_chosen_lists_and_closes_it()
        {
            var LobjPresenter = NewPresenter();
            LibraryFilterEventArgs LobjPublished = null;
            // The subscriber keeps the last published args so the asserts can read them after the
            // click.
            LobjPresenter.EventAggregator.GetEvent<LibraryFilterEvent>().Subscribe(a => LobjPublished = a);
            var LobjView = LobjPresenter.View;
            LobjView.ViewModel.TherapeuticAreas.Add("TA.docx");
            LobjView.ViewModel.Participants.Add("PT.docx");
            LobjView.Show();

            // The accept button is found by its Tag, not its text.
            LobjView.Controls.OfType<Button>().Single(b => (string)b.Tag == "AcceptFilterSettings").PerformClick();

            Assert.Equal("TA.docx|PT.docx||", LobjPublished.ToString());
            // Accepting marks the published filter as a reset of the filter list and hides the
            // view.
            Assert.True(LobjPublished.IsFilterListReset);
            Assert.False(LobjView.Visible);
        }

        /// <summary>
        /// Mixes typed names (-PT- and -TA-), a CMPLIB- name, plain names, an .xml file and an
        /// upper-case .DOCX extension.
        /// </summary>
        private static readonly string[] MobjAvailable = { "Notes.docx", "L-2-TA-N.docx", "L-1-PT-N.docx", "L-2-PT-N.docx", "CMPLIB-1-PT-N.docx", "L-2-PT-N.xml", "Alpha.DOCX" };

        private IEnumerable<string> Sorted(bool PbOnlyCurrent) =>
            Container.Resolve<LibraryFilterBll>().GetLibraryListSorted(new LibraryFilterEventArgs(MobjAvailable) { IsOnlyShowingCurrentVersion = PbOnlyCurrent });

        [Fact]
        public void Typed_libraries_come_first_by_type_then_the_rest_by_name_and_only_docx()
        {
            // PT libraries come before TA ones, in the order L-1, L-2, CMPLIB-1, followed by the
            // untyped names by name. The .xml file is left out, and .DOCX is accepted whatever its
            // case.
            Assert.Equal(new[] { "L-1-PT-N.docx", "L-2-PT-N.docx", "CMPLIB-1-PT-N.docx", "L-2-TA-N.docx", "Alpha.DOCX", "Notes.docx" }, Sorted(false));
        }

        [Fact]
        public void Only_current_versions_keep_the_manifest_current_libraries_and_company_libraries()
        {
            // The manifest marks L-2-PT-N current and L-1-PT-N not current, and lists no other
            // name.
            Container.RegisterInstance(new LibrariesManifest(new List<Library> { new Library("L-2-PT-N.docx", true), new Library("L-1-PT-N.docx", false) }));

            // Only L-2-PT-N and the CMPLIB- library remain: L-1-PT-N is not current, and L-2-TA-N
            // and the untyped files are dropped although the manifest does not name them.
            Assert.Equal(new[] { "L-2-PT-N.docx", "CMPLIB-1-PT-N.docx" }, Sorted(true));
        }
    }
}
