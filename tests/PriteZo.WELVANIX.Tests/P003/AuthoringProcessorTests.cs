/*
 * Builds Word documents with the Open XML SDK in the library folder, points the add-in's settings
 * and file information at them, and runs the processors that IFactoryLibrary returns for a library
 * type and tag. Each fact saves its input .docx, tells the add-in where to look, gets a processor
 * through Processor and calls Process. It then reads the XML, package or document copy left in the
 * library folder. The base class gives each fact fresh temporary folders and a container, which
 * the constructor extends before any processor is resolved.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using PriteZo.WELVANIX.Common.Library.Controls;
using PriteZo.WELVANIX.Data.Folder.Entities;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.ILM.Data.Facades;
using PriteZo.WELVANIX.ILM.Implementation.Processes;
using PriteZo.WELVANIX.ILM.Implementation.Processes.Libraries;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;
using Unity;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P003
{
    /// <summary>The authoring shells' processors (A1, A2), as FactoryProcessor hands them out, on files the tests make.</summary>
    public class AuthoringProcessorTests : IlmFolders
    {
        public AuthoringProcessorTests()
        {
            // Processors write into the library folder, so it must exist before any fact runs; the
            // base class only creates the root.
            Directory.CreateDirectory(Library);
            FolderDal.UpdateEnvironment(Container);
            // Maps IUserControl to MockUserControl and the CPT data interfaces to their
            // folder-based classes for the processors resolved later.
            Container.RegisterType<IUserControl, MockUserControl>()
                     .RegisterType<ICptDataFacade, CptDataFacade>().RegisterType<ICptDataAccessLayer, FolderDal>();
        }

        /// <summary>
        /// Gives a one-run paragraph, styled only when PsStyle is not null.
        /// </summary>
        private static Paragraph Para(string PsText, string PsStyle = null) =>
            new Paragraph(PsStyle == null ? null : new ParagraphProperties(new ParagraphStyleId { Val = PsStyle }), new Run(new Text(PsText)));

        /// <summary>
        /// Builds a block content control whose alias is the title and whose tag is PsTag; the
        /// content may hold further controls, which is how the nested cases are made.
        /// </summary>
        private static SdtBlock Control(string PsTag, string PsTitle, params OpenXmlElement[] PobjContent) =>
            new SdtBlock(new SdtProperties(new SdtAlias { Val = PsTitle }, new Tag { Val = PsTag }), new SdtContentBlock(PobjContent));

        private static void Save(string PsPath, params OpenXmlElement[] PobjBody)
        {
            // The using block disposes the package, which writes it to disk before a processor
            // opens the file.
            using (var LobjDoc = WordprocessingDocument.Create(PsPath, WordprocessingDocumentType.Document))
                LobjDoc.AddMainDocumentPart().Document = new Document(new Body(PobjBody));
        }

        /// <summary>
        /// Sets the library type and tag on the caller's args before resolving, so the same object
        /// can carry what the processor writes back, as the first fact reads from Data.
        /// </summary>
        private ILibraryConcrete Processor(LibraryType PeType, string PsTag, LibraryEventArgs PobjArgs)
        {
            PobjArgs.LibraryType = PeType;
            PobjArgs.Tag = PsTag;
            return Container.Resolve<IFactoryLibrary>().GetConcrete(PobjArgs);
        }

        [Fact]
        public void Library_to_xml_writes_each_control_and_variable_and_packs_them()
        {
            // An Objectives control holds a nested Objectives:Primary control, and a Study control
            // has a title starting with CPT:, which the output lists as a variable rather than as
            // a control.
            Save(Library + "Lib.docx",
                Control("Objectives", "Objectives", Para("Safety first."), Control("Objectives:Primary", "Primary", Para("Adverse events."))),
                Control("Study", "CPT:Study", Para("Name")));
            // Only the file name is given; the output is checked under Library.
            Container.Resolve<IFileInformation>("ContentTeamCpt").FullFilePath = "Lib.docx";
            var LobjArgs = new LibraryEventArgs();

            Assert.IsType<ProcessorLibraryToXml>(Processor(LibraryType.ContentTeamLibrary, "LibraryToXml:ContentTeamCpt", LobjArgs)).Process();

            var LobjXml = XElement.Load(Library + "Lib.xml");
            // Each control is read as tag:parent, so "Objectives:Root" is the top control and
            // "Objectives:Primary:Objectives" is the nested one with Objectives as its parent;
            // Study is not among the controls.
            Assert.Equal(new[] { "Objectives:Root", "Objectives:Primary:Objectives" }, LobjXml.Elements("control").Select(c => $"{c.Attribute("tag").Value}:{c.Attribute("parent").Value}"));
            Assert.Equal("Adverse events.", LobjXml.Elements("control").Last().Element("content").Value.Trim());
            Assert.Equal("Study", LobjXml.Element("variables").Element("variable").Attribute("tag").Value);
            // Data comes back holding only the top-level control tags; neither the nested control
            // nor the variable is listed.
            Assert.Equal(new[] { "Objectives" }, (List<string>)LobjArgs.Data);
            // The package name is the document's name with a pkg- prefix and a .zip extension.
            Assert.True(File.Exists(Library + "pkg-Lib.zip"));
        }

        [Fact]
        public void Library_to_xml_keeps_an_ampersand_in_a_control_title()
        {
            // The title carries a raw ampersand, which must come back unescaped in the title
            // attribute.
            Save(Library + "Lib.docx", Control("Objectives", "Safety & Efficacy", Para("Safety first.")));
            Container.Resolve<IFileInformation>("ContentTeamCpt").FullFilePath = "Lib.docx";

            Processor(LibraryType.ContentTeamLibrary, "LibraryToXml:ContentTeamCpt", new LibraryEventArgs()).Process();

            Assert.Equal("Safety & Efficacy", XElement.Load(Library + "Lib.xml").Element("control").Attribute("title").Value);
        }

        [Fact]
        public void Cpt_to_xml_exports_paragraphs_under_their_section_tag_and_saves_the_copy()
        {
            // Preface sits before any control, the heading is inside the Objectives control, and
            // Body text follows the control.
            Save(Library + "Master.docx", Para("Preface."), Control("Objectives", "Objectives", Para("Objectives", "Heading 1")), Para("Body text."));
            // Master.xml maps the Objectives title to its tag, and the LastFileProcessed setting
            // below points at this file.
            new XElement("library", new XElement("control", new XAttribute("title", "Objectives"), new XAttribute("tag", "Objectives"))).Save(Library + "Master.xml");
            // Each entry is split at '=' into a name and a value; a value holding a further '='
            // would be cut at it.
            foreach (var LsSetting in new[] { "MasterCpt=Master.docx", $"ContentTeamCpt={Library}ContentTeam.docx", $"TechEnabledCpt={Library}TechEnabled.docx", $"LastFileProcessed={Library}Master.xml" })
                Settings.SetSetting(LsSetting.Split('=')[0], LsSetting.Split('=')[1]);

            // ParentLogger is given a lambda that ignores its arguments, so progress messages go
            // nowhere.
            Assert.IsType<ProcessorCreateTechEnabledCpt>(Processor(LibraryType.Cpt, "CptToXml", new LibraryEventArgs { IsXml = true, IsAllData = true, ParentLogger = (f, p) => { } })).Process();

            // The paragraph before any control is tagged Disclaimer, and both the heading inside
            // Objectives and the paragraph after it are tagged Objectives. The XML is written
            // beside the ContentTeamCpt path with an .xml extension.
            Assert.Equal(new[] { "Disclaimer:Preface.", "Objectives:Objectives", "Objectives:Body text." },
                XElement.Load(Library + "ContentTeam.xml").Elements("wordPara").Select(p => p.Attribute("tag").Value + ":" + p.Element("text").Value));
            // The TechEnabledCpt path must hold a saved copy that still contains the body text.
            using (var LobjCopy = WordprocessingDocument.Open(Library + "TechEnabled.docx", false))
                Assert.Contains("Body text.", LobjCopy.MainDocumentPart.Document.InnerText);
        }
    }
}
