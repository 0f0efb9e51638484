using System.IO;
using System.Linq;
using System.Xml.Linq;
using DocumentFormat.OpenXml.Packaging;
using PriteZo.WELVANIX.Common.Library.Controls;
using PriteZo.WELVANIX.Data.Folder.Entities;
using PriteZo.WELVANIX.ILM.Implementation.Processes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;
using Unity;
using Xunit;
using static PriteZo.WELVANIX.Tests.P003.TestDocx;

namespace PriteZo.WELVANIX.Tests.P003
{
    /// <summary>CPT → tech-enabled XML (A2): the master CPT's paragraphs are exported under their section's tag, and the tech-enabled copy is saved.</summary>
    public class ProcessorCreateTechEnabledCptTests : IlmFolders
    {
        [Fact]
        public void Paragraphs_are_exported_under_their_section_tag_and_the_copy_is_saved()
        {
            Directory.CreateDirectory(Library);
            Save(Library + "Master.docx",
                Para("Preface."),
                Control("Objectives", "Objectives", Para("Objectives", "Heading 1")),
                Para("Body text."));
            new XElement("library", new XElement("control", new XAttribute("title", "Objectives"), new XAttribute("tag", "Objectives"))).Save(Library + "Master.xml");
            Settings.SetSetting("MasterCpt", "Master.docx");
            Settings.SetSetting("ContentTeamCpt", Library + "ContentTeam.docx");
            Settings.SetSetting("TechEnabledCpt", Library + "TechEnabled.docx");
            Settings.SetSetting("LastFileProcessed", Library + "Master.xml");
            FolderDal.UpdateEnvironment(Container);
            Container.RegisterType<IUserControl, MockUserControl>();
            var LobjArgs = new LibraryEventArgs { Tag = "CptToXml", LibraryType = LibraryType.Cpt, IsXml = true, IsAllData = true, ParentLogger = (f, p) => { } };

            var LobjProcessor = Container.Resolve<IFactoryLibrary>().GetConcrete(LobjArgs);
            LobjProcessor.Process();

            Assert.IsType<ProcessorCreateTechEnabledCpt>(LobjProcessor);
            Assert.Equal(new[] { "Disclaimer:Preface.", "Objectives:Objectives", "Objectives:Body text." },
                XElement.Load(Library + "ContentTeam.xml").Elements("wordPara").Select(p => p.Attribute("tag").Value + ":" + p.Element("text").Value));
            using (var LobjCopy = WordprocessingDocument.Open(Library + "TechEnabled.docx", false))
            {
                Assert.Contains("Body text.", LobjCopy.MainDocumentPart.Document.InnerText);
            }
        }
    }
}
