// Stand-in for Microsoft.SharePoint.Client (the SharePoint client object model), written for this
// project: no network. The context URL names a local folder (a path or a file:// URL) that plays
// the site; each subfolder is a document library and its files are the list items. Only the
// members the project calls. Load queues an object; ExecuteQuery checks the site folder and fills
// what was queued.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;
using System.Net;
using System.Security;

namespace Microsoft.SharePoint.Client
{
    public enum ClientAuthenticationMode
    {
        Default
    }

    /// <summary>An object read from the site folder when ExecuteQuery runs after Load.</summary>
    public abstract class ClientObject
    {
        internal ClientContext MobjContext;

        internal virtual void Fill()
        {
        }
    }

    public class ClientContext
    {
        private readonly List<ClientObject> MobjPending = new List<ClientObject>();

        public ClientContext(string PsUrl)
        {
            Url = PsUrl;
            Web = new Web { MobjContext = this };
        }

        public string Url { get; }
        public Web Web { get; }
        public ICredentials Credentials { get; set; }
        public ClientAuthenticationMode AuthenticationMode { get; set; }

        /// <summary>The local folder that plays the site.</summary>
        internal string SiteFolder => Url.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? new Uri(Url).LocalPath : Url;

        public void Load<T>(T PobjClientObject, params Expression<Func<T, object>>[] PobjRetrievals) where T : ClientObject
        {
            MobjPending.Add(PobjClientObject);
        }

        public void ExecuteQuery()
        {
            if (string.IsNullOrEmpty(Url) || !Directory.Exists(SiteFolder))
                throw new WebException($"Unable to connect to the remote server: no site folder '{Url}'.", WebExceptionStatus.ConnectFailure);
            ClientObject[] LobjPending = MobjPending.ToArray();
            MobjPending.Clear();
            foreach (ClientObject LobjObject in LobjPending)
                LobjObject.Fill();
        }
    }

    /// <summary>Accepted and kept; the stand-in signs nobody in.</summary>
    public class SharePointOnlineCredentials : ICredentials
    {
        private readonly string MsUserName;
        private readonly SecureString MobjPassword;

        public SharePointOnlineCredentials(string PsUserName, SecureString PobjPassword)
        {
            MsUserName = PsUserName;
            MobjPassword = PobjPassword;
        }

        public NetworkCredential GetCredential(Uri PobjUri, string PsAuthType) => new NetworkCredential(MsUserName, MobjPassword);
    }
}
