/*
 * Tests that CompanyDataFacadeFolder saves company text for a key to an XML file and reads it
 * back. The SharePoint flag decides which configured folder is used. Container builds on the
 * shared CptDataFacadeTests container: it adds TagValueXmlProvider as ICrudl and a Configurations
 * instance, initializes DataEventBll, and points both instruction-folder settings under a temp
 * folder. The tests watch the facade's DataEvent to check what each save raises.
 */
using System;
using System.IO;
using System.Xml.Linq;
using PriteZo.WELVANIX.Common.Data.BLL;
using PriteZo.WELVANIX.Common.Data.Providers;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Types;
using PriteZo.WELVANIX.ILM.Data.Facades;
using PriteZo.WELVANIX.SharePointConnector.Library;
using Unity;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P017
{
    /// <summary>
    /// Company text of a control, saved and read back the way the instructional text presenter does
    /// it (data events handled by DataEventBll, values kept by TagValueXmlProvider).
    /// </summary>
    public class CompanyDataFacadeFolderTests
    {
        private static IUnityContainer Container(string PsFolder, bool PbIsSharePoint)
        {
            // Configurations is registered as an instance, so every class resolved here sees the
            // same IsSharePoint value.
            var LobjContainer = CptDataFacadeTests.NewContainer().RegisterType<ICrudl, TagValueXmlProvider>()
                .RegisterInstance(new Configurations { IsSharePoint = PbIsSharePoint });
            // As the presenters do with their injected IDataEventBll.
            LobjContainer.Resolve<DataEventBll>().Initialize(null, EventArgs.Empty);
            var LobjSettings = LobjContainer.Resolve<IAppSettings>();
            // Each setting is the test folder plus a subfolder, so the source that is used shows
            // up in the file's path.
            LobjSettings.SetSetting("EmbeddedUserInstructions", PsFolder + "embedded/");
            LobjSettings.SetSetting("SPUserInstructions", PsFolder + "sp/");
            // The tests expect the saved file's name to start with this value:
            // "CPT.UserInstructions.xml".
            LobjSettings.DocPropertyValue = "CPT";
            return LobjContainer;
        }

        [Theory]
        [InlineData(false, "embedded/")]
        [InlineData(true, "sp/")]
        public void Saved_company_text_is_read_back_from_the_source_folder(bool PbIsSharePoint, string PsSubFolder)
        {
            // A random name gives each run its own folder. The trailing "/" is needed because the
            // settings append subfolders by concatenation.
            string LsFolder = Path.Combine(Path.GetTempPath(), "P017" + Path.GetRandomFileName()) + "/";
            var LobjFacade = Container(LsFolder, PbIsSharePoint).Resolve<CompanyDataFacadeFolder>();
            DataEventType? LobjRaised = null;
            LobjFacade.DataEvent += (s, e) => LobjRaised = e.EventType;

            // The arguments carry the text and then its key: "Our own words" is saved under
            // "Intro".
            LobjFacade.SaveCompanyText(this, new DataEventArgs(this, "Our own words", "Intro"));

            Assert.Equal(DataEventType.DataSaved, LobjRaised);
            // The file holds an element named after the key, with the text as its value, in the
            // subfolder for the chosen source.
            Assert.Equal("Our own words", XElement.Load(LsFolder + PsSubFolder + "CPT.UserInstructions.xml").Element("Intro").Value);
            Assert.Equal("Our own words", LobjFacade.ReadCompanyText(this, new DataEventArgs(this, "Intro")));
            // A key that was never saved reads back as null.
            Assert.Null(LobjFacade.ReadCompanyText(this, new DataEventArgs(this, "Other")));
        }

        [Fact]
        public void A_second_save_raises_its_events_once()
        {
            string LsFolder = Path.Combine(Path.GetTempPath(), "P017" + Path.GetRandomFileName()) + "/";
            var LobjFacade = Container(LsFolder, false).Resolve<CompanyDataFacadeFolder>();
            int LiRaised = 0;
            LobjFacade.DataEvent += (s, e) => LiRaised++;
            LobjFacade.SaveCompanyText(this, new DataEventArgs(this, "First words", "Intro"));
            int LiFirst = LiRaised;

            LobjFacade.SaveCompanyText(this, new DataEventArgs(this, "Second words", "Intro"));

            Assert.True(LiFirst > 0);
            // If the first save raises N events, the second must raise N more, for 2N in all.
            Assert.Equal(LiFirst * 2, LiRaised);
        }
    }
}
