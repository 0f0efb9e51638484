/*
 * Loads conversion profiles by merging a system XML file from the deployment's template folder
 * with a per-user XML file under the roaming application data folder. When the user file is
 * missing or empty, it is seeded from a settings default. The rest reads and changes Word data:
 * content-control text is mapped to registry labels, and custom document properties are added,
 * updated or deleted. Every property helper first calls DocumentPropertyExists, so adding skips
 * names already present and updating or deleting skips names that are absent. Auto-open wizard
 * flags are read from the active document's properties.
 */
using log4net;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.XPath;
using PriteZo.WELVANIX.Framework.Client.Utils;
using Serializer = PriteZo.WELVANIX.Common.Library.Utils.Serializer;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.ICM.Properties;
using PriteZo.WELVANIX.Framework.Client;
using System.Deployment.Application;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace PriteZo.WELVANIX.ICM
{
    /// <summary>
    /// Provides static methods for working with RTCCs and CPTs.
    /// </summary>
    public static partial class Utility
    {
        #region Private Members

        /// <summary>
        /// The logger is keyed to the declaring type found by reflection, so entries carry the
        /// Utility class name.
        /// </summary>
        private static readonly ILog MobjLog = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Readonly and initialised to false, so its value can only change by editing this
        /// initializer.
        /// </summary>
        public static readonly bool MbUseCopyPasteApproachForRTCCSync = false;
        #endregion
        /// <summary>
        /// Public, static and mutable, so every caller in the process shares these two values;
        /// nothing in this file sets or clears them.
        /// </summary>
        public static bool HasNestedContentControls = false;
        public static List<string> NestedContentControlsList = new List<string>();

        /// <summary>
        /// Get the list of Conversion types configured   
        /// </summary>
        /// <returns>List of Conversion Types</returns>
        public static ConversionProfiles GetConversionProfiles()
        {
            string xml = string.Empty;
            XmlDocument userXmlDocument = new XmlDocument();
            ConversionProfiles  elements = new ConversionProfiles();

            // When ClickOnce network-deployed, templates live under the deployment data directory;
            // otherwise the path climbs parent folders from the application base directory. Both
            // branches end with a backslash before the file name is appended.
            var DataDirectoryPath = (ApplicationDeployment.IsNetworkDeployed) ? ApplicationDeployment.CurrentDeployment.DataDirectory + "\\WELVANIX Templates\\" : Path.Combine(System.IO.Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory).Parent.Parent.FullName + "\\WELVANIX Templates\\");
            if (File.Exists(DataDirectoryPath + "/ConversionTypes.System.xml"))
            {
                xml = File.ReadAllText(DataDirectoryPath + "/ConversionTypes.System.xml");
            }
            // If the system file is absent or empty, the document stays unloaded and its empty
            // InnerXml is what gets deserialized below.
            if (!string.IsNullOrEmpty(xml))
            {
                userXmlDocument.LoadXml(xml);
            }

            // The system profiles form the base list; user profiles are appended after them, so
            // system entries always come first.
            elements = (ConversionProfiles)Serializer.Deserialize<PriteZo.WELVANIX.ICM.Model.ConversionProfiles>(userXmlDocument.InnerXml);

            // Cleared so that system XML left over from above is never mistaken for user content.
            xml = string.Empty;

            // The user folder is created up front so that seeding the default file below has a
            // directory to save into.
            DataDirectoryPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\WELVANIX";
            if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\WELVANIX"))
            {
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\WELVANIX");
            }
            // DataDirectoryPath has no trailing separator here, so the leading slash in the file
            // name is what separates folder and file.
            if (File.Exists(DataDirectoryPath + "/ConversionTypes.User.xml"))
            {
                xml = File.ReadAllText(DataDirectoryPath + "/ConversionTypes.User.xml");
            }

            if (!string.IsNullOrEmpty(xml))
            {
                userXmlDocument.LoadXml(xml);
                // User profiles are added as they are, with no check for names that repeat system
                // entries.
                elements.ConversionProfile.AddRange(((ConversionProfiles)Serializer.Deserialize<PriteZo.WELVANIX.ICM.Model.ConversionProfiles>(userXmlDocument.InnerXml)).ConversionProfile);
            }
            else
            {
                // Only writes the default XML to disk for later runs; nothing is added to
                // elements, so this call returns just the system profiles.
                userXmlDocument = GetAndSaveDefaultConversionProfilesXML(userXmlDocument, "/ConversionTypes.User.xml", DataDirectoryPath, PriteZo.WELVANIX.ICM.Properties.Settings.Default.ConversionProfileXML);
            }

            // The local reference is dropped; only the deserialized profiles leave the method.
            userXmlDocument = null;

            return elements;
        }

        /// <summary>
        /// Get the Default conversionprofile xml with default parameter values
        /// </summary>
        public static XmlDocument GetAndSaveDefaultConversionProfilesXML(XmlDocument PobjXMLDocument, string PsFileName, string PsLocationPath, string PsXml)
        {
            // LoadXml replaces any content already in the passed document. Malformed PsXml throws
            // before anything is written.
            PobjXMLDocument.LoadXml(PsXml);
            // The path is a plain concatenation, so the caller must supply the separator, as
            // GetConversionProfiles does with a leading slash in the file name.
            PobjXMLDocument.Save(PsLocationPath + PsFileName);
            return PobjXMLDocument;

        }

        /// <summary>
        /// Get the list of Content controls that are mapped with Registry
        /// </summary>
        /// <param name="PobjTitleDetails"></param>
        /// <param name="PobjDocument"></param>
        /// <param name="PobjAssociatedValues"></param>
        public static void SetMappedValues(List<TitleDetails> PobjTitleDetails, Microsoft.Office.Interop.Word.Document PobjDocument, out Dictionary<string, string> PobjAssociatedValues)
        {
            // A fresh dictionary is built on each call. Keys are control text and values are
            // registry labels.
            PobjAssociatedValues = new Dictionary<string, string>();
            foreach (var item in PobjTitleDetails)
            {
                // Only the first control carrying each title is examined; titles with no control
                // are skipped.
                var _ContentControltem = GetContentControlsByTitle(PobjDocument, item.ContentControlTitle).FirstOrDefault();
                if (_ContentControltem != null)
                {
                    // Matches the control's whole text exactly and case-sensitively. For example,
                    // text "NCT" adds the pair "NCT" → "Registry Identifier", while "nct" or "NCT
                    // " add nothing. Because the key is the text rather than the title, two titles
                    // that both show "CTIS" yield a single entry.
                    switch (_ContentControltem.Range.Text)
                    {
                        case "EudraCT":
                            CheckAndAddValuesInDictionary(PobjAssociatedValues, _ContentControltem.Range.Text, "EudraCT Number");
                            break;
                        case "EUDAMED":
                        case "NCT":
                        case "WHO":
                        case "CTIS":
                            CheckAndAddValuesInDictionary(PobjAssociatedValues, _ContentControltem.Range.Text, "Registry Identifier");
                            break;
                        case "Other":
                            CheckAndAddValuesInDictionary(PobjAssociatedValues, _ContentControltem.Range.Text, "Other Identifier");
                            break;
                        case "IND":
                            CheckAndAddValuesInDictionary(PobjAssociatedValues, _ContentControltem.Range.Text, "US NIH Grant/Contract Award Number");
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        private static void CheckAndAddValuesInDictionary(Dictionary<string, string> PobjAssocialtedValues, string PsKey, string PsValue)
        {
            // The first value for a key wins, and later repeats are skipped, which avoids the
            // exception Dictionary.Add throws on a duplicate key.
            if (!PobjAssocialtedValues.ContainsKey(PsKey))
                PobjAssocialtedValues.Add(PsKey, PsValue);
        }

        /// <summary>
        /// Determines whether the work tracking document property exists.
        /// </summary>
        /// <param name="document">the document</param>
        /// <param name="propertyName">the name of the work tracking document property.</param>
        /// <returns>true or false</returns>
        private static bool DocumentPropertyExists(Microsoft.Office.Interop.Word.Document document, string propertyName)
        {
            var result = false;
            var customDocumentProperties = (Microsoft.Office.Core.DocumentProperties)document.CustomDocumentProperties;

            // A null or whitespace name, or a missing property collection, gives false without
            // scanning.
            if (!string.IsNullOrWhiteSpace(propertyName) && customDocumentProperties != null)
            {
                // Scans every property linearly, comparing names with ordinal, case-sensitive
                // equality, and does not stop at the first match.
                foreach (var documentProperty in customDocumentProperties)
                {
                    if (((Microsoft.Office.Core.DocumentProperty)documentProperty).Name == propertyName)
                    {
                        result = true;
                    }
                }
            }

            return result;
        }

        public static Dictionary<string, bool> GetAutoOpenWizardCustomProperties()
        {
            var LobjActiveDocument = Globals.ThisAddIn.Application.ActiveDocument;
            var LobjDictAutoWizardToOpen = new Dictionary<string, bool>();
            // The wizard list comes from the variables GetVariables returns for this namespace on
            // the active document.
            var LobjAllVariables = GetVariables(LobjActiveDocument, "urn:cpt:variables");

            if (LobjAllVariables.Wizard.Count > 0)
            {
                foreach (var LobjWizard in LobjAllVariables.Wizard)
                {
                    // Each wizard's property name comes from formatting the resource pattern with
                    // the wizard name.
                    var Key = string.Format(Resources.Auto_Open_Wizard_Document_Property, LobjWizard.Name);
                    if (DocumentPropertyExists(LobjActiveDocument, Key))
                    {
                        // Indexing by name is done only after the existence check has confirmed
                        // the property is present.
                        var LobjCustomDocumentProperty = ((Microsoft.Office.Core.DocumentProperties)LobjActiveDocument.CustomDocumentProperties)[Key];
                        // The stored property value must convert to bool. Two wizards producing
                        // the same key would make Add throw.
                        LobjDictAutoWizardToOpen.Add(LobjCustomDocumentProperty.Name, LobjCustomDocumentProperty.Value);
                    }
                }
            }
            return LobjDictAutoWizardToOpen;
        }

        /// <summary>
        /// Adds the property only when the value's runtime type matches propertyType exactly (an
        /// int, not a long, for NumberInteger) and the name is not already present; in every other
        /// case it silently does nothing.
        /// </summary>
        public static void AddCustomDocumentProperty(Microsoft.Office.Interop.Word.Document document, string propertyName, object propertyValue, DocumentPropertyTypes propertyType)
        {
            var customDocumentProperties = (Microsoft.Office.Core.DocumentProperties)document.CustomDocumentProperties;
            switch (propertyType)
            {
                case DocumentPropertyTypes.YesNo:
                    if (propertyValue is bool && DocumentPropertyExists(document, propertyName) == false)
                    {
                        // The second argument is LinkToContent, passed as false so the property
                        // holds a fixed value rather than one tied to document content.
                        customDocumentProperties.Add(propertyName, false, Microsoft.Office.Core.MsoDocProperties.msoPropertyTypeBoolean, Convert.ToBoolean(propertyValue), Missing.Value);
                    }

                    break;
                case DocumentPropertyTypes.Text:
                    if (propertyValue is string && DocumentPropertyExists(document, propertyName) == false)
                    {
                        customDocumentProperties.Add(propertyName, false, Microsoft.Office.Core.MsoDocProperties.msoPropertyTypeString, Convert.ToString(propertyValue), Missing.Value);
                    }

                    break;
                case DocumentPropertyTypes.DateTime:
                    if (propertyValue is DateTime && DocumentPropertyExists(document, propertyName) == false)
                    {
                        // Stored as a text property in sortable "s" format (year-month-day, "T",
                        // then time) with a literal Z appended; the value itself is not converted
                        // to UTC.
                        customDocumentProperties.Add(propertyName, false, Microsoft.Office.Core.MsoDocProperties.msoPropertyTypeString, string.Format("{0:s}Z", Convert.ToDateTime(propertyValue)), Missing.Value);
                    }

                    break;
                case DocumentPropertyTypes.NumberInteger:
                    if (propertyValue is int && DocumentPropertyExists(document, propertyName) == false)
                    {
                        // Integer and double values are also registered with the string property
                        // type.
                        customDocumentProperties.Add(propertyName, false, Microsoft.Office.Core.MsoDocProperties.msoPropertyTypeString, Convert.ToInt32(propertyValue), Missing.Value);
                    }

                    break;
                case DocumentPropertyTypes.NumberDouble:
                    if (propertyValue is double && DocumentPropertyExists(document, propertyName) == false)
                    {
                        customDocumentProperties.Add(propertyName, false, Microsoft.Office.Core.MsoDocProperties.msoPropertyTypeString, Convert.ToDouble(propertyValue), Missing.Value);
                    }

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Changes a property only when it already exists and the value's runtime type matches; it
        /// never creates a missing property.
        /// </summary>
        public static void UpdateCustomDocumentProperty(Microsoft.Office.Interop.Word.Document document, string propertyName, object propertyValue, DocumentPropertyTypes propertyType)
        {
            var customDocumentProperties = (Microsoft.Office.Core.DocumentProperties)document.CustomDocumentProperties;
            switch (propertyType)
            {
                case DocumentPropertyTypes.YesNo:
                    if (propertyValue is bool && DocumentPropertyExists(document, propertyName) == true)
                    {
                        // The old entry is removed first so that the re-added one, carrying the
                        // new value and type, is the only property under that name.
                        customDocumentProperties[propertyName].Delete();
                        customDocumentProperties.Add(propertyName, false, Microsoft.Office.Core.MsoDocProperties.msoPropertyTypeBoolean, Convert.ToBoolean(propertyValue), Missing.Value);
                    }

                    break;
                case DocumentPropertyTypes.Text:
                    if (propertyValue is string && DocumentPropertyExists(document, propertyName) == true)
                    {
                        customDocumentProperties[propertyName].Delete();
                        customDocumentProperties.Add(propertyName, false, Microsoft.Office.Core.MsoDocProperties.msoPropertyTypeString, Convert.ToString(propertyValue), Missing.Value);
                    }

                    break;
                case DocumentPropertyTypes.DateTime:
                    if (propertyValue is DateTime && DocumentPropertyExists(document, propertyName) == true)
                    {
                        customDocumentProperties[propertyName].Delete();
                        // Uses the same sortable-format-plus-Z text as AddCustomDocumentProperty,
                        // so added and updated dates read alike.
                        customDocumentProperties.Add(propertyName, false, Microsoft.Office.Core.MsoDocProperties.msoPropertyTypeString, string.Format("{0:s}Z", Convert.ToDateTime(propertyValue)), Missing.Value);
                    }

                    break;
                case DocumentPropertyTypes.NumberInteger:
                    if (propertyValue is int && DocumentPropertyExists(document, propertyName) == true)
                    {
                        customDocumentProperties[propertyName].Delete();
                        customDocumentProperties.Add(propertyName, false, Microsoft.Office.Core.MsoDocProperties.msoPropertyTypeString, Convert.ToInt32(propertyValue), Missing.Value);
                    }

                    break;
                case DocumentPropertyTypes.NumberDouble:
                    if (propertyValue is double && DocumentPropertyExists(document, propertyName) == true)
                    {
                        customDocumentProperties[propertyName].Delete();
                        customDocumentProperties.Add(propertyName, false, Microsoft.Office.Core.MsoDocProperties.msoPropertyTypeString, Convert.ToDouble(propertyValue), Missing.Value);
                    }

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Every listed type takes the same action, so propertyType only gates on being one of
        /// these five values; any other value deletes nothing.
        /// </summary>
        public static void DeleteCustomProperty(Microsoft.Office.Interop.Word.Document document, string propertyName, DocumentPropertyTypes propertyType)
        {
            var customDocumentProperties = (Microsoft.Office.Core.DocumentProperties)document.CustomDocumentProperties;
            switch (propertyType)
            {
                case DocumentPropertyTypes.YesNo:
                    // Deleting only after the existence check means a name that is absent is
                    // simply ignored.
                    if (DocumentPropertyExists(document, propertyName) == true)
                    {
                        customDocumentProperties[propertyName].Delete();
                    }

                    break;
                case DocumentPropertyTypes.Text:
                    if (DocumentPropertyExists(document, propertyName) == true)
                    {
                        customDocumentProperties[propertyName].Delete();
                    }

                    break;
                case DocumentPropertyTypes.DateTime:
                    if (DocumentPropertyExists(document, propertyName) == true)
                    {
                        customDocumentProperties[propertyName].Delete();
                    }

                    break;
                case DocumentPropertyTypes.NumberInteger:
                    if (DocumentPropertyExists(document, propertyName) == true)
                    {
                        customDocumentProperties[propertyName].Delete();
                    }

                    break;
                case DocumentPropertyTypes.NumberDouble:
                    if (DocumentPropertyExists(document, propertyName) == true)
                    {
                        customDocumentProperties[propertyName].Delete();
                    }

                    break;
                default:
                    break;
            }
        }
    }
}
