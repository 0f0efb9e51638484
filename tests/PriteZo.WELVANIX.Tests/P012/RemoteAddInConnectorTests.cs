/*
 * Gets ICM's remote interface from the shared Word application by the add-in's ProgId, the way ILM
 * does. It then checks what that interface reports: a major version of at least 6, the
 * DocumentType property of a document, and whether a document has a variables part. It also checks
 * that the CSR conversion flag reads and writes the add-in's own field.
 */
using System;
using Microsoft.Office.Core;
using PriteZo.WELVANIX.Common.DataContracts.Utils;
using PriteZo.WELVANIX.Common.Library.Connectors;
using PriteZo.WELVANIX.ICM;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace PriteZo.WELVANIX.Tests.P012
{
    /// <summary>ILM finds ICM's automation object in COMAddIns under its ProgId and asks it about the document.</summary>
    [Collection("ICM")]
    public class RemoteAddInConnectorTests
    {
        /// <summary>
        /// A new connector and lookup on every call, so each read goes through the COMAddIns lookup
        /// again.
        /// </summary>
        private static ICPTRemoteAddin Icm() => new IcmRemoteAddInConnector().GetAddinInterfaceObject(IcmHost.Application, "PriteZo.WELVANIX.ICM");

        [Fact]
        public void Ilm_FindsIcm_AndReadsItsVersionAndTheDocumentType()
        {
            var document = IcmHost.NewDocument("text");
            ((DocumentProperties)document.CustomDocumentProperties).Add("DocumentType", false, MsoDocProperties.msoPropertyTypeString, " Protocol ");

            var icm = Icm();

            Assert.IsType<RemoteAddInConnector>(icm);
            // Only the major part is compared: a version of "6.0.1" splits to "6", and 6 >= 6
            // passes.
            Assert.True(Convert.ToInt32(icm.Version.Split('.')[0]) >= 6);
            // (DocPropertyName is left out: its first read saves the settings, which Mono writes back with every other default emptied)
            Assert.Equal("Protocol", icm.DocumentTypeValue(document, "DocumentType"));
            // The stored value " Protocol " comes back trimmed. The lowercase property name finds
            // nothing and gives an empty string, so the lookup is case-sensitive.
            Assert.Equal("", icm.DocumentTypeValue(document, "documenttype"));
        }

        [Fact]
        public void IsCPTDocument_IsTheVariablesPartOfTheDocument()
        {
            var document = IcmHost.NewDocument("text");
            var icm = Icm();
            Assert.False(icm.IsCPTDocument);
            Assert.False(icm.IsValidCPTDocument(document));

            // Adding the first variable creates the variables part, which is what both checks
            // below turn on.
            Utility.AddUpdateVariable(null, VariableTests.TextVariable("CPT:Title"), ICM.Action.Add, document);

            Assert.True(icm.IsCPTDocument);
            Assert.True(icm.IsValidCPTDocument(document));
            // An argument that is not a Word document gives false rather than an exception.
            Assert.False(icm.IsValidCPTDocument("not a document"));
        }

        [Fact]
        public void IsCSRDocumentConversion_IsTheAddInsFlag()
        {
            Icm().IsCSRDocumentConversion = true;
            Assert.True(Globals.ThisAddIn.MbIsCSRDocumentConversion);
            Assert.True(Icm().IsCSRDocumentConversion);

            // Resetting the flag on the add-in leaves it false for the other tests, which share
            // the same add-in.
            Globals.ThisAddIn.MbIsCSRDocumentConversion = false;
            Assert.False(Icm().IsCSRDocumentConversion);
        }
    }
}
