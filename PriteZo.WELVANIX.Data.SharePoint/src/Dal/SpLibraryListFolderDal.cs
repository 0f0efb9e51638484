/*
 * Supplies library file-name lists and a filter XML document built from the library XML that
 * ILibraryDal returns. Results are cached in _wordFilesDataContainer and _allFilesDataList. The
 * ForceToSynch.FilterList flag decides whether the filter document is rebuilt, and it is set again
 * after each rebuild. A DataArrivedEvent handler on the facade fills the same fields when filter
 * data or the all-files list arrives.
 */
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using PriteZo.WELVANIX.Data.Bll;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Entities;
using PriteZo.WELVANIX.Office.SharePoint.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.SharePointConnector.Library;

namespace PriteZo.WELVANIX.Data.SharePoint.Dal
{
    public class SpLibraryListFolderDal : ClassBase , ILibraryListDal
    {
        private DataContainer _wordFilesDataContainer;
        private List<string> _allFilesDataList;
        private SharePointFacade _facade;
        [Dependency]
        public SharePointFacade SpFacade
        {
            get =>
                _facade ?? (SpFacade = Container.Resolve<SharePointFacade>());
            set
            {
                _facade = value;
                OnFacadePropertySet();
            }
        }

        public List<string> GetAppConfigLibraryNamesThisRelease(object sender, EventArgs e)
        {
            Logger.Log("SHAREPOINT: {0}.GetLibraryList()", GetType().Name);
            // Returns the values of the settings matched by "CPT_FILE:", in the order AppSettings
            // gives them.
            return AppSettings.GetAllSettings("CPT_FILE:").Select(f => f.Value).ToList();
        }

        public DataContainer GetAvailableLibraryWordDocFilenames(object sender, EventArgs e)
        {
            Logger.Log("SHAREPOINT: {0}.GetAvailableLibraryWordDocFilenames()", GetType().Name);

            if(Container.IsRegistered<ForceToSynch>())
            {
                var forceToSynch = Container.Resolve<ForceToSynch>();
                if (!forceToSynch.FilterList)
                {
                    _wordFilesDataContainer = null;
                }
            }

            // A cache hit returns the stored container itself, whereas a rebuild returns a new
            // container wrapping the same XML.
            if (_wordFilesDataContainer != null)
            {               
                return _wordFilesDataContainer;
            }

            var eventArgs = new SharePointEventArgs(CptFile.FilterDocData);

            var container=Container.Resolve<ILibraryDal>().GetLibraryContentAsXml(this, null);

            DataContainer dataContainer = null;
            XElement compXML = null;

            if (container != null)
            {
                _wordFilesDataContainer = new DataContainer(container.XmlData);

                // Collects the filename attribute of each library element directly under the root.
                // This list also becomes the cache that GetAllLibraryDataFilenames returns.
                var list = container.XmlData.Elements("library").Attributes("filename").Select(Lobjattr => Lobjattr.Value).ToList();
                _allFilesDataList = list.ToList();

                compXML = GetFilterDocumentXML();

                _wordFilesDataContainer.XmlData = compXML;
                dataContainer = new DataContainer(_wordFilesDataContainer.XmlData);
                if (Container.IsRegistered<ForceToSynch>())
                {
                    Container.Resolve<ForceToSynch>().FilterList = true;
                }
            }
            // Null when ILibraryDal returned no content, and in that case FilterList is left
            // unchanged.
            return dataContainer;
        }

        private XElement GetFilterDocumentXML()
        {
            var data = string.Empty;

            foreach(var d in _allFilesDataList)
            {
                // Escaping is required because the names are parsed as XML; "A&B.docx" becomes
                // "A&amp;B.docx". An empty list gives an empty data element.
                data = data + "<row>" + System.Security.SecurityElement.Escape(d) + "</row>";
            }

            // The filter elements are emitted empty, and only the data element carries the escaped
            // file-name rows.
            var xelment = XElement.Parse(@"
                            <fileSystem Version='1.0.0.0'>
                                <customFilter/>
                                <participantType/>
                                <therapeuticArea/>
                                <data>" + data + @"</data>
                             </fileSystem>");
            return xelment;
        }

        public List<string> GetAllLibraryDataFilenames(string libraryFolder, string extension)
        {
            Logger.Log("SHAREPOINT: {0}.GetAllLibraryDataFilenames()", GetType().Name);

            // The libraryFolder and extension arguments are not used; a list cached by either path
            // is returned as is.
            if (_allFilesDataList != null)
                return _allFilesDataList;

            var hdrEventArgs = new SharePointEventArgs(CptFile.AllFiles);

            SpFacade.GetSharePointFile(this, hdrEventArgs);

            // Holds whatever the handler stored for the AllFiles request, and stays null if
            // nothing arrived.
            return _allFilesDataList;
        }

        private void OnFacadePropertySet()
        {
            _facade.DataArrivedEvent += (sender, eventArgs) =>
            {

                // Every facade event is logged, even those this class does not handle.
                Logger.Log("SHAREPOINT: {0}.OnFacadePropertySet - {1} Data Arrived Event",
                    GetType().Name, eventArgs.LibraryFileType);

                if (eventArgs.LibraryFileType == CptFile.FilterDocData)
                {
                    _wordFilesDataContainer = new DataContainer(eventArgs.TextContent);                    
                }

                if (eventArgs.LibraryFileType == CptFile.AllFiles)
                {
                    // "<fileSystem><data><row>A.docx</row><row>B.docx</row></data></fileSystem>"
                    // yields ["A.docx", "B.docx"]. This is the same row layout that
                    // GetFilterDocumentXML produces.
                    var rows = XElement
                        .Parse(eventArgs.TextContent)
                        .Elements("data")
                        .Elements("row")
                        .Select(row => row.Value);

                    _allFilesDataList = rows.ToList();
                }
            };
        }
    }
}
