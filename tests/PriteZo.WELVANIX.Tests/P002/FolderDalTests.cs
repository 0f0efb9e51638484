/*
 * Tests the folder data source: each DAL is resolved from the Unity container after the test
 * writes files under the Library or Instructions folders. One test checks the XML list of library
 * documents, one the tags and headers taken from the tech-enabled CPT XML (and the built-in
 * fallback), and one the loading of instructional text.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using PriteZo.WELVANIX.Common.Library.Entities;
using PriteZo.WELVANIX.Data.Folder.Dal;
using PriteZo.WELVANIX.Data.Folder.Entities;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Types;
using PriteZo.WELVANIX.ILM.Implementation.ViewModels;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Tests.P003;
using Unity;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P002
{
    /// <summary>The built-in (folder) data source: the library list, and the tags and headers of the tech-enabled CPT XML.</summary>
    public class FolderDalTests : IlmFolders
    {
        [Fact]
        public void Libraries_are_the_manifest_ones_and_the_folder_documents_sorted()
        {
            Directory.CreateDirectory(Library);
            // Only B.docx survives from the folder: the "~$" owner file, the .xml file and "My
            // template.docx" are all left out of the expected list.
            foreach (var LsName in new[] { "B.docx", "~$B.docx", "B.xml", "My template.docx" })
                File.WriteAllText(Library + LsName, "");
            // The manifest's library is listed even though no such file is on disk, sorted in
            // among the folder's documents.
            Container.RegisterInstance(new LibrariesManifest(new List<Library> { new Library("CPTLIB-V001-PT-N01.docx", true) }));

            var LobjXml = Container.Resolve<LibraryListFolderDal>().GetAvailableLibraryWordDocFilenames(this, new ContentControlEventArgs()).XmlData;

            // The list is under data/row; folderLocation repeats the Library path exactly.
            Assert.Equal(new[] { "B.docx", "CPTLIB-V001-PT-N01.docx" }, LobjXml.Element("data").Elements("row").Select(r => r.Value));
            Assert.Equal(Library, LobjXml.Element("folderLocation").Value);
        }

        [Fact]
        public void Tags_are_distinct_and_sorted_and_headers_follow_their_bullets_else_the_embedded_backbone()
        {
            Directory.CreateDirectory(Library);
            Settings.SetSetting("TechEnabledCptXml", "Tech.xml");
            // Four paragraphs: both attributes, both again, a tag with no bullet, and a bullet
            // with no tag.
            new XElement("wordData", Para("Synopsis", "12.1"), Para("Objectives", "3."), Para("Objectives", null), Para(null, "4.")).Save(Library + "Tech.xml");
            var LobjDal = Container.Resolve<FolderDal>();
            var LobjEvents = new List<FacadeEventType>();
            LobjDal.DalEvent += (s, e) => LobjEvents.Add(e.EventType);

            // The tag-less paragraph is skipped and Objectives appears once.
            Assert.Equal(new[] { "Objectives", "Synopsis" }, (List<string>)LobjDal.GetTechEnabledCptTags(this, null).Data);
            // Only paragraphs with both attributes become headers, and "3." comes before "12.1".
            // So bullets are compared neither as plain strings nor in file order.
            Assert.Equal(new[] { "3.:Objectives", "12.1:Synopsis" }, Headers(LobjDal));
            // Each call raises one DAL event, in call order.
            Assert.Equal(new[] { FacadeEventType.GetTechEnabledCptTags, FacadeEventType.GetTemplateHeaders }, LobjEvents.ToArray());

            File.Delete(Library + "Tech.xml");
            // With the XML gone, headers come from the embedded backbone instead.
            Assert.Equal(new[] { "1.:Objectives", "2.:Endpoints" }, Headers(LobjDal));
        }

        [Fact]
        public void Instructional_text_loads_when_the_old_and_the_new_CPT_instruction_files_both_exist()
        {
            string LsFolder = Instructions + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(LsFolder);
            Settings.SetSetting("InstructionLocation", LsFolder);
            Settings.DocPropertyValue = "CPT";
            // Both files carry the "CPT" prefix set as the document property; the old one is empty
            // and must not block the new one.
            File.WriteAllText(LsFolder + "CPT.Instructional.xml", "<instructions/>");
            File.WriteAllText(LsFolder + "CPT.Instructions.xml",
                "<instructions><p style='Heading 1' tag='Intro' title='Introduction' isChildHeader='no' isInstructionalText='yes'><text>Our words</text><wordOpenXml/></p></instructions>");

            // The text comes from the new file's paragraph tagged Intro.
            Assert.Contains("Our words", Container.Resolve<EmbeddedInstructionalTextDal>().GetInstructionalText("Intro"));
        }

        private static XElement Para(string PsTag, string PsBullet) =>
            new XElement("wordPara", PsTag == null ? null : new XAttribute("tag", PsTag), PsBullet == null ? null : new XAttribute("bullet", PsBullet));

        private IEnumerable<string> Headers(FolderDal PobjDal) => ((List<WordHeaderInfo>)PobjDal.GetTemplateHeaders(this, null).Data).Select(h => h.Bullet + ":" + h.Tag);
    }
}
