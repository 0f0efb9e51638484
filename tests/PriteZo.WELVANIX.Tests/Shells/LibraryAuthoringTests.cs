/*
 * Drives the Library Authoring window's buttons through ShellJob runs and checks the files,
 * dialogs, output and opened path that each run leaves. WithLibrary writes the sample library into
 * the job's library folder and names it in txtFilename. Each job is disposed through using. The
 * "Shells" collection keeps these tests from running in parallel with other classes in that
 * collection.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace PriteZo.WELVANIX.Tests.Shells
{
    /// <summary>A1: the Library Authoring window's buttons through AppClickHandler into the processors.</summary>
    [Collection("Shells")]
    public class LibraryAuthoringTests
    {
        private static ShellJob WithLibrary(string PsButton)
        {
            var LobjJob = new ShellJob { Button = PsButton };
            SampleDocuments.WriteLibrary(Path.Combine(LobjJob.Library, "Sample-Library.docx"));
            // The file name is given without a folder; the library folder is where the sample was
            // written.
            LobjJob.Inputs["txtFilename"] = "Sample-Library.docx";
            return LobjJob;
        }

        [Fact]
        public void LibraryToXml_WritesControlsVariablesRichTextAndPackage()
        {
            using (var LobjJob = WithLibrary("btnLibraryToXml").Run())
            {
                var LobjXml = XElement.Load(Path.Combine(LobjJob.Library, "Sample-Library.xml"));
                // ToDictionary throws on a repeated tag, so each control tag must appear only once
                // in the XML.
                var LobjControls = LobjXml.Elements("control").ToDictionary(c => (string)c.Attribute("tag"));
                // The "IT:Safety" and "CPT:StudyName" controls of the sample are not among the
                // control elements.
                Assert.Equal(new[] { "LIB:Intro", "LIB:Section", "LIB:Section:Child", "LIB:Formatted:Safety" }, LobjControls.Keys);
                // The nested control records its parent's tag.
                Assert.Equal("LIB:Section", (string)LobjControls["LIB:Section:Child"].Attribute("parent"));
                // The control whose tag contains "Formatted" carries its content as Word Open XML.
                Assert.Contains("w:document", LobjControls["LIB:Formatted:Safety"].Element("wordOpenXml").Value);
                // The "CPT:" control is written as a variable rather than a control.
                Assert.Equal("CPT:StudyName", (string)LobjXml.Element("variables").Element("variable").Attribute("tag"));
                // The "IT:" control's text is saved on its own under RichText, in a subfolder
                // named after the library.
                Assert.Contains("How to fill in the safety section.", File.ReadAllText(Path.Combine(LobjJob.Library, "RichText", "Sample-Library", "IT-Safety.xps")));
                // The package is named "pkg-" plus the library name and holds exactly three
                // entries, which are sorted here before comparing.
                using (var LobjZip = ZipFile.OpenRead(Path.Combine(LobjJob.Library, "pkg-Sample-Library.zip")))
                    Assert.Equal(new[] { "RichText/Sample-Library/IT-Safety.xps", "Sample-Library.docx", "Sample-Library.xml" },
                        LobjZip.Entries.Select(e => e.FullName).OrderBy(n => n));
                Assert.Contains("LIB:Section:Child", LobjJob.Output);
            }
        }

        [Fact]
        public void LibraryTableToXml_WritesEachParagraphBesideTheLibrary()
        {
            using (var LobjJob = WithLibrary("btnLibraryTableToXml").Run())
            {
                // The table XML is written beside the library as "<name>.Tables.xml", and only its
                // first six data values are checked.
                var LobjXml = XElement.Load(Path.Combine(LobjJob.Library, "Sample-Library.Tables.xml"));
                Assert.Equal(new[] { "Introduction text.", "Section one text.", "Child item text.", "Safety text.", "How to fill in the safety section.", "Study name" },
                    LobjXml.Elements("data").Select(d => (string)d.Element("value")).Take(6));
            }
        }

        [Theory]
        [InlineData("btnXml", "SHOW XML FILE")]
        [InlineData("btnPkg", "TRANSFER PACKAGE")]
        public void ShowXmlAndSavePackage_BeforeProcessing_SayToProcessFirst(string PsButton, string PsCaption)
        {
            // Pressing these before any processing is expected to show one dialog, recorded with
            // this caption.
            using (var LobjJob = WithLibrary(PsButton).Run())
                Assert.Equal(new[] { PsCaption }, LobjJob.Dialogs);
        }

        [Fact]
        public void ShowXml_HandsTheLibrarysXmlToTheDesktopsOpener()
        {
            // WithOpener makes the job record what gets handed to the desktop opener, and Opened
            // returns that path. The XML is written first so there is a file to show.
            using (var LobjJob = WithLibrary("btnXml").WithOpener())
            {
                File.WriteAllText(Path.Combine(LobjJob.Library, "Sample-Library.xml"), "<library/>");
                LobjJob.Run();
                Assert.Equal(Path.Combine(LobjJob.Library, "Sample-Library.xml"), LobjJob.Opened());
            }
        }

        [Fact]
        public void CreateCompanyLibrary_WritesTheEmbeddedTemplateUnderTheGivenName()
        {
            using (var LobjJob = new ShellJob { Button = "btnCreateCompanyTemplate" })
            {
                // No library is needed here; the template is written under the given name in the
                // library folder.
                LobjJob.Inputs["txtCompanyLibraryFilename"] = "CMPLIB-Test.docx";
                LobjJob.Run();
                // The file is opened read-only with the Open XML SDK, and the test checks that it
                // holds a control tagged "CMP:CompanyText".
                using (var LobjDoc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(Path.Combine(LobjJob.Library, "CMPLIB-Test.docx"), false))
                    Assert.Contains(LobjDoc.MainDocumentPart.Document.Descendants<DocumentFormat.OpenXml.Wordprocessing.Tag>(), t => t.Val == "CMP:CompanyText");
            }
        }

        [Fact]
        public void RefreshLibraryList_UnpacksPackagesInTheLibraryFolder()
        {
            using (var LobjJob = new ShellJob { Button = "btnRefreshLibraryList" })
            {
                var LsPackage = Path.Combine(LobjJob.Library, "pkg-New.zip");
                // The package holds one library XML, and the using blocks close it before the job
                // runs.
                using (var LobjZip = ZipFile.Open(LsPackage, ZipArchiveMode.Create))
                using (var LobjWriter = new StreamWriter(LobjZip.CreateEntry("New-Library.xml").Open()))
                    LobjWriter.Write("<library/>");
                LobjJob.Run();
                // After the refresh the package is gone and its XML sits in the library folder.
                Assert.False(File.Exists(LsPackage));
                Assert.True(File.Exists(Path.Combine(LobjJob.Library, "New-Library.xml")));
            }
        }
    }
}
