/*
 * Checks the readability statistics and update fields buttons on new documents, comparing what
 * each shows as collected by IcmHost.Answering.
 */
using Microsoft.Office.Core;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P012
{
    /// <summary>Update fields and readability statistics, through the ribbon buttons.</summary>
    [Collection("ICM")]
    public class DocumentToolTests
    {
        [Fact]
        public void ReadabilityStatistics_ShowsTheFormForTheSelection_AndRefusesAnEmptyOne()
        {
            IcmHost.NewDocument("The cat sat. The dog ran.\rMore text here.");
            // The count is taken so the test can check that showing the statistics leaves no extra
            // document open.
            var documents = IcmHost.Application.Documents.Count;
            // Characters 0 to 25 cover "The cat sat. The dog ran." exactly: 12 + 1 + 12.
            IcmHost.Application.Selection.SetRange(0, 25);
            var shown = IcmHost.Answering(() => IcmHost.Ribbon.ReadabilityStatistic_Clicked(new RibbonControl("ReadabilityStatistic")));
            Assert.Equal(new[] { "frmReadabilityStatistic: " }, shown);
            Assert.Equal(documents, IcmHost.Application.Documents.Count);

            // A collapsed range selects nothing, so the button must refuse with its message
            // instead of showing the form.
            IcmHost.Application.Selection.SetRange(3, 3);
            shown = IcmHost.Answering(() => IcmHost.Ribbon.ReadabilityStatistic_Clicked(new RibbonControl("ReadabilityStatistic")));
            Assert.StartsWith("You must select content", Assert.Single(shown));
        }

        [Fact]
        public void DocumentUpdate_UpdatesTheFieldsAndSaysSo()
        {
            IcmHost.NewDocument("Text");
            var shown = IcmHost.Answering(() => IcmHost.Ribbon.DocumentUpdate_Clicked(new RibbonControl("DocumentUpdate")));
            // The message shown must be the resource text, shown once.
            Assert.Equal(new[] { ICM.Properties.Resources.RibbonButton_DocumentUpdate_MessageAfterUpdate }, shown);
        }
    }
}
