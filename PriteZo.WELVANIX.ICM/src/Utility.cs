/*
 * Keeps a Word add-in's variables, variable sets, wizards and content control references as custom
 * XML parts inside the document, and creates content controls for those variables. Reading goes
 * through GetCustomXMLPart, which takes the first part in a namespace, and the XML is then
 * deserialized into model objects. Writing works in one of two ways: a whole part is rebuilt from
 * a serialized model after every part in its namespace is deleted, or a single node is edited
 * through AddUpdateDeleteNode, whose add and update paths rebuild the urn:cpt:variables part from
 * an XmlDocument copy. Several writers use Globals.ThisAddIn.Application.ActiveDocument instead of
 * a passed document, so they assume the document being edited is the active one. Content control
 * insertion runs with track changes temporarily off and, when Word's version string does not start
 * with Resources.Addin_Version, inside a custom undo record, and finally blocks restore both.
 */
#region Using Directives

using ICSharpCode.SharpZipLib.Zip;
using log4net;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Text;
using System.Windows;
using System.Xml;
using PriteZo.WELVANIX.Framework.Client.Utils;
using Serializer = PriteZo.WELVANIX.Common.Library.Utils.Serializer;
using PriteZo.WELVANIX.ICM.Model;
using Variable = PriteZo.WELVANIX.ICM.Model.Variable;
using Variables = PriteZo.WELVANIX.ICM.Model.Variables;
using PriteZo.WELVANIX.ICM.Properties;
using PriteZo.WELVANIX.ICM.Ribbon;
using Application = System.Windows.Application;
using Clipboard = System.Windows.Forms.Clipboard;
using Content = Microsoft.Office.Core.CustomXMLPart;
using Document = Microsoft.Office.Interop.Word.Document;

#endregion

namespace PriteZo.WELVANIX.ICM
{
    public static partial class Utility
    {
        #region Public Static Variables

        /// <summary>
        /// These static members are shared by every caller for the life of the add-in, so each
        /// holds whatever value was set last.
        /// </summary>
        public static Document MobjWordDocument = null;
        public static string VariableSetDisplayName { get; set; }
        public static Range InnerTableSelection { get; set; }

        #endregion

        #region Public methods

        /// <summary>
        /// Method to Check if a document object is active and exists.
        /// </summary>
        /// <param name="PobjApplication"></param>
        /// <returns></returns>
        public static bool HasActiveDocument(Microsoft.Office.Interop.Word.Application PobjApplication)
        {
            // Starts false, and the empty catch keeps it false when either COM call throws, so any
            // failure reads as no active document.
            bool lbResult = false;
            try
            {
                // The && short-circuit means ActiveDocument is read only after Count shows at
                // least one open document.
                if (PobjApplication.Documents.Count > 0 && PobjApplication.ActiveDocument != null)
                {
                    lbResult = true;
                }
            }
            catch
            {
            }
            return lbResult;
        }

        /// <summary>
        /// Check is Content control object is created by this addin
        /// </summary>
        /// <param name="PobjContentControl"></param>
        /// <returns></returns>
        public static bool IsCPTControl(ContentControl PobjContentControl)
        {
            bool lbResult = false;
            // Only a non-null control whose title begins with Resources.frmAddVariable_lblCPT,
            // compared case-insensitively, counts as one of this add-in's controls; a null or
            // empty title returns false.
            if (PobjContentControl != null && !string.IsNullOrEmpty(PobjContentControl.Title) &&
                PobjContentControl.Title.StartsWith(Resources.frmAddVariable_lblCPT, StringComparison.OrdinalIgnoreCase))
            {
                lbResult = true;
            }
            return lbResult;
        }

        /// <summary>
        /// Method to load variable xml and read variable xml passed in method parameter.
        /// </summary>
        /// <param name="PobjWordDocument">Current word document object</param>
        /// <param name="PsNamespace">Namespace for custom xml part in which variables to be stored</param>
        /// <returns>returns object of variables class containing variable properties</returns>
        public static Variables GetVariables(Document PobjWordDocument, string PsNamespace)
        {
            // Starts from an empty Variables, so when the document has no part in PsNamespace the
            // caller gets an empty collection instead of null.
            Variables LobjVariables = new Variables();
            Content LobjContent = GetCustomXMLPart(PobjWordDocument, PsNamespace);
            if (LobjContent != null)
            {
                LobjVariables = Serializer.Deserialize<Variables>(LobjContent.XML);
            }
            LobjContent = null;
            return LobjVariables;
        }

        /// <summary>
        /// METhod to load variable xml and read the variables
        /// </summary>
        /// <param name="PobjWordDocument"></param>
        /// <param name="PsNamespace"></param>
        /// <param name="PobjCustomXMLPart"></param>
        /// <returns>returns object of variables class containing variable properties</returns>
        public static Variables GetVariables(Document PobjWordDocument, string PsNamespace, out Content PobjCustomXMLPart)
        {
            // Works like the overload above, but also hands back the part it read, or null, so the
            // caller can pass it to AddUpdateVariable without looking it up again.
            Variables LobjVariables = new Variables();
            PobjCustomXMLPart = GetCustomXMLPart(PobjWordDocument, PsNamespace);
            if (PobjCustomXMLPart != null)
            {
                LobjVariables = Serializer.Deserialize<Variables>(PobjCustomXMLPart.XML);
            }
            return LobjVariables;
        }

        /// <summary>
        /// Method to load ContentControlReferences XML and returns ContentControlReferences Object.
        /// Always returns not deleted references
        /// </summary>
        /// <param name="PobjWordDocument"></param>
        /// <param name="PsNamespace"></param>
        /// <returns>returns object of ContentControlReferences class</returns>
        public static ContentControlReferences GetCCReferences(Document PobjWordDocument, string PsNamespace, bool PbIncludeDeletedRef = false)
        {
            // Starts empty when no part exists in the namespace, so the Count check below runs on
            // an empty list.
            ContentControlReferences LobjContCntrRef = new ContentControlReferences();
            Content LobjContent = GetCustomXMLPart(PobjWordDocument, PsNamespace);
            if (LobjContent != null)
            {
                LobjContCntrRef = Serializer.Deserialize<ContentControlReferences>(LobjContent.XML);
            }
            // Deleted is a soft flag: unless PbIncludeDeletedRef is true, flagged references are
            // dropped from the returned list. Example: three stored references with one marked
            // Deleted give a list of two.
            if (LobjContCntrRef.ContentControlReference.Count != 0 && !PbIncludeDeletedRef)
            {
                LobjContCntrRef.ContentControlReference = LobjContCntrRef.ContentControlReference.Where(LobjCCRef => LobjCCRef.Deleted == false).ToList();
            }
            LobjContent = null;
            return LobjContCntrRef;
        }

        /// <summary>
        /// Method to load ContentControlReferences XML and returns ContentControlReference Object.
        /// Always returns not deleted references
        /// </summary>
        /// <param name="PobjWordDocument"></param>
        /// <param name="PsNamespace"></param>
        /// <returns>returns object of ContentControlReferences class and returns xml part</returns>
        public static ContentControlReferences GetCCReferences(Microsoft.Office.Interop.Word.Document PobjWordDocument, string PsNamespace,
            out Microsoft.Office.Core.CustomXMLPart PobjCustomXMLPart, bool PbIncludeDeletedRef = false)
        {
            // Same as the overload above, but also returns the part through the out parameter so a
            // caller can hand it to UpdateContentControlReferences or
            // DeleteContentControlReferences.
            ContentControlReferences LobjContCntrRef = new ContentControlReferences();
            PobjCustomXMLPart = GetCustomXMLPart(PobjWordDocument, PsNamespace);
            if (PobjCustomXMLPart != null)
            {
                LobjContCntrRef = Serializer.Deserialize<ContentControlReferences>(PobjCustomXMLPart.XML);
            }
            if (LobjContCntrRef.ContentControlReference.Count != 0 && !PbIncludeDeletedRef)
            {
                LobjContCntrRef.ContentControlReference = LobjContCntrRef.ContentControlReference.Where(LobjCCRef => LobjCCRef.Deleted == false).ToList();
            }
            return LobjContCntrRef;
        }

        /// <summary>
        /// Methog to customxmlpart based on namespace.
        /// </summary>
        /// <param name="PobjWordDocument">Current Word Document object</param>
        /// <param name="PsNamespace">Namespace for which we are retrieving xml parts</param>
        /// <returns></returns>
        public static Content GetCustomXMLPart(Document PobjWordDocument, string PsNamespace)
        {
            Content LobjContent = null;
            // SelectByNamespace returns every part whose root is in PsNamespace; an empty result
            // leaves the return value null.
            Microsoft.Office.Core.CustomXMLParts LobjXMLParts = PobjWordDocument.CustomXMLParts.SelectByNamespace(PsNamespace);
            if (LobjXMLParts.Count > 0)
            {
                // Office collections are 1-based, so index 1 is the first matching part, and any
                // further parts in the namespace are ignored.
                LobjContent = LobjXMLParts[1];
            }
            return LobjContent;
        }

        /// <summary>
        /// Method To Update Var XMl
        /// </summary>
        /// <param name="PobjWordDocument"></param>
        /// <param name="PobjVariables"></param>
        /// <param name="PsNamespace"></param>
        /// <returns></returns>
        private static Content UpdateVariablesXml(Document PobjWordDocument, Variables PobjVariables, string PsNamespace, string PsName = "")
        {
            Microsoft.Office.Core.CustomXMLParts LobjXMLParts = null;

            // The name is resolved in two steps and written back onto the passed object. An empty
            // Name becomes Resources.Variables_Xml_Default_Name, and then a non-empty PsName
            // overrides it. Example: Name "A" with PsName "B" gives "B"; Name empty with PsName ""
            // gives the default.
            if (string.IsNullOrEmpty(PobjVariables.Name))
            {
                PobjVariables.Name = Resources.Variables_Xml_Default_Name;
            }

            if (!string.IsNullOrEmpty(PsName))
            {
                PobjVariables.Name = PsName;
            }

            // Serialization happens before any part is removed, so a serialization error leaves
            // the document's existing parts unchanged.
            string LsVariablesXml = Serializer.Serialize(PobjVariables);

            if (!string.IsNullOrEmpty(PsNamespace))
            {
                LobjXMLParts = PobjWordDocument.CustomXMLParts.SelectByNamespace(PsNamespace);
            }

            //Always ensure only one custom xml part for variables
            if (LobjXMLParts != null && LobjXMLParts.Count > 0)
            {
                // Every existing part in the namespace is deleted first so that exactly one
                // remains after the Add below. If that Add fails, the namespace is left with no
                // part.
                foreach (var item in LobjXMLParts)
                {
                    ((Microsoft.Office.Core.CustomXMLPart)item).Delete();
                }
            }

            Content LobjContent = LobjXMLParts.Add(LsVariablesXml);
            // The root's Version attribute comes from the VARIABLES_XML_VERSION app setting;
            // ConfigurationManager returns null when that key is absent.
            string isValidXml = ConfigurationManager.AppSettings["VARIABLES_XML_VERSION"];
            SetAttributeValue(LobjContent.DocumentElement, "Version", isValidXml);

            LobjXMLParts = null;
            return LobjContent;
        }

        /// <summary>
        /// Method To Update CC references Xml
        /// </summary>
        /// <param name="PobjWordDocument"></param>
        /// <param name="PobjContentControlReferences"></param>
        /// <param name="PsNamespace"></param>
        /// <returns></returns>
        private static Content UpdateCCReferencesXml(Document PobjWordDocument, ContentControlReferences PobjContentControlReferences, string PsNamespace)
        {
            Microsoft.Office.Core.CustomXMLParts LobjXMLParts = null;

            // This uses the same delete-then-add rewrite as UpdateVariablesXml, but without name
            // defaulting or a Version attribute.
            string LsCCReferencesXml = Serializer.Serialize(PobjContentControlReferences);

            if (!string.IsNullOrEmpty(PsNamespace))
            {
                LobjXMLParts = PobjWordDocument.CustomXMLParts.SelectByNamespace(PsNamespace);
            }

            // All parts in the namespace are removed before the Add below, so at most one
            // references part exists afterwards.
            if (LobjXMLParts != null && LobjXMLParts.Count > 0)
            {
                foreach (var item in LobjXMLParts)
                {
                    ((Microsoft.Office.Core.CustomXMLPart)item).Delete();
                }
            }

            Content LobjContent = LobjXMLParts.Add(LsCCReferencesXml);
            LobjXMLParts = null;
            return LobjContent;
        }

        /// <summary>
        /// Method to Delete ContentControlReference
        /// </summary>
        /// <param name="PobjCustomXMLPart"></param>
        /// <param name="PobjReferencesToDelete"></param>
        public static void DeleteContentControlReferences(Microsoft.Office.Core.CustomXMLPart PobjCustomXMLPart, List<ContentControlReference> PobjReferencesToDelete)
        {
            // A null part or an empty list makes the call do nothing. Matching nodes are removed
            // from the live part in place, a hard delete, unlike the Deleted flag that
            // GetCCReferences filters on.
            if (PobjCustomXMLPart != null)
            {
                if (PobjReferencesToDelete.Count != 0)
                {
                    Microsoft.Office.Core.CustomXMLNode LobjRootNode = (Microsoft.Office.Core.CustomXMLNode)PobjCustomXMLPart.DocumentElement;

                    foreach (ContentControlReference LobjReference in PobjReferencesToDelete)
                    {
                        // Matches a child element named ContentControlReference, compared
                        // case-insensitively, that has an attribute named Resources.ID equal to
                        // the reference's ID. Only the first match for each reference is removed.
                        AddUpdateDeleteNode(LobjReference, LobjRootNode, new KeyValuePair<string, string>(Resources.ID, LobjReference.ID),
                                                                                Action.Delete, "ContentControlReference", true);
                    }
                }
            }
        }

        /// <summary>
        /// Method to update ContentControlReference node.
        /// </summary>
        /// <param name="LobjReferencesToUpdate"></param>
        /// <param name="PobjCustomXMLPart"></param>
        public static void UpdateContentControlReferences(List<ContentControlReference> LobjReferencesToUpdate, Microsoft.Office.Core.CustomXMLPart PobjCustomXMLPart)
        {

            if (PobjCustomXMLPart == null)
            {
                // With no existing part, an empty ContentControlReferences part is first written
                // to urn:cpt:ContentControlReferences of the active document, so the merge below
                // has XML to read.
                ContentControlReferences LobjReferencesToCreate = new ContentControlReferences();
                PobjCustomXMLPart = UpdateCCReferencesXml(Globals.ThisAddIn.Application.ActiveDocument, LobjReferencesToCreate, "urn:cpt:ContentControlReferences");
            }

            if (PobjCustomXMLPart != null)
            {
                if (LobjReferencesToUpdate.Count != 0)
                {
                    // Works on a deserialized copy of the whole part instead of editing nodes,
                    // then replaces the part wholesale.
                    ContentControlReferences LobjAllReferences = Serializer.Deserialize<ContentControlReferences>(PobjCustomXMLPart.XML);

                    foreach (ContentControlReference LobjReference in LobjReferencesToUpdate)
                    {
                        // This is an upsert by ID: any stored entry with the same ID is removed
                        // and the new one appended, so updated entries move to the end. Example:
                        // stored [A, B, C] updated with a new B becomes [A, C, B]; an unknown ID D
                        // gives [A, B, C, D].
                        LobjAllReferences.ContentControlReference = LobjAllReferences.ContentControlReference.Where(LobjCCRef => LobjCCRef.ID != LobjReference.ID).ToList();
                        LobjAllReferences.ContentControlReference.Add(LobjReference);
                    }
                    // Rewrites the part in its own namespace. By then the part object the caller
                    // passed has been deleted, and the replacement is kept only in this local
                    // parameter, so callers must fetch the part again before using it.
                    PobjCustomXMLPart = UpdateCCReferencesXml(Globals.ThisAddIn.Application.ActiveDocument, LobjAllReferences, PobjCustomXMLPart.NamespaceURI);
                }
            }
        }

        /// <summary>
        /// Method to Add or Update or Delete Node from given CustomXmlNode
        /// </summary>
        /// <param name="PobjObject"></param>
        /// <param name="PobjNode"></param>
        /// <param name="PobjKeyValuePair"></param>
        /// <param name="PobjAction"></param>
        /// <param name="PsBaseName"></param>
        /// <param name="IsVariable"></param>
        /// <param name="PobjDocument"></param>
        public static void AddUpdateDeleteNode<T>(T PobjObject, Microsoft.Office.Core.CustomXMLNode PobjNode, KeyValuePair<string, string> PobjKeyValuePair, Action PobjAction, string PsBaseName
                                                    , bool IsVariable = true, Microsoft.Office.Interop.Word.Document PobjDocument = null, string PobjMode = "")
        {
            // A null node or a null object makes the call do nothing for every action.
            if (PobjNode != null && PobjObject != null)
            {
                switch (PobjAction)
                {
                    case Action.Add:
                        // IsVariable takes priority. Otherwise a PobjMode of "Wizard", trimmed and
                        // compared case-sensitively, picks the wizard builder, and any other mode
                        // picks the variable-set builder.
                        if (IsVariable)
                        {
                            AddCustomXMLNode(PobjNode, PobjObject, PsBaseName, PobjDocument);
                        }
                        else if (PobjMode.Trim().Equals("Wizard"))
                        {
                            AddCustomXMLNodeForWizardSet(PobjNode, PobjObject, PsBaseName, PobjDocument);
                        }
                        else
                        {
                            AddCustomXMLNodeForVariableSet(PobjNode, PobjObject, PsBaseName, PobjDocument);
                        }
                        break;
                    case Action.Update:
                        {
                            // Update is delete-then-add. The first child whose element name
                            // matches PsBaseName case-insensitively, and which has an attribute
                            // named PobjKeyValuePair.Key (case-sensitive) with exactly that value,
                            // is removed from the live part. The add builder then reads
                            // PobjNode.XML without that child. If nothing matches, the object is
                            // simply added.
                            Microsoft.Office.Core.CustomXMLNode LobjChildItemNodeToReplace = PobjNode.ChildNodes.OfType<Microsoft.Office.Core.CustomXMLNode>()
                                                                                    .FirstOrDefault(LobjNode => LobjNode.BaseName.Equals(PsBaseName, StringComparison.OrdinalIgnoreCase)
                                                                                    && LobjNode.Attributes.OfType<Microsoft.Office.Core.CustomXMLNode>()
                                                                                    .Any(LobjAttr => LobjAttr.BaseName.Equals(PobjKeyValuePair.Key) && LobjAttr.NodeValue == PobjKeyValuePair.Value));
                            if (LobjChildItemNodeToReplace != null)
                            {
                                LobjChildItemNodeToReplace.Delete();
                            }
                            if (IsVariable)
                            {
                                AddCustomXMLNode(PobjNode, PobjObject, PsBaseName, PobjDocument);
                            }
                            else if (PobjMode.Trim().Equals("Wizard"))
                            {
                                AddCustomXMLNodeForWizardSet(PobjNode, PobjObject, PsBaseName, PobjDocument);
                            }
                            else
                            {
                                AddCustomXMLNodeForVariableSet(PobjNode, PobjObject, PsBaseName, PobjDocument);
                            }
                        }
                        break;
                    case Action.Delete:
                        {
                            // Delete uses the same match as Update and removes only the first
                            // matching child from the live part. Unlike Add and Update, no part is
                            // rebuilt and no other part is touched.
                            Microsoft.Office.Core.CustomXMLNode LobjChildItemNodeToDelete = PobjNode.ChildNodes.OfType<Microsoft.Office.Core.CustomXMLNode>()
                                                                                   .FirstOrDefault(LobjNode => LobjNode.BaseName.Equals(PsBaseName, StringComparison.OrdinalIgnoreCase)
                                                                                   && LobjNode.Attributes.OfType<Microsoft.Office.Core.CustomXMLNode>()
                                                                                   .Any(LobjAttr => LobjAttr.BaseName.Equals(PobjKeyValuePair.Key) && LobjAttr.NodeValue == PobjKeyValuePair.Value));
                            if (LobjChildItemNodeToDelete != null)
                            {
                                LobjChildItemNodeToDelete.Delete();
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Method To Add node into custom xml.
        /// </summary>
        /// <param name="PobjCustomXMLNode"></param>
        /// <param name="PobjValue"></param>
        /// <param name="PsBaseName"></param>
        /// <param name="PobjDocument"></param>
        private static void AddCustomXMLNode<T>(Microsoft.Office.Core.CustomXMLNode PobjCustomXMLNode, T PobjValue, string PsBaseName, Microsoft.Office.Interop.Word.Document PobjDocument = null)
        {

            // Edits a detached XmlDocument copy of the node's XML, so the live node is not
            // changed. The result reaches the document only when AddXmlDeclarationToCustomXmlPart
            // replaces the variables part.
            XmlDocument LobjXmlDoc = new XmlDocument();
            LobjXmlDoc.LoadXml(PobjCustomXMLNode.XML);
            // The new element is always named Variable, in the node's namespace, whatever
            // PsBaseName holds.
            System.Xml.XmlElement LobjNewXmlElement = LobjXmlDoc.CreateElement("Variable", PobjCustomXMLNode.NamespaceURI);
            var LobjVariableToAdd = System.Xml.Linq.XElement.Parse(Serializer.Serialize<T>(PobjValue));

            // Only the attributes of the serialized root are copied to the new element, and any
            // child elements of the serialized object are dropped. Attributes whose local name
            // matches Resources.XSI or Resources.XSD, compared case-insensitively, are skipped.
            foreach (var LobjAttribute in LobjVariableToAdd.Attributes())
            {
                if (!LobjAttribute.Name.LocalName.Equals(Resources.XSI, StringComparison.OrdinalIgnoreCase) && !LobjAttribute.Name.LocalName.Equals(Resources.XSD, StringComparison.OrdinalIgnoreCase))
                {
                    LobjNewXmlElement.SetAttribute(LobjAttribute.Name.LocalName, LobjAttribute.Value);
                }
            }

            // The element is inserted before the first child of the document's first node, so the
            // newest variable comes first. This assumes that first node is the root, with no
            // declaration before it. When the root has no children the reference is null, and
            // XmlNode.InsertBefore then appends.
            LobjXmlDoc.DocumentElement.InsertBefore(LobjNewXmlElement, LobjXmlDoc.FirstChild.FirstChild);
            AddXmlDeclarationToCustomXmlPart(PobjDocument, LobjXmlDoc);
        }

        /// <summary>
        /// Method to Add variable Set into custom xml
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="PobjCustomXMLNode"></param>
        /// <param name="PobjValue"></param>
        /// <param name="PsBaseName"></param>
        /// <param name="PobjDocument"></param>
        private static void AddCustomXMLNodeForWizardSet<T>(Microsoft.Office.Core.CustomXMLNode PobjCustomXMLNode, T PobjValue, string PsBaseName, Microsoft.Office.Interop.Word.Document PobjDocument)
        {
            XmlDocument LobjXmlDoc = new XmlDocument();
            LobjXmlDoc.LoadXml(PobjCustomXMLNode.XML);
            // Unlike AddCustomXMLNode, the new element takes its name from PsBaseName.
            System.Xml.XmlElement LobjNewXmlElement = LobjXmlDoc.CreateElement(PsBaseName, PobjCustomXMLNode.NamespaceURI);
            var LobjVariableSetsToAdd = System.Xml.Linq.XElement.Parse(Serializer.Serialize<T>(PobjValue));

            foreach (var LobjAttribute in LobjVariableSetsToAdd.Attributes())
            {
                // Besides the XSI and XSD names, this also skips a default namespace declaration,
                // which LINQ to XML exposes with local name xmlns.
                if (!LobjAttribute.Name.LocalName.Equals(Resources.XSI, StringComparison.OrdinalIgnoreCase) && !LobjAttribute.Name.LocalName.Equals(Resources.XSD, StringComparison.OrdinalIgnoreCase) && !LobjAttribute.Name.LocalName.Equals("xmlns", StringComparison.OrdinalIgnoreCase))
                {
                    LobjNewXmlElement.SetAttribute(LobjAttribute.Name.LocalName, LobjAttribute.Value);
                }
            }
            // Descendants() walks every level below the serialized root, not just direct children.
            // Each descendant becomes a flat Variable child carrying only a Resources.ID attribute
            // set to that descendant's first attribute value, so each descendant needs at least
            // one attribute. Example: a root holding two elements with first attributes 1 and 2
            // yields two Variable children with IDs 1 and 2.
            var LobjDescendants = LobjVariableSetsToAdd.Descendants();
            foreach (var LobjDescendant in LobjDescendants)
            {
                System.Xml.XmlNode LobjCcNode = LobjXmlDoc.CreateElement("Variable", PobjCustomXMLNode.NamespaceURI);
                System.Xml.XmlAttribute LobjCcNodeTagAttribute = LobjXmlDoc.CreateAttribute(Resources.ID);
                LobjCcNodeTagAttribute.Value = LobjDescendant.FirstAttribute.Value;
                LobjCcNode.Attributes.Append(LobjCcNodeTagAttribute);
                LobjNewXmlElement.AppendChild(LobjCcNode);
            }

            // Sets are placed after the root's last child, while single variables go to the front.
            // With an empty root the reference is null, and InsertAfter then places the element at
            // the start.
            LobjXmlDoc.DocumentElement.InsertAfter(LobjNewXmlElement, LobjXmlDoc.FirstChild.LastChild);
            AddXmlDeclarationToCustomXmlPart(PobjDocument, LobjXmlDoc);

        }

        /// <summary>
        /// Method to Add variable Set into custom xml
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="PobjCustomXMLNode"></param>
        /// <param name="PobjValue"></param>
        /// <param name="PsBaseName"></param>
        /// <param name="PobjDocument"></param>
        private static void AddCustomXMLNodeForVariableSet<T>(Microsoft.Office.Core.CustomXMLNode PobjCustomXMLNode, T PobjValue, string PsBaseName, Microsoft.Office.Interop.Word.Document PobjDocument)
        {
            // The build here is the same as in AddCustomXMLNodeForWizardSet; the two differ only
            // in which PobjMode selects them in AddUpdateDeleteNode.
            XmlDocument LobjXmlDoc = new XmlDocument();
            LobjXmlDoc.LoadXml(PobjCustomXMLNode.XML);
            System.Xml.XmlElement LobjNewXmlElement = LobjXmlDoc.CreateElement(PsBaseName, PobjCustomXMLNode.NamespaceURI);
            var LobjVariableSetsToAdd = System.Xml.Linq.XElement.Parse(Serializer.Serialize<T>(PobjValue));

            foreach (var LobjAttribute in LobjVariableSetsToAdd.Attributes())
            {
                if (!LobjAttribute.Name.LocalName.Equals(Resources.XSI, StringComparison.OrdinalIgnoreCase) && !LobjAttribute.Name.LocalName.Equals(Resources.XSD, StringComparison.OrdinalIgnoreCase) && !LobjAttribute.Name.LocalName.Equals("xmlns", StringComparison.OrdinalIgnoreCase))
                {
                    LobjNewXmlElement.SetAttribute(LobjAttribute.Name.LocalName, LobjAttribute.Value);
                }
            }
            var LobjDescendants = LobjVariableSetsToAdd.Descendants();
            foreach (var LobjDescendant in LobjDescendants)
            {
                System.Xml.XmlNode LobjCcNode = LobjXmlDoc.CreateElement("Variable", PobjCustomXMLNode.NamespaceURI);
                System.Xml.XmlAttribute LobjCcNodeTagAttribute = LobjXmlDoc.CreateAttribute(Resources.ID);
                LobjCcNodeTagAttribute.Value = LobjDescendant.FirstAttribute.Value; ;
                LobjCcNode.Attributes.Append(LobjCcNodeTagAttribute);
                LobjNewXmlElement.AppendChild(LobjCcNode);
            }

            LobjXmlDoc.DocumentElement.InsertAfter(LobjNewXmlElement, LobjXmlDoc.FirstChild.LastChild);
            AddXmlDeclarationToCustomXmlPart(PobjDocument, LobjXmlDoc);
        }

        /// <summary>
        /// Method to Add XML Declaration to Custom XML Part
        /// </summary>
        /// <param name="PobjDocument"></param>
        /// <param name="LobjXmlDoc"></param>
        private static void AddXmlDeclarationToCustomXmlPart(Microsoft.Office.Interop.Word.Document PobjDocument, XmlDocument LobjXmlDoc)
        {
            // Always targets urn:cpt:variables of PobjDocument, whichever part the edited node
            // came from. Every part there is deleted before the rebuilt XML is added as a new
            // part.
            Microsoft.Office.Core.CustomXMLParts LobjXMLParts = PobjDocument.CustomXMLParts.SelectByNamespace("urn:cpt:variables");
            //Always ensure only one custom xml part for variables
            if (LobjXMLParts != null && LobjXMLParts.Count > 0)
            {
                foreach (var item in LobjXMLParts)
                {
                    ((Microsoft.Office.Core.CustomXMLPart)item).Delete();
                }
            }

            // An existing declaration has its encoding changed to utf-16; otherwise a version 1.0
            // utf-16 declaration is inserted before the root.
            XmlDeclaration xmldecl = LobjXmlDoc.ChildNodes.OfType<XmlDeclaration>().FirstOrDefault();
            if (xmldecl == null)
            {
                xmldecl = LobjXmlDoc.CreateXmlDeclaration("1.0", "utf-16", null);
                XmlElement root = LobjXmlDoc.DocumentElement;
                LobjXmlDoc.InsertBefore(xmldecl, root);
            }
            else
            {
                xmldecl.Encoding = "utf-16";
            }
            // OuterXml includes the declaration, so the new part's XML starts with it.
            PobjDocument.CustomXMLParts.Add(LobjXmlDoc.OuterXml);
        }

        /// <summary>
        /// Method to Disable TrackChanges If Needed
        /// </summary>
        /// <param name="LobjVariable"></param>
        /// <returns></returns>
        public static bool IsDisabledTrackChangesIfNeeded(Document PobjActiveDocument, Variable LobjVariable, bool LbTrackRevisions)
        {
            // The condition groups as (tracking on and Type equals the literal string) or (Type
            // equals Resources.Variable_DataType_Image). The inner check then requires tracking on
            // again, so the confirmation step runs only when tracking is on and Type equals either
            // image string.
            if (LbTrackRevisions && LobjVariable.Type.Equals("Variable_DataType_Image") || LobjVariable.Type.Equals(Resources.Variable_DataType_Image))
            {
                if (LbTrackRevisions)
                {
                    // Returns false only when ConfirmDisableTrackChanges returns false. Otherwise
                    // tracking is switched off on Globals.ThisAddIn.Application.ActiveDocument.
                    // Every other path returns true with nothing changed, so true means "proceed",
                    // not "tracking was toggled".
                    if (!ConfirmDisableTrackChanges(PobjActiveDocument, LbTrackRevisions))
                    {
                        return false;
                    }
                    else
                    {
                        Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions = false;
                        return true;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Method to Add Content Control.
        /// </summary>
        /// <param name="PobjActiveDocument"></param>
        /// <param name="PsContentControlTitle"></param>
        /// <param name="PobjVariable"></param>
        public static void AddContentControl(Document PobjActiveDocument, Variable PobjVariable, string PsContentControlTitle)
        {
            bool CustomRecordStarted = false;
            // The flag is raised for the whole insertion and cleared in finally, which also runs
            // on early returns and exceptions.
            Globals.ThisAddIn.MbIsExitEventHandlerDisabled = true;
            // Captured before anything changes, so finally can tell whether tracking was switched
            // off during this call.
            bool LbTrackRevisions = Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions;
            bool LbTrackChangesToggled = false;

            try
            {
                // The selection's enclosing content control is checked against the variable and
                // title. On failure nothing is changed, and because LbTrackChangesToggled is still
                // false, finally only clears the flag.
                if (!CheckSelectedRangeIsValid(GetParentContentControlFromSelection(PobjActiveDocument.Application.Selection), PobjVariable, PsContentControlTitle))
                {
                    return;
                }

                // True here means insertion may go ahead, whether or not tracking was switched
                // off; false means the confirmation was declined and nothing else is done.
                LbTrackChangesToggled = IsDisabledTrackChangesIfNeeded(PobjActiveDocument, PobjVariable, LbTrackRevisions);
                if (!LbTrackChangesToggled)
                {
                    return;
                }

                //30 Aug, 2017: CPT_Issue11: If user adds a CP through ribbon, the actions (wether failed or success) add to the user’s undo/redo stack
                if (!Globals.ThisAddIn.Application.Version.StartsWith(Resources.Addin_Version) && !Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord)
                {
                    // A custom undo record is opened only when Word's version does not start with
                    // Resources.Addin_Version and no custom record is already recording.
                    // CustomRecordStarted ensures finally ends only a record opened here, never an
                    // outer one.
                    Globals.ThisAddIn.Application.UndoRecord.StartCustomRecord(Resources.CPTClipboardActionName);
                    CustomRecordStarted = true;
                }

                // Creation and binding happen in AddContentControlAndSetBinding; a null result
                // skips the selection step.
                Microsoft.Office.Interop.Word.ContentControl LobjContentControl = AddContentControlAndSetBinding(PobjActiveDocument, PobjVariable, PsContentControlTitle);

                // Select the range only where the content control was created
                if (LobjContentControl != null)
                {
                    SelectRangeFromContentControl(LobjContentControl);
                    LobjContentControl = null;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the caller gets no signal that
                // insertion failed.
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "AddContentControl", ex.ToString(), LogLevel.Error);
            }
            finally
            {
                Globals.ThisAddIn.MbIsExitEventHandlerDisabled = false;
                // Tracking is restored only when this call got past the confirmation and the
                // current state differs from the captured one. It is set to true because the only
                // change made on this path is switching tracking off.
                if (LbTrackChangesToggled && LbTrackRevisions != Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions)
                {
                    Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions = true;
                }
                //30 Aug, 2017: CPT_Issue11: If user adds a CP through ribbon, the actions (wether failed or success) add to the user’s undo/redo stack
                if (CustomRecordStarted)
                {
                    Globals.ThisAddIn.Application.UndoRecord.EndCustomRecord();
                }
            }
        }

        /// <summary>
        /// Method to add contentControl.
        /// </summary>
        /// <param name="PobjDocument"></param>
        /// <param name="PobjCCRange"></param>
        /// <param name="PobjVariable"></param>
        /// <param name="PsTitle"></param>
        /// <returns></returns>
        public static ContentControl AddContentControl(Document PobjDocument, Range PobjCCRange, Variable PobjVariable, string PsTitle, bool PbIsContentControlisGoingToRecreate = false, Variables PobjVariables = null)
        {
            // For callers that already have a target range, this passes it straight to
            // AddContentControlAndSetBinding and returns the created control.
            return AddContentControlAndSetBinding(PobjDocument, PobjVariable, PsTitle, PobjCCRange);
        }

        /// <summary>
        /// Method to add Placeholder Text
        /// </summary>
        /// <param name="PobjContentControl"></param>
        private static void SetPlaceholderText(Document PobjDocument, Variable PobjVariable, Microsoft.Office.Interop.Word.ContentControl LobjContentControl, Range PobjRange)
        {
            // Tracking is switched off so the text reset and placeholder change are not recorded
            // as revisions; finally switches it back on only if it was on before and is still off.
            bool LbTrackRevisions = PobjDocument.TrackRevisions;
            try
            {
                if (LbTrackRevisions)
                {
                    PobjDocument.TrackRevisions = false;
                }
                // If design mode is on, it is switched off for the edits below and switched back
                // on after them.
                var FormsDesign = PobjDocument.FormsDesign;
                if (FormsDesign)
                {
                    PobjDocument.ToggleFormsDesign();
                }

                // CPT_Issue66: When picture CP is deleted and back button clicked then content is appplying the contents in ICM window
                //Issue was becuase of PobjRange is null when back button clicked and using LobjContentControl.Range.Text = "".
                //So Added a condition for PobjRange == null
                if (PobjRange == null
                    && LobjContentControl.Type != WdContentControlType.wdContentControlDropdownList 
                    && LobjContentControl.Type != WdContentControlType.wdContentControlPicture
                    && LobjContentControl.Type != WdContentControlType.wdContentControlCheckBox)
                {
                    LobjContentControl.Range.Text = "";
                }

                // A placeholder is set only when ShowPlaceholderText is true and the text is
                // non-empty. With both building-block arguments null, the plain text argument
                // supplies the placeholder.
                if (PobjVariable.ShowPlaceholderText && !string.IsNullOrEmpty(PobjVariable.PlaceholderText))
                {
                    LobjContentControl.SetPlaceholderText(null, null, PobjVariable.PlaceholderText);
                }

                if (FormsDesign)
                {
                    PobjDocument.ToggleFormsDesign();
                }
            }
            finally
            {
                if (LbTrackRevisions && !PobjDocument.TrackRevisions)
                {
                    PobjDocument.TrackRevisions = true;
                }
            }
        }

        /// <summary>
        /// Method to Set Date Storage
        /// </summary>
        /// <param name="PobjVariable"></param>
        /// <param name="PobjDateContentControl"></param>
        public static void SetDateStorageFormat(Variable PobjVariable, ContentControl PobjDateContentControl)
        {
            // Uses exact, case-sensitive matches against three resource strings. An empty or
            // unrecognised format leaves the control's storage format unchanged.
            if (!string.IsNullOrEmpty(PobjVariable.DateStorageFormat))
            {
                if (PobjVariable.DateStorageFormat.Equals(Resources.frmAddVariable_cbDateStorageFormat_TextOnly))
                {
                    PobjDateContentControl.DateStorageFormat = WdContentControlDateStorageFormat.wdContentControlDateStorageText;
                }
                else if (PobjVariable.DateStorageFormat.Equals(Resources.frmAddVariable_cbDateStorageFormat_DateOnly))
                {
                    PobjDateContentControl.DateStorageFormat = WdContentControlDateStorageFormat.wdContentControlDateStorageDate;
                }
                else if (PobjVariable.DateStorageFormat.Equals(Resources.frmAddVariable_cbDateStorageFormat_DateAndTime))
                {
                    PobjDateContentControl.DateStorageFormat = WdContentControlDateStorageFormat.wdContentControlDateStorageDateTime;
                }
            }
        }

        /// <summary>
        /// Method to Set Content Control Properties Using Variable
        /// </summary>
        /// <param name="LobjVariable"></param>
        /// <param name="PsContentControlTitle"></param>
        /// <param name="LobjContentControl"></param>
        public static void SetContentControlPropertiesUsingVariable(Variable PobjVariable, string PsContentControlTitle, ContentControl PobjContentControl)
        {
            PobjContentControl.Title = PsContentControlTitle;
            PobjContentControl.Tag = PobjVariable.Tags;
            // The control is locked against deletion whenever the variable allows multiple
            // controls, even if AllowCCDeletion is true; otherwise locking follows
            // AllowCCDeletion. Example: AllowMultiple false with AllowCCDeletion true gives false,
            // while AllowMultiple true gives true.
            PobjContentControl.LockContentControl = PobjVariable.AllowMultiple || !PobjVariable.AllowCCDeletion;
            // Contents are locked exactly when AllowCCEditing is false.
            PobjContentControl.LockContents = !PobjVariable.AllowCCEditing;
        }

        /// <summary>
        /// Method To AddUpdate Variable
        /// </summary>
        /// <param name="PobjCustomXMLPart"></param>
        /// <param name="PobjVariable"></param>
        /// <param name="PobjAction"></param>
        /// <param name="PobjDocument"></param>
        public static void AddUpdateVariable(Microsoft.Office.Core.CustomXMLPart PobjCustomXMLPart, Variable PobjVariable, Action PobjAction, Microsoft.Office.Interop.Word.Document PobjDocument = null)
        {
            if (PobjCustomXMLPart == null)
            {
                Variables LobjVariables = new Variables();
                // Without a part, an empty Variables part with the default name is first written
                // to urn:cpt:variables of the active document, and the variable is then added to
                // it.
                PobjCustomXMLPart = UpdateVariablesXml(Globals.ThisAddIn.Application.ActiveDocument, LobjVariables, "urn:cpt:variables", "");
            }
            if (PobjCustomXMLPart != null)
            {
                if (PobjVariable != null)
                {
                    // Variables are matched on their Name attribute, so Update and Delete locate
                    // the stored node by the variable's current VariableName.
                    KeyValuePair<string, string> LobjKeyValuePair = new KeyValuePair<string, string>("Name", PobjVariable.VariableName);
                    // Passing IsVariable as true sends Add and Update to AddCustomXMLNode, which
                    // always builds a Variable element.
                    AddUpdateDeleteNode<Variable>(PobjVariable, PobjCustomXMLPart.DocumentElement, LobjKeyValuePair, PobjAction, "Variable", true, PobjDocument);
                }
            }
        }

        /// <summary>
        /// Method To AddUpdate VariableSet
        /// </summary>
        /// <param name="PobjCustomXMLPart"></param>
        /// <param name="PobjVariable"></param>
        /// <param name="PobjAction"></param>
        /// <param name="PobjDocument"></param>
        public static void AddUpdateVariableSet(Microsoft.Office.Core.CustomXMLPart PobjCustomXMLPart, VariableSet PobjVariable, string PobjEditVeriableSet, Action PobjAction, Microsoft.Office.Interop.Word.Document PobjDocument)
        {
            // A null part makes this call do nothing; unlike AddUpdateVariable, no part is created
            // here.
            if (PobjCustomXMLPart == null)
            {
                VariableSet LobjVariables = new VariableSet();
            }
            if (PobjCustomXMLPart != null)
            {
                if (PobjVariable != null)
                {
                    // The match key comes from PobjEditVeriableSet, passed separately from the
                    // set, so an Update can find the stored entry under a name other than the
                    // set's own.
                    KeyValuePair<string, string> LobjKeyValuePair = new KeyValuePair<string, string>("Name", PobjEditVeriableSet);
                    // IsVariable false with the default empty mode always selects the variable-set
                    // builder.
                    AddUpdateDeleteNode<VariableSet>(PobjVariable, PobjCustomXMLPart.DocumentElement, LobjKeyValuePair, PobjAction, "VariableSet", false, PobjDocument);
                }
            }
        }

        /// <summary>
        /// Method To AddUpdate Wizard Sets
        /// </summary>
        /// <param name="PobjCustomXMLPart"></param>
        /// <param name="PobjVariable"></param>
        /// <param name="PobjEditVeriableSet"></param>
        /// <param name="PobjAction"></param>
        /// <param name="PobjDocument"></param>
        public static void AddUpdateWizard(Microsoft.Office.Core.CustomXMLPart PobjCustomXMLPart, Wizard PobjVariable, string PobjEditVeriableSet, Action PobjAction, Microsoft.Office.Interop.Word.Document PobjDocument, string PobjMode)
        {
            // A null part makes this call do nothing; no wizard part is created here.
            if (PobjCustomXMLPart == null)
            {
                Wizard LobjVariables = new Wizard();
            }
            if (PobjCustomXMLPart != null)
            {
                if (PobjVariable != null)
                {
                    KeyValuePair<string, string> LobjKeyValuePair = new KeyValuePair<string, string>("Name", PobjEditVeriableSet);
                    // PobjMode picks the builder: only "Wizard", after trimming, selects the
                    // wizard builder, and any other value selects the variable-set builder, which
                    // builds the element the same way.
                    AddUpdateDeleteNode<Wizard>(PobjVariable, PobjCustomXMLPart.DocumentElement, LobjKeyValuePair, PobjAction, "Wizard", false, PobjDocument, PobjMode);
                }
            }
        }

        /// <summary>
        /// Method to test weather the string passed is valid XML or not
        /// </summary>
        /// <param name="PsXMLString">XML string to test</param>
        /// <returns>True if valid XML , False if Invalid XML</returns>
        /// /// <remarks>If we pass a single char in the same case it will also get converted to XML , So before parsing to XML check the length (greater than 1) of the string </remarks>

        public static bool IsValidXml(this string PsXMLString)
        {
            // This is an extension method on string. Any load failure, including null or empty
            // input, returns false, and the parsed document is discarded.
            try
            {
                XmlDocument LobjXmlDocument = new XmlDocument();
                LobjXmlDocument.LoadXml(PsXMLString);
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

    }
}
