// Stand-in for Microsoft.SharePoint.Client (see ClientContext.cs): opening a library file by its
// server-relative URL reads the file under the site folder.
using System;
using System.IO;
using System.Net;

namespace Microsoft.SharePoint.Client
{
    public class File : ClientObject
    {
        public static FileInformation OpenBinaryDirect(ClientContext PobjContext, string PsServerRelativeUrl)
        {
            string LsPath = Path.Combine(PobjContext.SiteFolder, Uri.UnescapeDataString(PsServerRelativeUrl).TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
            if (!System.IO.File.Exists(LsPath))
                throw new WebException("The remote server returned an error: (404) Not Found.", WebExceptionStatus.ProtocolError);
            return new FileInformation(System.IO.File.OpenRead(LsPath));
        }
    }

    public class FileInformation : IDisposable
    {
        internal FileInformation(Stream PobjStream)
        {
            Stream = PobjStream;
        }

        public Stream Stream { get; }

        public void Dispose() => Stream.Dispose();
    }
}
