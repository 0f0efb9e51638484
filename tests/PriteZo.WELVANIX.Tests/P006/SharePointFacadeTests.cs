using System.IO;
using Microsoft.Practices.Prism.PubSubEvents;
using PriteZo.WELVANIX.Data.Bll;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Loggers;
using PriteZo.WELVANIX.Office.SharePoint.Library.ClaimsAuth;
using PriteZo.WELVANIX.Office.SharePoint.Library.Events;
using Unity;
using Unity.Lifetime;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P006
{
    public class SharePointFacadeTests
    {
        [Fact]
        public void GetSharePointFile_answers_with_the_synchronized_instructions_of_the_document_type()
        {
            string LsFolder = Path.Combine(Path.GetTempPath(), "P006" + Path.GetRandomFileName()) + "/";
            Directory.CreateDirectory(LsFolder);
            File.WriteAllText(LsFolder + "SAP.Instructions.xml", "<instructions><i tag='A'/></instructions>");
            var LobjContainer = new UnityContainer()
                .RegisterType<IEventAggregator, EventAggregator>(new ContainerControlledLifetimeManager())
                .RegisterType<ILogger, DebugLogger>(new ContainerControlledLifetimeManager())
                .RegisterType<IAppSettings, DefaultAppSettings>(new ContainerControlledLifetimeManager())
                .RegisterType<ISpAuthControl, POC_SP_Authentication.ClaimsAuth.SpAuthControl>(new ContainerControlledLifetimeManager());
            var LobjSettings = LobjContainer.Resolve<IAppSettings>();
            LobjSettings.SetSetting("SPInstructionalText", LsFolder).SetSetting("TargetSiteUrl", LsFolder).SetSetting("LibraryFolder", "Instructional Text").SetSetting("LibraryTitle", "Instructional Text");
            LobjSettings.DocPropertyValue = "SAP";
            var LobjFacade = LobjContainer.Resolve<SharePointFacade>();
            SharePointEventArgs LobjAnswer = null;
            LobjFacade.DataArrivedEvent += (s, e) => LobjAnswer = e;

            LobjFacade.GetSharePointFile(this, new SharePointEventArgs(CptFile.XmlData));

            Assert.Equal(CptFile.XmlData, LobjAnswer.LibraryFileType);
            Assert.Equal("XmlData.xml", LobjAnswer.OriginalFilename);
            Assert.Equal("<instructions><i tag='A'/></instructions>", LobjAnswer.TextContent);
        }
    }
}
