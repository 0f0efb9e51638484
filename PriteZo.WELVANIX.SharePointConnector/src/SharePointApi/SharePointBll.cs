namespace PriteZo.WELVANIX.Office.SharePoint.Library.SharePointApi
{
    /// <summary>
    /// SharePoint business layer that SharePointFacade creates; the facade's callers use no
    /// member of it.
    /// </summary>
    public class SharePointBll
    {
    }
}
