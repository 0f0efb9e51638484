using System.IO;
using System.Linq;
using System.Xml.Linq;
using PriteZo.WELVANIX.Common.Library.Controls;
using PriteZo.WELVANIX.Data.Folder.Entities;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.ILM.Implementation.Processes.Libraries;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;
using Unity;
using Xunit;
using static PriteZo.WELVANIX.Tests.P003.TestDocx;

namespace PriteZo.WELVANIX.Tests.P003
{
    /// <summary>Library → XML (A1): a library document's content controls become the library XML the pane reads, packed with it in pkg-*.zip.</summary>
    public class ProcessorLibraryToXmlTests : IlmFolders
    {
        [Fact]
        public void Each_control_and_variable_is_written_with_its_parent_and_content()
        {
            Directory.CreateDirectory(Library);
            Save(Library + "Lib.docx",
                Control("Objectives", "Objectives", Para("Safety first."), Control("Objectives:Primary", "Primary", Para("Adverse events."))),
                Control("Study", "CPT:Study", Para("Name")));
            FolderDal.UpdateEnvironment(Container);
            Container.RegisterType<IUserControl, MockUserControl>();
            Container.Resolve<IFileInformation>("ContentTeamCpt").FullFilePath = "Lib.docx";
            var LobjArgs = new LibraryEventArgs { Tag = "LibraryToXml:ContentTeamCpt", LibraryType = LibraryType.ContentTeamLibrary };

            var LobjProcessor = Container.Resolve<IFactoryLibrary>().GetConcrete(LobjArgs);
            LobjProcessor.Process();

            Assert.IsType<ProcessorLibraryToXml>(LobjProcessor);
            var LobjXml = XElement.Load(Library + "Lib.xml");
            Assert.Equal("Lib.docx", LobjXml.Attribute("filename").Value);
            Assert.Equal(new[] { "Objectives:Root", "Objectives:Primary:Objectives" }, LobjXml.Elements("control").Select(c => $"{c.Attribute("tag").Value}:{c.Attribute("parent").Value}"));
            Assert.Equal("Adverse events.", LobjXml.Elements("control").Last().Element("content").Value.Trim());
            Assert.Equal("Study", LobjXml.Element("variables").Element("variable").Attribute("tag").Value);
            Assert.Equal(new[] { "Objectives" }, (System.Collections.Generic.List<string>)LobjArgs.Data);
            Assert.True(File.Exists(Library + "pkg-Lib.zip"));
        }
    }
}
