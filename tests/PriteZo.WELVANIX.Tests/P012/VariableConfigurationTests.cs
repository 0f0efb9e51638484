/*
 * Exports a document's variables part through the ribbon into a temporary file, answering the save
 * dialog with the file name, then imports such files back. The checks cover what the file holds
 * and the refusal to export a document without variables. Import is checked into an empty
 * document, over an existing part that is only replaced when the user confirms, and with XML in
 * another namespace. After import, the add-in's loaded variables and the invalidated ribbon menu
 * show that the import reaches the add-in and not only the document.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Core;
using PriteZo.WELVANIX.ICM;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace PriteZo.WELVANIX.Tests.P012
{
    /// <summary>Export Variable Configuration writes the variables part to a file; Import puts such a file into a document.</summary>
    [Collection("ICM")]
    public class VariableConfigurationTests
    {
        private static readonly XNamespace Ns = VariableTests.Ns;
        private static readonly RibbonControl Export = new RibbonControl("VariableConfiguration", "VariableConfiguration");
        private static readonly RibbonControl Import = new RibbonControl("ImportVariableConfiguration", "ImportVariableConfiguration");
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own unique file path.
        /// </summary>
        private readonly string _file = Path.Combine(Path.GetTempPath(), "icm-variables-" + System.Guid.NewGuid() + ".xml");

        private string Exported()
        {
            VariableTests.StudyDocument("", VariableTests.TextVariable("CPT:Title"), VariableTests.TextVariable("CPT:Drug"));
            // The queued string is typed as the file name into the save dialog and confirmed.
            IcmHost.Answering(() => IcmHost.Ribbon.ExportVariableConfiguration_Clicked(Export), _file);
            return _file;
        }

        private static string[] VariableNames(Word.Document PobjDocument)
            => Utility.GetVariables(PobjDocument, VariableTests.Ns).Variable.Select(v => v.VariableName).ToArray();

        [Fact]
        public void Export_WritesTheVariablesPartToTheChosenFile()
        {
            var root = XDocument.Load(Exported()).Root;

            Assert.Equal(Ns + "Variables", root.Name);
            // The two names are expected as Drug, then Title, though the document lists Title
            // first.
            Assert.Equal(new[] { "CPT:Drug", "CPT:Title" }, root.Elements(Ns + "Variable").Select(v => (string)v.Attribute("Name")));
            Assert.Equal("6.0", (string)root.Attribute("Version"));
        }

        [Fact]
        public void Export_OfADocumentWithoutVariables_SaysSoAndWritesNothing()
        {
            IcmHost.NewDocument("plain");

            var shown = IcmHost.Answering(() => IcmHost.Ribbon.ExportVariableConfiguration_Clicked(Export), _file);

            Assert.Equal(new[] { ICM.Properties.Resources.ICMAddIn_AlertMessage_NoVariables }, shown);
            // With no variables, the message is the only result and no file is created.
            Assert.False(File.Exists(_file));
        }

        [Fact]
        public void Import_IntoADocumentWithoutVariables_AddsThePartAndReloadsTheMenu()
        {
            var file = Exported();
            var document = IcmHost.NewDocument("plain");
            // Emptied first so the check below sees only what this import invalidates.
            IcmHost.RibbonUI.Invalidated.Clear();

            // Answers in order: the file name for the open dialog, then OK for the message that
            // follows.
            IcmHost.Answering(() => IcmHost.Ribbon.ImportVariableConfiguration_Clicked(Import), file, DialogResult.OK);

            Assert.Equal(new[] { "CPT:Drug", "CPT:Title" }, VariableNames(document));
            Assert.Equal(new[] { "CPT:Drug", "CPT:Title" }, Globals.ThisAddIn.MobjVariables.Variable.Select(v => v.VariableName));
            Assert.Contains("AddVariableDynamicMenu", IcmHost.RibbonUI.Invalidated);
            Assert.Equal("", Utility.ReadDocumentProperty(document, "DocumentType"));
            Assert.True(Globals.ThisAddIn.MbIsContentControlSyncAllowed);
        }

        [Fact]
        public void Import_OverAnExistingPart_ReplacesItsContentInPlaceOnlyWhenConfirmed()
        {
            var file = Exported();
            var document = VariableTests.StudyDocument("", VariableTests.TextVariable("CPT:Old"));
            // The existing part is kept so the test can later check that it is the same object.
            var part = Utility.GetCustomXMLPart(document, VariableTests.Ns);

            // Answering No to the overwrite question leaves the old variables as they were.
            IcmHost.Answering(() => IcmHost.Ribbon.ImportVariableConfiguration_Clicked(Import), file, DialogResult.No);
            Assert.Equal(new[] { "CPT:Old" }, VariableNames(document));

            IcmHost.Answering(() => IcmHost.Ribbon.ImportVariableConfiguration_Clicked(Import), file, DialogResult.Yes, DialogResult.OK);

            Assert.Equal(new[] { "CPT:Drug", "CPT:Title" }, VariableNames(document));
            // Still exactly one part in the namespace, and it is the original object with its
            // content replaced.
            Assert.Same(part, Assert.Single(document.CustomXMLParts.SelectByNamespace(VariableTests.Ns).Cast<CustomXMLPart>()));
            Assert.Equal(new[] { "CPT:Drug", "CPT:Title" }, Globals.ThisAddIn.MobjVariables.Variable.Select(v => v.VariableName));
        }

        [Fact]
        public void Import_OfXmlOutsideTheVariablesNamespace_IsRefused()
        {
            // The file's root element has the right name but another namespace, so it is refused
            // with the invalid-import message and no part is added.
            File.WriteAllText(_file, "<Variables xmlns='urn:other'><Variable Name='CPT:X'/></Variables>");
            var document = IcmHost.NewDocument("plain");

            var shown = IcmHost.Answering(() => IcmHost.Ribbon.ImportVariableConfiguration_Clicked(Import), _file);

            Assert.Equal(new[] { ICM.Properties.Resources.frmImportData_AlertMessage_InvalidImportXMLSelected }, shown);
            Assert.Equal(0, document.CustomXMLParts.SelectByNamespace(VariableTests.Ns).Count);
        }
    }
}
