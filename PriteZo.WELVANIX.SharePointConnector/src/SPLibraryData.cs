/*
 * Maintains LibraryData.xml, an index of the Word files cached in the local library folder, with
 * one child element per file, keyed by its filename attribute.
 * GenerateOrUpdateLibraryDataForWordDocuments reads the updated-file and error-file lists from the
 * Unity container. It then either prunes the existing index or regenerates it. Both paths collect
 * the .doc, .docx and .dotx files in the folder, leave out names on the error list, drop index
 * entries for files that are gone, and save the result over the index. GetSPLibraryData separately
 * merges every top-level XML file of a folder under one libraries root and returns the result as
 * text.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using System.IO;
using System.Xml;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using Microsoft.Practices.Unity;
using log4net;

namespace PriteZo.WELVANIX.SharePointConnector
{
    public class SPLibraryData
    {
        /// <summary>
        /// LibraryData
        /// </summary>
        private string LibraryData { get; set; }

        /// <summary>
        /// Returns an empty string when the folder does not exist.
        /// </summary>
        public string GetSPLibraryData(IUnityContainer PobjContainer, string PsLibraryPath)
        {
            string LsreturnMsg = string.Empty;
            // The XElement copy constructor yields an empty root named libraries.
            XElement LobjXDocument = new XElement(new XElement(SPConstants.Ms_libraries));
            List<XElement> LobjLibraryData = new List<XElement>();
            string LsLibraryDataFolderPath = PsLibraryPath;
            // One XmlDocument is reused, and each Load replaces its previous content.
            XmlDocument LobjXML = new XmlDocument();
            DirectoryInfo LobjDirectoryInfo = new DirectoryInfo(LsLibraryDataFolderPath);
            if (Directory.Exists(LsLibraryDataFolderPath))
            {
                foreach (var file in LobjDirectoryInfo.GetFiles(SPConstants.Ms___xml, SearchOption.TopDirectoryOnly))
                {
                    LobjXML.Load(file.FullName);
                    foreach (XmlNode node in LobjXML)
                    {
                        if (node.NodeType.Equals(XmlNodeType.XmlDeclaration))
                        {
                            LobjXML.RemoveChild(node);
                        }
                    }
                    // Each file's document element becomes one child of the root. For example,
                    // with A.xml and B.xml in the folder, the result holds both root elements
                    // under libraries.
                    LobjLibraryData.Add(XElement.Parse(LobjXML.OuterXml));
                }
                LobjLibraryData.ForEach(LobjElement =>
                {
                    if (LobjElement != null)
                    {
                        LobjXDocument.Add(LobjElement);
                    }
                });
                // Interpolation calls XElement.ToString, which gives indented XML text without an
                // XML declaration.
                LsreturnMsg = $"{LobjXDocument}";
            }
            return LsreturnMsg;
        }

        public void GenerateOrUpdateLibraryDataForWordDocuments(IUnityContainer PobjContainer)
        {
                string LsLibraryDataFolderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + SPConstants.LsSPLibraryDataFolderPath;
                string LsLibraryDataXMLPath = LsLibraryDataFolderPath + SPConstants.Ms_LibraryData_xml;
                // Both lists are read from the container under fixed names.
                List<string> LobjLibraryFiles = PobjContainer.Resolve<List<string>>(SPConstants.Ms_UpdatedFiles);
                List<string> LobjErrorInSynchFile = PobjContainer.Resolve<List<string>>(SPConstants.Ms_ErrorFiles);
                // The two conditions are exact complements, so exactly one branch runs. With no
                // updated files and an existing index, the index is only pruned. With updated
                // files, or with no index at all, it is regenerated.
                if ((LobjLibraryFiles == null || LobjLibraryFiles.Count == 0) && File.Exists(LsLibraryDataXMLPath))
                {
                    UpdateLibraryDataXMLIfFileNotOnSP(LobjErrorInSynchFile, LsLibraryDataFolderPath);
                }
                else if ((LobjLibraryFiles != null && LobjLibraryFiles.Count > 0) || !File.Exists(LsLibraryDataXMLPath))
                {
                    GenerateLibraryDataXML(LobjLibraryFiles, LsLibraryDataFolderPath, LobjErrorInSynchFile);
                }
        }

        /// <summary>
        /// Prunes index entries whose files are no longer in the folder, and falls back to a full
        /// regeneration when some local Word file has no entry.
        /// </summary>
        private void UpdateLibraryDataXMLIfFileNotOnSP(List<string> PobjErrorFilesLibraryFiles, string PsLibraryDataFolderPath)
        {
            List<string> LobjFolderFiles = new List<string>();
            List<string> LobjFolderFilesPath = new List<string>();
            Directory.EnumerateFiles(PsLibraryDataFolderPath).ToList().ForEach(LsFilepath =>
            {
                string LsExtensionName = Path.GetExtension(LsFilepath).ToLower();
                string LsNewFileName = Path.GetFileName(LsFilepath);
                // A null error list adds nothing to either list, so every index entry is then
                // treated as missing.
                if (PobjErrorFilesLibraryFiles != null && !PobjErrorFilesLibraryFiles.Contains(LsNewFileName))
                {
                    if (LsExtensionName.Equals(SPConstants.Ms__docx) || LsExtensionName.Equals(SPConstants.Ms__dotx) || LsExtensionName.Equals(SPConstants.Ms__doc))
                    {
                        LobjFolderFiles.Add(LsNewFileName);
                        LobjFolderFilesPath.Add(LsFilepath);
                    }
                }
            });
            string LsLibraryDataXMLPath = PsLibraryDataFolderPath + SPConstants.Ms_LibraryData_xml;
            if (File.Exists(LsLibraryDataXMLPath))
            {
                bool LbIsUpdated = false;
                XElement LobjXDocument = XElement.Load(LsLibraryDataXMLPath);
                // ToList takes a snapshot so that Remove can detach elements while the loop runs.
                LobjXDocument.Elements().ToList().ForEach(LobjEle =>
                {
                    if (!LobjFolderFiles.Contains(LobjEle.Attribute(SPConstants.Ms_filename).Value))
                    {
                        LobjEle.Remove();
                        LbIsUpdated = true;
                    }
                });

                // Fewer entries than local files means at least one file is unindexed. For
                // example, three Word files with two remaining entries trigger a regeneration of
                // all three paths with an empty error list.
                if (LobjXDocument.Elements().ToList().Count < LobjFolderFiles.Count)
                {
                    GenerateLibraryDataXML(LobjFolderFilesPath, PsLibraryDataFolderPath, new List<string>());
                    LobjFolderFilesPath = null;


                }
                else if (LbIsUpdated)
                {
                    LobjXDocument.Save(LsLibraryDataXMLPath);
                }
            }
            LobjFolderFiles = null;
        }

        /// <summary>
        /// Builds index entries for the given file paths and merges them into LibraryData.xml. When
        /// no paths are given, it uses every eligible Word file in the folder.
        /// </summary>
        private void GenerateLibraryDataXML(List<string> PobjLibraryFiles, string PsFolderPath, List<string> LobjErrorInSynchFile)
        {
            List<string> LobjFolderFiles = new List<string>();
            // This is evaluated before null is replaced with an empty list, so both null and empty
            // input mean "take all files from the folder".
            bool LbIsAddFiles = PobjLibraryFiles == null || PobjLibraryFiles.Count == 0;
            if (PobjLibraryFiles == null)
            {
                PobjLibraryFiles = new List<string>();
            }
            Directory.EnumerateFiles(PsFolderPath).ToList().ForEach(LsFilepath =>
            {
                string LsExtensionName = Path.GetExtension(LsFilepath).ToLower();
                string LsNewFileName = Path.GetFileName(LsFilepath);
                // LobjFolderFiles collects every eligible name regardless of the input list. It
                // later decides which existing entries survive. A null error list makes nothing
                // eligible.
                if (LobjErrorInSynchFile != null && !LobjErrorInSynchFile.Contains(LsNewFileName))
                {
                    if (LsExtensionName.Equals(SPConstants.Ms__docx) || LsExtensionName.Equals(SPConstants.Ms__dotx) || LsExtensionName.Equals(SPConstants.Ms__doc))
                    {
                        LobjFolderFiles.Add(LsNewFileName);
                        if (LbIsAddFiles)
                        {
                            PobjLibraryFiles.Add(LsFilepath);
                        }
                    }
                }
            });
            List<XElement> LobjXElements = new List<XElement>();

            // Nothing is written when there are no files to process, so an index is not created
            // for an empty folder.
            if (PobjLibraryFiles != null && PobjLibraryFiles.Count > 0)
            {
                var ErrorMsg = new StringBuilder();
                // A single Word COM instance serves the whole loop.
                var wApp = new Microsoft.Office.Interop.Word.Application();
                foreach (string filename in PobjLibraryFiles)
                {
                    string LsFileName = Path.GetFileName(filename);
                    if (!LobjErrorInSynchFile.Contains(filename))
                    {
                        XElement LobjNewXML = null;

                        if (LobjNewXML != null)
                        {
                            LobjXElements.Add(LobjNewXML);
                        }
                    }
                }

                // Quit ends the Word process started above.
                wApp.Quit();
                if (ErrorMsg.Length > 0)
                {
                    MessageBox.Show(SPConstants.Ms_Ms_Files_Synch_With_Error, SPConstants.Ms_Synchronize_Folder, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                string LsLibraryDataXmlPath = PsFolderPath + SPConstants.Ms_LibraryData_xml;
                XElement LobjXDocument = null;
                // An existing index keeps entries only for files still in the folder, and an entry
                // is replaced when a new element carries the same filename.
                if (File.Exists(LsLibraryDataXmlPath))
                {
                    LobjXDocument = XElement.Load(LsLibraryDataXmlPath);
                    LobjXDocument.Elements().ToList().ForEach(LobjEle =>
                    {
                        if (!LobjFolderFiles.Contains(LobjEle.Attribute(SPConstants.Ms_filename).Value))
                        {
                            LobjEle.Remove();
                        }
                        else if (LobjFolderFiles.Contains(LobjEle.Attribute(SPConstants.Ms_filename).Value))
                        {
                            XElement LobjnewElement = LobjXElements.FirstOrDefault(LobjNewEle => LobjNewEle.Attribute(SPConstants.Ms_filename).Value.Equals(LobjEle.Attribute(SPConstants.Ms_filename).Value));
                            if (LobjnewElement != null)
                            {
                                LobjEle.ReplaceWith(LobjnewElement);
                            }
                        }
                    });
                }
                else
                {
                    XElement LobjLibraries;
                    // With no existing index, a fresh libraries root receives all new elements.
                    LobjXDocument = LobjLibraries = new XElement(new XElement(SPConstants.Ms_libraries));
                    foreach (XElement newXML in LobjXElements)
                    {
                        LobjXDocument.Add(newXML);
                    }
                }

                // Adds the new elements whose filename is not yet in the index. In the fresh-root
                // branch they are already present, so nothing is added twice.
                LobjXElements.ForEach(LobjElement =>
                {
                    XElement LbjExistedXElement = LobjXDocument.Elements().FirstOrDefault(LobjNewEle => LobjNewEle.Attribute(SPConstants.Ms_filename).Value.Equals(LobjElement.Attribute(SPConstants.Ms_filename).Value));
                    if (LbjExistedXElement == null)
                    {
                        LobjXDocument.Add(LobjElement);
                    }
                });
                // Writes the merged index over LibraryData.xml.
                LobjXDocument.Save(LsLibraryDataXmlPath);
            }
        }
    }
}
