using System;
using Microsoft.SharePoint.Client;

namespace PriteZo.WELVANIX.Office.SharePoint.Library.Events
{
    /// <summary>
    /// Kind of file a SharePoint request asks for; the DALs pick the answers meant for them by it.
    /// </summary>
    public enum CptFile
    {
        XmlData,
        DownloadFile,
        GenerateLibraryData,
        FilterDocData,
        AllFiles
    }

    /// <summary>
    /// Request and answer of SharePointFacade: where the file is (site, library, name) and what
    /// came back (TextContent or ByteContent, chosen by IsBinaryFile).
    /// </summary>
    public class SharePointEventArgs : EventArgs
    {
        public SharePointEventArgs(CptFile PobjLibraryFileType)
        {
            LibraryFileType = PobjLibraryFileType;
        }

        public CptFile LibraryFileType { get; set; }
        public string TargetSiteUrl { get; set; }
        public string LibraryPath { get; set; }
        public string LibraryTitle { get; set; }
        public string FileName { get; set; }
        public string OriginalFilename { get; set; }
        public bool IsBinaryFile { get; set; }
        public string FolderPath { get; set; }
        public ClientContext Context { get; set; }
        public string Site { get; set; }
        public string TextContent { get; set; }
        public byte[] ByteContent { get; set; }
    }
}
