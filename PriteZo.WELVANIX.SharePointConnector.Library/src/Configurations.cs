/*
 * Plain property bags with no behaviour of their own: one holds a URL, a configuration list name,
 * status flags and a SharePoint client context, and the other holds boolean flags plus a
 * dictionary of flags keyed by string.
 */
using System.Collections.Generic;
using Microsoft.SharePoint.Client;

namespace PriteZo.WELVANIX.SharePointConnector.Library
{
    public class Configurations
    {
        public string URL { get; set; }
        public string ConfigurationList { get; set; }
        public bool IsSharePoint { get; set; }
        public bool IsLibraryDataGenerated { get; set; }
        public ClientContext SPClientContext { get; set; }
        public bool IsURLChanged { get; set; }

        public bool IsTaskStarted { get; set; }

        public string SourceType { get; set; }

    }
   
    public class ForceToSynch
    {
        public bool InstructionalText { get; set; }
        public bool LibrayData { get; set; }
        public bool FilterList { get; set; }
        /// <summary>
        /// Documents has no initialiser, so it stays null until a caller assigns a dictionary.
        /// </summary>
        public Dictionary<string,bool> Documents { get; set; }

    }
  

}
