/*
 * Checks, through the ribbon callbacks, that the useful links menu lists the configured links in
 * order and that About shows its form.
 */
using System.Linq;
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
        public void UsefulLinksMenu_ListsTheConfigSectionsLinksInOrder_AboutOpensItsForm()
        {
            // The callback returns menu XML; each child's label and tag are joined with a colon so
            // that name and address are compared together, in order.
            var menu = XElement.Parse(IcmHost.Ribbon.OnGetUsefulLinks(new RibbonControl("UsefulLinks")));
            Assert.Equal(new[] { "Word help:https://support.microsoft.com/word", "ClinicalTrials.gov:https://clinicaltrials.gov" },
                menu.Elements().Select(e => (string)e.Attribute("label") + ":" + (string)e.Attribute("tag")));

            IcmHost.NewDocument("Text");
            Assert.Equal(new[] { "frmAbout: " }, IcmHost.Answering(() => IcmHost.Ribbon.AboutButton_clicked(new RibbonControl("About"))));
        }
    }
}
