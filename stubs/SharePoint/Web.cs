// Stand-in for Microsoft.SharePoint.Client (see ClientContext.cs): the site's web, its lists
// (one per subfolder of the site folder) and their items (the files under each subfolder).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.SharePoint.Client
{
    /// <summary>
    /// Plays the site's web, lists and items from the site folder: a list is a subfolder and its
    /// items are the files beneath it, filled when ExecuteQuery runs after Load.
    /// </summary>
    public enum BaseType
    {
        DocumentLibrary
    }

    public class Web : ClientObject
    {
        private ListCollection MobjLists;

        /// <summary>The site folder's name.</summary>
        public string Title => Path.GetFileName(MobjContext.SiteFolder.TrimEnd('/', '\\'));

        public ListCollection Lists => MobjLists ?? (MobjLists = new ListCollection { MobjContext = MobjContext });
    }

    public class ListCollection : ClientObject, IEnumerable<List>
    {
        private List<List> MobjLists = new List<List>();

        public List GetByTitle(string PsTitle) => new List(MobjContext, PsTitle);

        internal override void Fill()
        {
            MobjLists = Directory.GetDirectories(MobjContext.SiteFolder).OrderBy(LsDir => LsDir)
                .Select(LsDir => new List(MobjContext, Path.GetFileName(LsDir))).ToList();
        }

        public IEnumerator<List> GetEnumerator() => MobjLists.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class List : ClientObject
    {
        internal List(ClientContext PobjContext, string PsTitle)
        {
            MobjContext = PobjContext;
            Title = PsTitle;
        }

        public string Title { get; }
        /// <summary>
        /// Fixed here; in SharePoint each list reports its own base type, generic lists included.
        /// </summary>
        public BaseType BaseType => BaseType.DocumentLibrary;
        internal string Folder => Path.Combine(MobjContext.SiteFolder, Title);

        /// <summary>
        /// The query is ignored and every file comes back; SharePoint applies the CAML query.
        /// </summary>
        public ListItemCollection GetItems(CamlQuery PobjQuery) => new ListItemCollection { MobjContext = MobjContext, MobjList = this };

        internal override void Fill()
        {
            if (!Directory.Exists(Folder))
                throw new InvalidOperationException($"List '{Title}' does not exist at site with URL '{MobjContext.Url}'.");
        }
    }

    /// <summary>Only the all-items query: every file under the library folder.</summary>
    public class CamlQuery
    {
        public static CamlQuery CreateAllItemsQuery() => new CamlQuery();
    }

    public class ListItemCollection : ClientObject, IEnumerable<ListItem>
    {
        internal List MobjList;
        private List<ListItem> MobjItems = new List<ListItem>();

        public int Count => MobjItems.Count;

        /// <summary>FileRef is the server-relative URL "/Library/sub/name.docx", the site folder being the root.</summary>
        internal override void Fill()
        {
            MobjList.Fill();
            MobjItems = Directory.GetFiles(MobjList.Folder, "*", SearchOption.AllDirectories).OrderBy(LsFile => LsFile)
                .Select(LsFile => new ListItem(new Dictionary<string, object>
                {
                    ["FileRef"] = "/" + MobjList.Title + "/" + LsFile.Substring(MobjList.Folder.Length).TrimStart('/', '\\').Replace('\\', '/'),
                    ["FileLeafRef"] = Path.GetFileName(LsFile),
                    ["Modified"] = System.IO.File.GetLastWriteTimeUtc(LsFile)
                })).ToList();
        }

        public IEnumerator<ListItem> GetEnumerator() => MobjItems.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ListItem : ClientObject
    {
        private readonly Dictionary<string, object> MobjFieldValues;

        internal ListItem(Dictionary<string, object> PobjFieldValues)
        {
            MobjFieldValues = PobjFieldValues;
        }

        public object this[string PsFieldName] => MobjFieldValues[PsFieldName];
    }
}
