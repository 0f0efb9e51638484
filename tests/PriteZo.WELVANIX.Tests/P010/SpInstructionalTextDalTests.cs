/*
 * Checks that the SharePoint instructional-text DAL reads a tag's text from the synchronized
 * "<doc>.Instructions.xml" and holds on to its first read until the IsInstructionTextPresent flag
 * is registered. The container comes from the SharePoint facade tests with SharePoint switched on,
 * and the document property "SAP" names the file.
 */
using System.IO;
using PriteZo.WELVANIX.Data.SharePoint.Dal;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.SharePointConnector.Library;
using PriteZo.WELVANIX.Tests.P006;
using Unity;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P010
{
    public class SpInstructionalTextDalTests
    {
        /// <summary>
        /// Writes an instructions file with one instructional paragraph tagged Intro, so any other
        /// tag has no entry.
        /// </summary>
        private static void Instructions(string PsFile, string PsText) => File.WriteAllText(PsFile,
            "<instructions><p style='Heading 1' tag='Intro' title='Introduction' isChildHeader='no' isInstructionalText='yes'><text>" + PsText + "</text><wordOpenXml/></p></instructions>");

        [Fact]
        public void Instructional_text_comes_from_the_synchronized_file_and_is_reloaded_when_flagged()
        {
            string LsFolder = Path.Combine(Path.GetTempPath(), "P010" + Path.GetRandomFileName()) + "/";
            var LobjContainer = SharePointFacadeTests.NewContainer(LsFolder).RegisterInstance(new Configurations { IsSharePoint = true });
            LobjContainer.Resolve<IAppSettings>().DocPropertyValue = "SAP";
            Instructions(LsFolder + "SAP.Instructions.xml", "First words");
            var LobjDal = LobjContainer.Resolve<SpInstructionalTextDal>();

            Assert.Contains("First words", LobjDal.GetInstructionalText("Intro"));
            Instructions(LsFolder + "SAP.Instructions.xml", "Second words");
            // Rewriting the file alone does not change the answer: the text read first is still
            // returned.
            Assert.Contains("First words", LobjDal.GetInstructionalText("Intro"));
            // A synchronization that downloaded instructions sets the flag.
            LobjContainer.RegisterInstance("IsInstructionTextPresent", true);
            Assert.Contains("Second words", LobjDal.GetInstructionalText("Intro"));
            // An unknown tag yields the fixed "No Instructions Found" text.
            Assert.Equal("No Instructions Found", LobjDal.GetInstructionalText("Other"));
        }
    }
}
