using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Types
{
    /// <summary>
    /// Values are explicit; renumbering changes meaning wherever the integer is stored or compared.
    /// </summary>
    [UseCase("020-020-010-030-180-010")]
    public enum BllDalEventType
    {
        /// <summary>
        /// Default value of an unassigned field of this type.
        /// </summary>
        NotDefined = 0,
        BllDataRequest = 1,
        BllDataReceived = 2,
        DalDataRequest=3,
        DalDataReceived=4,
        BllGetLibraryDocument = 5,
        // Names the DALs and facades publish their replies under: the same value the BLL handlers wait for.
        XmlFromFile = DalDataReceived,
        LibraryDocumentUpdateCompleted = DalDataReceived,
        GetAvailableContentAsync = DalDataReceived,
        // The BLL reply as its subscribers read it.
        DataRetrieved = BllDataReceived
    }
}
