/*
 * Runs SharePointFacade against a local folder that stands in for the SharePoint site, on top of
 * the container CptDataFacadeTests.NewContainer gives. Each fact calls one facade method with
 * SharePointEventArgs naming a CptFile kind, then reads the answer that DataArrivedEvent
 * delivered. The asserts therefore rely on the event firing before the call returns. The facts
 * cover reading the instructions file for the document type and building library XML companions
 * for the .docx files in the folder.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using PriteZo.WELVANIX.Data.Bll;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Office.SharePoint.Library.ClaimsAuth;
using PriteZo.WELVANIX.Office.SharePoint.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library;
using PriteZo.WELVANIX.Tests.P004;
using PriteZo.WELVANIX.Tests.P017;
using Unity;
using Unity.Lifetime;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P006
{
    public class SharePointFacadeTests
    {
        /// <summary>
        /// Uses a random name per instance; xUnit creates one instance per fact, so facts do not
        /// share files.
        /// </summary>
        private readonly string MsFolder = Path.Combine(Path.GetTempPath(), "P006" + Path.GetRandomFileName()) + "/";
        private readonly IAppSettings MobjSettings;
        private readonly SharePointFacade MobjFacade;
        /// <summary>
        /// Holds the last args from DataArrivedEvent, set by the handler the constructor attaches.
        /// </summary>
        private SharePointEventArgs MobjAnswer;

        /// <summary>The add-in's services with SharePoint settings naming one folder for the synchronized files.</summary>
        internal static IUnityContainer NewContainer(string PsFolder)
        {
            Directory.CreateDirectory(PsFolder);
            var LobjContainer = CptDataFacadeTests.NewContainer()
                .RegisterType<ISpAuthControl, POC_SP_Authentication.ClaimsAuth.SpAuthControl>(new ContainerControlledLifetimeManager());
            // The site URL, instructional-text location and library data path all name the one
            // folder, so the files these facts check are all there.
            LobjContainer.Resolve<IAppSettings>().SetSetting("SPInstructionalText", PsFolder).SetSetting("TargetSiteUrl", PsFolder).SetSetting("LibraryFolder", "Instructional Text")
                .SetSetting("LibraryTitle", "Instructional Text").SetSetting("SPLibraryDataFolderPath", PsFolder);
            return LobjContainer;
        }

        public SharePointFacadeTests()
        {
            var LobjContainer = NewContainer(MsFolder);
            MobjSettings = LobjContainer.Resolve<IAppSettings>();
            MobjFacade = LobjContainer.Resolve<SharePointFacade>();
            MobjFacade.DataArrivedEvent += (s, e) => MobjAnswer = e;
        }

        [Fact]
        public void GetSharePointFile_answers_with_the_synchronized_instructions_of_the_document_type()
        {
            // The file name is the document type plus .Instructions.xml, and DocPropertyValue sets
            // that type to SAP.
            File.WriteAllText(MsFolder + "SAP.Instructions.xml", "<instructions><i tag='A'/></instructions>");
            MobjSettings.DocPropertyValue = "SAP";

            MobjFacade.GetSharePointFile(this, new SharePointEventArgs(CptFile.XmlData));

            Assert.Equal(CptFile.XmlData, MobjAnswer.LibraryFileType);
            // The original filename is the CptFile name with .xml, not the name of the file that
            // was read.
            Assert.Equal("XmlData.xml", MobjAnswer.OriginalFilename);
            Assert.Equal("<instructions><i tag='A'/></instructions>", MobjAnswer.TextContent);
        }

        [Fact]
        public void GenerateLibraryDataXML_writes_each_library_companion_and_answers_with_all_of_them()
        {
            LibraryDataXmlTests.MakeLibrary(MsFolder, "Lib1.docx");
            // Lib0.xml has no matching .docx, yet it appears in the answer alongside the companion
            // generated for Lib1.docx.
            File.WriteAllText(MsFolder + "Lib0.xml", "<?xml version='1.0'?><library filename='Lib0.docx'/>");

            MobjFacade.GenerateLibraryDataXML(this, new SharePointEventArgs(CptFile.GenerateLibraryData));

            Assert.Equal("Lib1.docx", XElement.Load(MsFolder + "Lib1.xml").Attribute("filename").Value);
            var LobjLibraries = XElement.Parse(MobjAnswer.TextContent);
            Assert.Equal("libraries", LobjLibraries.Name.LocalName);
            // The names are sorted before comparing, because the order of library elements is not
            // asserted.
            Assert.Equal(new[] { "Lib0.docx", "Lib1.docx" }, LobjLibraries.Elements("library").Select(l => l.Attribute("filename").Value).OrderBy(n => n));
            Assert.Equal("Intro", LobjLibraries.Elements("library").Single(l => l.Attribute("filename").Value == "Lib1.docx").Element("control").Attribute("tag").Value);
        }

        [Fact]
        public void GenerateLibraryDataXML_regenerates_the_companion_of_an_updated_library_read_before()
        {
            string LsPath = LibraryDataXmlTests.MakeLibrary(MsFolder, "Lib1.docx");
            MobjFacade.Container.RegisterInstance(new ActiveWordInstance());
            MobjFacade.GenerateLibraryDataXML(this, new SharePointEventArgs(CptFile.GenerateLibraryData));
            // The second run is told that Lib1.docx has been updated, through a list registered
            // under the name UpdatedFiles.
            MobjFacade.Container.RegisterInstance("UpdatedFiles", new List<string> { LsPath });

            MobjFacade.GenerateLibraryDataXML(this, new SharePointEventArgs(CptFile.GenerateLibraryData));

            // Lib1.xml must still describe Lib1.docx after the second run.
            Assert.Equal("Lib1.docx", XElement.Load(MsFolder + "Lib1.xml").Attribute("filename").Value);
        }
    }
}
