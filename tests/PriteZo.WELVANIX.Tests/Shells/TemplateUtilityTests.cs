using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Xunit;

namespace PriteZo.WELVANIX.Tests.Shells
{
    /// <summary>A2: the Template Utility window's buttons through AppClickHandler into the processors.</summary>
    [Collection("Shells")]
    public class TemplateUtilityTests
    {
        private static ShellJob WithMaster(string PsButton)
        {
            // Exe replaces the default authoring start, so Run loads the template utility's
            // assembly; Button may be a comma list, clicked in turn.
            var LobjJob = new ShellJob { Exe = "librarymgmt.templateutil", Button = PsButton };
            SampleDocuments.WriteMasterCpt(Path.Combine(LobjJob.Templates, "Master-CPT.docx"));
            return LobjJob;
        }

        /// <summary>The master and its library XML (as Library to XML writes it), which CPT to XML reads when no library was processed in this run.</summary>
        private static ShellJob WithMasterXml(string PsButton)
        {
            var LobjJob = WithMaster(PsButton);
            // Two controls in document order, Objectives then Design; the CPT to XML test expects
            // these tags back in that same order.
            File.WriteAllText(Path.Combine(LobjJob.Templates, "Master-CPT.xml"),
                "<library><control title=\"Objectives\" tag=\"CPT:Objectives\"/><control title=\"Study Design\" tag=\"CPT:Design\"/></library>");
            return LobjJob;
        }

        [Fact]
        public void CreateUserCpt_CopiesTheMasterWithoutContentControls()
        {
            // Run returns the job as the domain left it; disposing that copy removes the same
            // folder, because Root is a readonly field carried across with the job.
            using (var LobjJob = WithMaster("btnCreateUserCpt").Run())
            using (var LobjDoc = WordprocessingDocument.Open(Path.Combine(LobjJob.Templates, "ContentTeam-CPT.docx"), false))
            {
                Assert.Empty(LobjDoc.MainDocumentPart.Document.Descendants<SdtBlock>());
                Assert.Contains("Randomised, double blind.", LobjDoc.MainDocumentPart.Document.InnerText);
                // Output is the text of txtContentArea after the click, so this checks the shell's
                // log line as well as the file.
                Assert.Contains("Removed all Content Controls", LobjJob.Output);
            }
        }

        [Fact]
        public void CptToXml_SavesTheTechEnabledCptAndItsInstructionalTextXml()
        {
            using (var LobjJob = WithMasterXml("btnCptToXml").Run())
            {
                // The instructional paragraphs, found by their style's name (CPT_Instructional), under their headings' tags.
                Assert.Equal(new[] { "CPT:Objectives", "CPT:Design" }, XElement.Load(Path.Combine(LobjJob.Templates, "ContentTeam-CPT.xml")).Elements("wordPara")
                    .Where(p => (string)p.Attribute("style") == "CPT_Instructional").Select(p => (string)p.Attribute("tag")));
                // Template-CPT.docx is the tech-enabled copy: the instructional paragraph must be
                // gone from it while ordinary body text stays.
                using (var LobjDoc = WordprocessingDocument.Open(Path.Combine(LobjJob.Templates, "Template-CPT.docx"), false))
                {
                    Assert.DoesNotContain("Describe the design.", LobjDoc.MainDocumentPart.Document.InnerText);
                    Assert.Contains("Randomised, double blind.", LobjDoc.MainDocumentPart.Document.InnerText);
                }
            }
        }

        [Fact]
        public void CptToXml_ListsTheXmlsTagsAndEmulateShowsTheChosenTagsInstructionalTextInThePane()
        {
            // The job is not run yet, because the instructions file has to exist under Root before
            // the click.
            using (var LobjJob = WithMasterXml("btnCptToXml,btnContentControl"))
            {
                // The instructional text the pane shows: InstructionLocation's file for a document of no type; the
                // click looks the chosen tag up to its first colon.
                File.WriteAllText(Path.Combine(LobjJob.Root, "WELVANIX", "Instructions.Instructions.xml"), "<wordData><wordPara style=\"CPT_Instructional\" " +
                    "tag=\"CPT\" title=\"Study Design\" isInstructionalText=\"yes\" isChildHeader=\"no\"><text>Describe the design.</text><wordOpenXml/></wordPara></wordData>");
                // A key with a null value asks Run to read that control back; the value is
                // overwritten inside the domain.
                LobjJob.Read["cboContentControls"] = null;
                LobjJob.Read["txtInstructional"] = null;
                // The job crosses into the domain by serialization, so the filled Read is on the
                // returned copy, not on LobjJob.
                var LobjRead = LobjJob.Run().Read;
                // Combo box items come back joined by "|"; the expected order puts Design first,
                // the reverse of the XML's order.
                Assert.Equal("CPT:Design|CPT:Objectives", LobjRead["cboContentControls"]);
                Assert.Contains("Describe the design.", LobjRead["txtInstructional"]);
            }
        }

        [Fact]
        public void CptToXml_WithDoNotRemoveIT_KeepsTheInstructionalParagraphs()
        {
            using (var LobjJob = WithMasterXml("btnCptToXml"))
            {
                // "True" goes through bool.Parse and sets the check box's Checked rather than its
                // Text.
                LobjJob.Inputs["chkOverrideInstructionalTextRemoval"] = "True";
                // The returned copy is not needed, since the assertion reads the document Run left
                // on disk.
                LobjJob.Run();
                using (var LobjDoc = WordprocessingDocument.Open(Path.Combine(LobjJob.Templates, "Template-CPT.docx"), false))
                    Assert.Contains("Describe the design.", LobjDoc.MainDocumentPart.Document.InnerText);
            }
        }

        [Fact]
        public void XmlToWord_WritesTheInstructionalTextXmlAsAWordDocumentAndOpensIt()
        {
            // WithOpener puts a script named xdg-open first on PATH, so opening the new document
            // writes its path to xdg-open.txt instead of launching anything.
            using (var LobjJob = new ShellJob { Exe = "librarymgmt.templateutil", Button = "btnXmlToWord" }.WithOpener())
            {
                // The instructional text XML as CPT to XML writes it.
                File.WriteAllText(Path.Combine(LobjJob.Templates, "ContentTeam-CPT.xml"), "<wordData><wordPara style=\"CPT_Instructional\" tag=\"CPT:Objectives\" " +
                    "title=\"Objectives\" isInstructionalText=\"yes\" isChildHeader=\"no\"><text>Describe the primary objective.</text><wordOpenXml/></wordPara></wordData>");
                LobjJob.Run();
                // The Word file takes the XML's name with " (IT)" added.
                var LsWord = Path.Combine(LobjJob.Templates, "ContentTeam-CPT (IT).docx");
                // Opened polls up to 50 times at 100 ms, so if the opener never ran this fails
                // after about five seconds against null.
                Assert.Equal(LsWord, LobjJob.Opened());
                using (var LobjDoc = WordprocessingDocument.Open(LsWord, false))
                    Assert.Equal("Describe the primary objective.", LobjDoc.MainDocumentPart.Document.Descendants<SdtElement>()
                        .Single(c => c.SdtProperties.GetFirstChild<Tag>().Val == "CPT:Objectives").InnerText.Trim());
            }
        }

        [Fact]
        public void ContentControlList_ListsTheTechEnabledCptsInstructionalTextAndOpensIt()
        {
            using (var LobjJob = new ShellJob { Exe = "librarymgmt.templateutil", Button = "btnContentControlList" }.WithOpener())
            {
                SampleDocuments.WriteTechEnabledCpt(Path.Combine(LobjJob.Library, "Template-CPT.docx"));
                // Only the file name is entered; the document itself sits in Library.
                LobjJob.Inputs["txtTechEnabledCpt"] = "Template-CPT.docx";
                LobjJob.Run();
                var LsXml = Path.Combine(LobjJob.Templates, "ContentTeam-CPT.xml");
                Assert.Equal(LsXml, LobjJob.Opened());
                Assert.Equal(new[] { "CPT:Objectives" }, XElement.Load(LsXml).Elements("wordPara").Select(p => (string)p.Attribute("tag")));
            }
        }

        [Fact]
        public void LibraryToXml_ConvertsTheFileNamedInTheMasterBox()
        {
            using (var LobjJob = new ShellJob { Exe = "librarymgmt.templateutil", Button = "btnLibraryToXml" })
            {
                SampleDocuments.WriteMasterCpt(Path.Combine(LobjJob.Library, "Master-CPT.docx"));
                LobjJob.Inputs["txtMasterCptFileLocation"] = "Master-CPT.docx";
                LobjJob.Run();
                Assert.Equal(new[] { "CPT:Objectives", "CPT:Design" },
                    XElement.Load(Path.Combine(LobjJob.Library, "Master-CPT.xml")).Elements("control").Select(c => (string)c.Attribute("tag")));
            }
        }

        [Fact]
        public void OpenTempFolder_HandsTheFolderToTheDesktopsOpener()
        {
            // The expected path ends in "/", so the folder is handed over with a trailing
            // separator.
            using (var LobjJob = new ShellJob { Exe = "librarymgmt.templateutil", Button = "btnOpenTemp" }.WithOpener().Run())
                Assert.Equal(Path.Combine(LobjJob.Root, "WELVANIX", "Temp") + "/", LobjJob.Opened());
        }

        // The designer leaves this button disabled and nothing enables it: the test raises its Click as the other tests do.
        [Fact]
        public void InstallTemplate_CopiesTheTemplateWithItsVersionToTheUsersTemplates()
        {
            using (var LobjJob = new ShellJob { Exe = "librarymgmt.templateutil", Button = "btnInstallTemplate" })
            {
                var LsTemplate = Path.Combine(LobjJob.Templates, "CPT.dotx");
                // The content is arbitrary text; only the copy's text is compared.
                File.WriteAllText(LsTemplate, "template");
                LobjJob.Inputs["txtTechEnabledCpt"] = LsTemplate;
                LobjJob.Inputs["txtVersion"] = "2.1";
                LobjJob.Run();
                // Because APPDATA is Root, the user's templates land under
                // Root/Microsoft/Templates, in a folder named CPT, with the version in the file
                // name.
                Assert.Equal("template", File.ReadAllText(Path.Combine(LobjJob.Root, "Microsoft", "Templates", "CPT", "CPT 2.1.dotx")));
            }
        }

        [Theory]
        [InlineData("btnRunTemplate")]
        [InlineData("btnContentTeamCpt")]
        [InlineData("btnRunMasterCpt")]
        public void RunDocuments_WithoutItsFile_SaysWhatIsMissing(string PsButton)
        {
            // With no documents put in place, exactly one message box must open, and its caption
            // is the only one recorded.
            using (var LobjJob = new ShellJob { Exe = "librarymgmt.templateutil", Button = PsButton }.Run())
                Assert.Equal(new[] { "COULD NOT LOAD" }, LobjJob.Dialogs);
        }
    }
}
