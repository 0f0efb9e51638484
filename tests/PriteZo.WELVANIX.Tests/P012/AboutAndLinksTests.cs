using System.Xml.Linq;
using Microsoft.Office.Core;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P012
{
    /// <summary>Useful links (the config section) and About, through the ribbon callbacks.</summary>
    [Collection("ICM")]
    public class AboutAndLinksTests
    {
        [Fact]
        public void UsefulLinksMenu_WithoutTheSectionInThisRunsConfig_HoldsTheDisabledNoLinksEntry_AboutOpensItsForm()
        {
            var menu = XElement.Parse(IcmHost.Ribbon.OnGetUsefulLinks(new RibbonControl("UsefulLinks")));
            var entry = Assert.Single(menu.Elements());
            Assert.Equal(new[] { "NoLinks", "false" }, new[] { (string)entry.Attribute("tag"), (string)entry.Attribute("enabled") });

            IcmHost.NewDocument("Text");
            Assert.Equal(new[] { "frmAbout: " }, IcmHost.Answering(() => IcmHost.Ribbon.AboutButton_clicked(new RibbonControl("About"))));
        }
    }
}
