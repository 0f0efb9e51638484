using Microsoft.Office.Core;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P012
{
    /// <summary>Convert Document, Export Data, Import Data and Manage Variable Sets: each button opens its form
    /// on a document with variables (answered by closing it), with no error report.</summary>
    [Collection("ICM")]
    public class ProfileFormsTests
    {
        [Theory]
        [InlineData("DocumentConversion_Clicked", "frmDocumentConversion: ")]
        [InlineData("ExportData_Clicked", "frmExportProfiles: ")]
        [InlineData("ImportData_Clicked", "frmImportProfiles: ")]
        [InlineData("ManageVariableSet_Clicked", "frmManageVariablesSet: ")]
        public void TheButtonOpensItsForm(string PsCallback, string PsShown)
        {
            VariableTests.StudyDocument("Title: ", VariableTests.TextVariable("CPT:Title"), VariableTests.TextVariable("CPT:Drug"));
            var method = IcmHost.Ribbon.GetType().GetMethod(PsCallback);
            var shown = IcmHost.Answering(() => method.Invoke(IcmHost.Ribbon, new object[] { new RibbonControl(PsCallback) }));
            Assert.Equal(new[] { PsShown }, shown);
        }
    }
}
