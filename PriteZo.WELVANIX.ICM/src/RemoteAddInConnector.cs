using System;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using System.Windows.Forms;

using PriteZo.WELVANIX.Common.DataContracts.Utils;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Properties;
using PriteZo.WELVANIX.ICM;

namespace PriteZo.WELVANIX.ICM
{
    /// <summary>
    /// This is for Connected Section Addin. It provides methods required for data exchange between ICM and CS.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class RemoteAddInConnector : ICPTRemoteAddin
    {
        #region ICPTRemoteAddin

        /// <summary>
        /// Connector Name.
        /// </summary>
        public string Name
        {
            get
            {
                // Callers reaching this member through the interface get NotSupportedException.
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Assembly Version.
        /// </summary>
        public string Version
        {
            get
            {
                return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        /// <summary>
        /// Log folder path. 
        /// </summary>
        public string LogFolderPath
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Indicates whether the open document is a CPT document.  
        /// </summary>
        public bool IsCPTDocument
        {
            get
            {
                // This reads the active document, so a document must be open. Presence of a custom
                // XML part in the CPT variable namespace is the only test.
                return Utility.GetCustomXMLPart(Globals.ThisAddIn.Application.ActiveDocument, Constants.MsNAMESPACE_VARIABLES) != null;
            }
        }

        /// <summary>
        /// Indicates whether the active document is a CSR document with sections to convert to CPT.
        /// </summary>
        public bool IsCSRDocumentConversion
        {
            get
            {
                // The flag lives on the add-in object, so every connector instance sees and
                // changes the same value.
                return Globals.ThisAddIn.MbIsCSRDocumentConversion;
            }
            set
            {
                Globals.ThisAddIn.MbIsCSRDocumentConversion = value;
            }
        }

        /// <summary>
        /// The advanced settings in the form of serialized data and is named as preferences in buy.md framework.  
        /// </summary>
        /// <returns>The advanced settings in the form of serialized data</returns>
        public string GetAdvancedSettings()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Gets or sets the document type Meta\Name pair
        /// Meta is used to find the custom property in document and Name is used to display in Preference window.
        /// </summary>                
        public string DocPropertyName
        {
            get
            {
                string docType = string.Empty;
                // A saved value that is only whitespace counts as unset.
                if (Settings.Default.DocType != null && !string.IsNullOrEmpty(Settings.Default.DocType.Trim()))
                {
                    docType = Settings.Default.DocType.Trim();
                }
                else
                {
                    // This falls back to the "Document_Types" app setting and saves it, so later
                    // reads take the first branch. If that key is missing, Trim throws on null.
                    docType = Settings.Default.DocType = System.Configuration.ConfigurationManager.AppSettings["Document_Types"].Trim();
                    Settings.Default.Save();
                }
                return docType;
            }

            set
            {
                // The value is stored as given. The getter trims it on read.
                Settings.Default.DocType = value;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Decides document type based on certain properties in the custom document properties of .Docx file.
        /// </summary>
        /// <param name="PobjDocument">Word application object</param>
        /// <param name="PsDocumentPropertyName">Document Property Name</param>
        /// <returns>The document type value, can be null or empty string if the document type is not supported by the adding.</returns>
        public string DocumentTypeValue(Document PobjDocument, string PsDocumentPropertyName)
        {
            string result = string.Empty;
            DocumentProperties properties = (DocumentProperties)PobjDocument.CustomDocumentProperties;
            if (properties != null)
            {
                // The name match is case-sensitive, and the loop does not stop early, so the last
                // matching property wins. A value that is not a string makes the cast throw.
                foreach (DocumentProperty customProperty in properties)
                {
                    if (customProperty.Name == PsDocumentPropertyName)
                        result = (string)customProperty.Value;
                }
            }
            // This is an empty string when no property matches.
            return result.Trim();
        }

        /// <summary>
        /// Updates the advanced settings and is named as preferences in buy.md framework.
        /// </summary>
        /// <param name="preferences">The advanced settings in the form of serialized data</param>
        public void UpdateAdvancedSettings(string preferences)
        {
        }

        /// <summary>
        /// Gets the data or content of a content control.  
        /// </summary>
        /// <param name="documentUri">document fullName</param>
        /// <param name="variableName">The parameter is unused and is named as variableName in buy.md framework.</param>
        /// <param name="isIncludeFormatting">If it is true then the formatting properties must be copied.</param>
        /// <param name="parentIndex">The parameter is unused and is named as parentIndex due to backward compatibility.</param>
        /// <returns>The data or content of the selected content control.</returns>
        public object GetDataForExport(string documentUri, string variableName, bool isIncludeFormatting, int parentIndex = -1)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Pastes the source content in the search specified target document.
        /// </summary>
        /// <param name="PobjTargetDocumentUri">target document fullName</param>
        /// <param name="PobjSourceContent">source content.</param>
        /// <param name="PsVariableName">The parameter is unused and is named as variableName in buy.md framework.</param>
        /// <param name="PsAction">Copy or impact action, unused parameter for backward compatibility.</param>
        /// <param name="PiParentIndex">Parent index unused parameter for backward compatibility.</param>
        /// <returns>An empty string which indicates that no operation to perform, this parameter is used for backward compatibility.</returns>
        public string WriteDataForImport(string PobjTargetDocumentUri, object PobjSourceContent,
            string PsVariableName, string PsAction, int PiParentIndex = -1)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Get library items for variable list window of addin
        /// </summary>
        /// <param name="PsDocumentFullName">document full name</param>
        /// <returns>library items as per UI</returns>
        public object GetLibraryItems(string PsDocumentFullName)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// method to validate if the document is a valid CPT document
        /// </summary>
        /// <param name="PobjDocument">document object</param>
        /// <returns>flag to indicate if valid</returns>
        public bool IsValidCPTDocument(object PobjDocument)
        {
            try
            {
                // A non-Document argument makes this cast throw. The catch below turns that, and
                // any COM failure, into false.
                Microsoft.Office.Interop.Word.Document document = (Microsoft.Office.Interop.Word.Document)PobjDocument;
                if (document != null)
                    return Utility.GetCustomXMLPart(document, "urn:cpt:variables") != null;
                return false;
            }
            catch (System.Exception)
            {
                // Any failure counts as not a valid CPT document, so callers never see an
                // exception from this check.
                return false;
            }
        }
        #endregion
    }
}
