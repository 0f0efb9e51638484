/*
 * Tests the document-variable helpers. Filter choices are stored in and read back from the
 * "LibraryFilter" variable. A document id is created once and kept in "WordDocUniqueId". Each test
 * works on a blank document from a new Word application.
 */
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Office.Interop.Library.Extensions;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P015
{
    public class DocumentExtensionTests
    {
        private readonly Document _document = new Application().Documents.Add();

        [Fact]
        public void FilterInformation_IsKeptInTheLibraryFilterVariable()
        {
            var filter = new LibraryFilterEventArgs { TherapeuticAreas = { "Onc", "Cardio" }, Participants = { "Adult" } };

            // The stored string joins therapeutic areas with commas and the sections with "|". The
            // last two fields are empty here, giving "Onc,Cardio|Adult||".
            Assert.Equal("Onc,Cardio|Adult||", _document.StoreFilterInformation(filter));
            filter.IsLegacyCheckBypassed = true;
            // Stored a second time: the variable is set again, not added twice.
            _document.StoreFilterInformation(filter);

            // The document holds only the one variable after both stores.
            Assert.Equal(new[] { "LibraryFilter" }, _document.GetVariableList());
            var read = _document.GetFilterInformation();
            // With the legacy bypass set, the last field becomes "L", and reading the variable
            // back restores both the list and the flag.
            Assert.Equal("Onc,Cardio|Adult||L", read.FilterInfo);
            Assert.Equal(new[] { "Onc", "Cardio" }, read.TherapeuticAreas);
            Assert.True(read.IsLegacyCheckBypassed);
        }

        [Fact]
        public void FilterInformation_WithoutVariableOrDocument()
        {
            Assert.Null(_document.GetFilterInformation().FilterInfo);
            // A null document still yields an object; only its FilterInfo is null.
            Assert.Null(((Document)null).GetFilterInformation().FilterInfo);
            // For a null document the store is expected to give "|||", not the values of the
            // argument built from "A|B|C|".
            Assert.Equal("|||", ((Document)null).StoreFilterInformation(new LibraryFilterEventArgs("A|B|C|")));
        }

        [Fact]
        public void DocumentId_IsCreatedOnceAndKeptInTheDocument()
        {
            // Saving or closing a document that has no id gives none and adds none.
            Assert.Null(_document.GetCreateDocumentId(new WordDocumentEventArgs { IsClosing = true }));
            Assert.Empty(_document.GetVariableList());

            // The first call that is not a close creates the id and stores it in the variable.
            var id = _document.GetCreateDocumentId(new WordDocumentEventArgs());

            Assert.False(string.IsNullOrEmpty(id));
            Assert.Equal(id, _document.GetVariableValue("WordDocUniqueId"));
            // Later calls return the stored id, both with null arguments and when closing. A
            // different document gets an id of its own.
            Assert.Equal(id, _document.GetCreateDocumentId(null));
            Assert.Equal(id, _document.GetCreateDocumentId(new WordDocumentEventArgs { IsClosing = true }));
            Assert.NotEqual(id, new Application().Documents.Add().GetCreateDocumentId(null));
        }
    }
}
