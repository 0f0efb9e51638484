using System.IO;
using System.Linq;
using System.Xml.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using PriteZo.WELVANIX.Common.Library.Controls;
using PriteZo.WELVANIX.Data.Folder.Entities;
using PriteZo.WELVANIX.ILM.Implementation.Processes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;
using Unity;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P003
{
    /// <summary>XML → Word (A2): each tag of the instructional text XML becomes a heading and a content control holding its text.</summary>
    public class ProcessorItXmlToWordTests : IlmFolders
    {
        private static XElement Para(string PsTag, string PsTitle, string PsText) =>
            new XElement("wordPara", new XAttribute("style", "Normal"), new XAttribute("tag", PsTag), new XAttribute("title", PsTitle),
                new XAttribute("isInstructionalText", "yes"), new XAttribute("isChildHeader", "no"), new XAttribute("parentStyle", "Heading 2"),
                new XElement("text", PsText), new XElement("wordOpenXml"));

        [Fact]
        public void Each_tag_becomes_a_content_control_with_its_paragraphs()
        {
            Directory.CreateDirectory(Library);
            Settings.SetSetting("TempFolder", Library);
            Settings.SetSetting("ContentTeamCpt", "ContentTeam.docx");
            new XElement("wordData", Para("Objectives", "Objectives", "A"), Para("Objectives", "Objectives", "B"), Para("Endpoints", "Endpoints", "C"))
                .Save(Library + "contentteam.xml");
            FolderDal.UpdateEnvironment(Container);
            Container.RegisterType<IUserControl, MockUserControl>();
            var LobjArgs = new LibraryEventArgs { Tag = "XmlToWord", LibraryType = LibraryType.WELVANIXConfiguration };

            var LobjProcessor = Container.Resolve<IFactoryLibrary>().GetConcrete(LobjArgs);
            // The last step opens the result with the desktop's program for .docx; none is here (Win32Exception).
            var LobjError = Record.Exception(() => LobjProcessor.Process());

            Assert.True(LobjError == null || LobjError is System.ComponentModel.Win32Exception, LobjError?.ToString());
            Assert.IsType<ProcessorItXmlToWord>(LobjProcessor);
            using (var LobjDoc = WordprocessingDocument.Open(Library + "contentteam (IT).docx", false))
            {
                var LobjControls = LobjDoc.MainDocumentPart.Document.Descendants<SdtElement>().ToList();
                Assert.Equal(new[] { "Objectives", "Endpoints" }, LobjControls.Select(c => c.SdtProperties.GetFirstChild<Tag>().Val.Value));
                Assert.Equal(new[] { "A", "B" }, LobjControls[0].Descendants<Text>().Select(t => t.Text.Trim()).Where(t => t != ""));
            }
        }
    }
}
