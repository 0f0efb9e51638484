using System.IO;
using System.Linq;
using System.Windows.Forms;
using PriteZo.WELVANIX.Data.Folder.Entities;
using PriteZo.WELVANIX.ILM.Implementation.Controls;
using PriteZo.WELVANIX.Office.Interop.Library.Extensions;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.SharePointConnector.Library;
using Unity;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace PriteZo.WELVANIX.Tests.P003
{
    /// <summary>The library filter dialog (I6): the chosen filter goes out as LibraryFilterEvent and into the document's LibraryFilter variable.</summary>
    public class LibraryFilterPresenterTests : IlmFolders
    {
        private LibraryFilterPresenter NewPresenter()
        {
            FolderDal.UpdateEnvironment(Container);
            Container.RegisterInstance(new Configurations());
            return Container.Resolve<LibraryFilterPresenter>();
        }

        [Fact]
        public void The_filter_stored_in_the_document_keeps_only_libraries_in_the_library_folder()
        {
            Directory.CreateDirectory(Library);
            File.WriteAllText(Library + "TA.docx", "");
            File.WriteAllText(Library + "PT.docx", "");
            var LobjDoc = new Word.Application().Documents.Add();
            var LobjPresenter = NewPresenter();
            LobjPresenter.WordDocument = LobjDoc;

            Assert.Equal("TA.docx|PT.docx||", LobjPresenter.UpdateConfiguredFilters("TA.docx,Gone.docx|PT.docx||"));
            Assert.Equal("TA.docx|PT.docx||", LobjDoc.GetVariableValue("LibraryFilter"));
            Assert.Equal(new[] { "PT.docx" }, LobjDoc.GetFilterInformation().Participants);
        }

        [Fact]
        public void Accepting_the_dialog_publishes_the_chosen_lists_and_closes_it()
        {
            var LobjPresenter = NewPresenter();
            LibraryFilterEventArgs LobjPublished = null;
            LobjPresenter.EventAggregator.GetEvent<LibraryFilterEvent>().Subscribe(a => LobjPublished = a);
            var LobjView = LobjPresenter.View;
            LobjView.ViewModel.TherapeuticAreas.Add("CPTLIB-V001-TA-N01.docx");
            LobjView.ViewModel.Participants.Add("CPTLIB-V001-PT-N01.docx");
            LobjView.Show();

            LobjView.Controls.OfType<Button>().Single(b => (string)b.Tag == "AcceptFilterSettings").PerformClick();

            Assert.Equal("CPTLIB-V001-TA-N01.docx|CPTLIB-V001-PT-N01.docx||", LobjPublished.ToString());
            Assert.True(LobjPublished.IsFilterListReset);
            Assert.False(LobjView.Visible);
        }
    }
}
