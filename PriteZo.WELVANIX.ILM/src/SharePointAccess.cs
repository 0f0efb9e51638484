namespace PriteZo.WELVANIX.ILM
{
    using Microsoft.Practices.Unity;
    using Microsoft.SharePoint.Client;
    using PriteZo.WELVANIX.SharePointConnector.Interfaces;
    /// <summary>
    /// This class is used to perform Real Time Sharepoint functionality
    /// </summary>
    public class SharePointAccess : ISharePointAccess
    {
        /// <summary>
        /// This method is used to do Sync Activity with Sharepoint
        /// </summary>
        public ClientContext ForceToSync(IUnityContainer Container, out bool PbUseCashedFiles)
        {
            // The shared helper does the work and assigns PbUseCashedFiles through its out
            // parameter, which C# requires before returning.
            return PriteZo.WELVANIX.ILM.Utility.ForceToSync(Container, out PbUseCashedFiles);
        }
    }
}
