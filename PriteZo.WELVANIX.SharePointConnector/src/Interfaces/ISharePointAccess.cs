using Microsoft.SharePoint.Client;

namespace PriteZo.WELVANIX.SharePointConnector.Interfaces
{
    /// <summary>
    /// Forced synchronization with SharePoint, as the add-in registers it (ILM SharePointAccess).
    /// </summary>
    public interface ISharePointAccess
    {
        ClientContext ForceToSync(IUnityContainer Container, out bool PbUseCashedFiles);
    }
}
