/*
 * Exposes the add-in to COM as a dual interface with a fixed GUID, so callers can bind early
 * through the vtable or late through IDispatch; its members cover the add-in's identity, settings
 * strings, and moving variable data into and out of Word documents.
 */
using System.Runtime.InteropServices;

namespace PriteZo.WELVANIX.Common.DataContracts.Utils
{
    [Guid("615BE8D3-213E-4B20-803A-B75C180C13E2")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface ICPTRemoteAddin
    {
        string Name { get; }

        string Version { get; }

        string LogFolderPath { get; }

        string GetAdvancedSettings();

        string DocPropertyName { get; set; }

        string DocumentTypeValue(Microsoft.Office.Interop.Word.Document PobjDocument, string PsDocumentPropertyName);

        void UpdateAdvancedSettings(string PsReferences);

        /// <summary>
        /// COM callers may omit the optional index, which then takes the value -1.
        /// </summary>
        object GetDataForExport(string PsDocumentURL, string PsVariableName, bool PbIncludeFormatting, int PiParentItemIndex = -1);

        string WriteDataForImport(string PobjTargetDocumentUri, object PobjSourceContent, string PsVaraibleName, string PsAction, int PiParentItemIndex = -1);

        bool IsCPTDocument { get; }

        object GetLibraryItems(string PsDocumentURL);

        bool IsCSRDocumentConversion { get; set; }

        bool IsValidCPTDocument(object PobjDocument);
    }
}
