// Stand-in for the SharePoint Online sign-in control the project names but does not hold
// (SpAuthControl, ISpAuthControl, ClaimEventArgs): no real sign-in, it opens a ClientContext on
// the target site URL (a local folder, see ClientContext.cs). Only the members the project calls.
using System;
using Microsoft.SharePoint.Client;

namespace PriteZo.WELVANIX.Office.SharePoint.Library.ClaimsAuth
{
    public class ClaimEventArgs : EventArgs
    {
        public string TargetSiteUrl { get; set; }
        public int PopUpHeight { get; set; }
        public int PopUpWidth { get; set; }
    }

    public interface ISpAuthControl
    {
        ClientContext ClientContext { get; set; }
        void Initialize(object PobjSender, ClaimEventArgs PobjArgs);
    }
}

namespace POC_SP_Authentication.ClaimsAuth
{
    using PriteZo.WELVANIX.Office.SharePoint.Library.ClaimsAuth;

    public class SpAuthControl : ISpAuthControl
    {
        public ClientContext ClientContext { get; set; }

        public void Initialize(object PobjSender, ClaimEventArgs PobjArgs)
        {
            ClientContext = new ClientContext(PobjArgs.TargetSiteUrl);
        }
    }
}
