using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using PriteZo.WELVANIX.ICM.Model;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.ICM.Properties;
using Microsoft.Office.Core;
using System.IO;
using Word = Microsoft.Office.Interop.Word;
using System.Xaml;
using Variable = PriteZo.WELVANIX.ICM.Model.Variable;
using Variables = PriteZo.WELVANIX.ICM.Model.Variables;

namespace PriteZo.WELVANIX.ICM
{
    public static partial class Utility
    {
        /// <summary>
        /// To Create Rich Text Content Control.
        /// </summary>
        /// <param name="PobjDocument">Object reference to the document where the Content Control is to be added.</param>
        /// <param name="PobjVariable">Object reference to the variable for which the Content Control is to be added.</param>
        /// <param name="PsContentControlTitle">Title of the Content Control.</param>
        /// <param name="PobjRange">Range to insert the Content Control.</param>
        /// <returns>Returns Content Control.</returns>
        private static ContentControl CreateRichTextContentControl(Document PobjDocument, Variable PobjVariable, string PsContentControlTitle, Range PobjRange = null)
        {
            // The flag stays false while the control is created and configured, and the finally
            // block restores it to true even if creation throws.
            try
            {
                Globals.ThisAddIn.MbIsSetBindingofNewlyAddedContentControl = false;
                // Without a range, Add is called with no arguments and Word's default type and
                // placement apply.
                ContentControl LobjContentControl = PobjRange != null ? PobjDocument.ContentControls.Add(WdContentControlType.wdContentControlRichText, PobjRange) : PobjDocument.ContentControls.Add();

                LobjContentControl.Title = PsContentControlTitle;

                LobjContentControl.Tag = PobjVariable.Tags;

                // Locked against deletion when multiple instances are allowed, or when deletion is
                // disallowed for the variable.
                LobjContentControl.LockContentControl = PobjVariable.AllowMultiple || !PobjVariable.AllowCCDeletion;

                //If addin is using placholder text, bind event and get the binding to be added from variable tags
                if (PobjVariable.ShowPlaceholderText && !string.IsNullOrEmpty(PobjVariable.PlaceholderText))
                {
                    // Placeholder text is only set when it is both enabled and non-empty.
                    SetPlaceholderText(PobjDocument, PobjVariable, LobjContentControl, PobjRange);
                }

                // Handlers are bound after Title and Tag are set.
                BindEventHandlersByType(PobjDocument, LobjContentControl, EventHandlerAction.Bind);

                return LobjContentControl;
            }

            finally { Globals.ThisAddIn.MbIsSetBindingofNewlyAddedContentControl = true; }
        }

        /// <summary>
        /// To check if parent or child can be delete or not.
        /// </summary>       
        /// <param name="PobjParentContentControls">Collection of parent ContentControl</param>        
        /// <returns>Returns Content Control.</returns>
        public static List<ContentControl> GetContentControlsToDelete(List<ContentControl> PobjParentContentControls)
        {
            List<ContentControl> llstContentControlsToDelete = new List<ContentControl>();

            // Built from an empty list, so this starts empty. Parent IDs are never added to it, so
            // only child controls are de-duplicated.
            List<string> llstVariablesAlreadyIdentifiedForDeletion = llstContentControlsToDelete.Select(LobjCC => LobjCC.ID).ToList();

            foreach (ContentControl LobjParentContentControl in PobjParentContentControls)
            {
                llstContentControlsToDelete.Add(LobjParentContentControl); //Add parent content control to be deleted

                // Only tagged nested controls are collected. ToList takes a snapshot of the COM
                // collection before iterating.
                foreach (ContentControl LobjChildContentControl in LobjParentContentControl.Range.ContentControls.OfType<ContentControl>().Where(LobjCC => !string.IsNullOrEmpty(LobjCC.Tag)).ToList()) //loop all the child content controls and Add child content control to be deleted
                {
                    if (!llstVariablesAlreadyIdentifiedForDeletion.Contains(LobjChildContentControl.ID))
                    {
                        llstContentControlsToDelete.Add(LobjChildContentControl); //Add child content control to be deleted

                        llstVariablesAlreadyIdentifiedForDeletion.Add(LobjChildContentControl.ID);
                    }
                }
            }

            return llstContentControlsToDelete;
        }

        /// <summary>
        /// To check if parent or child can be delete or not.
        /// </summary>       
        /// <param name="PobjParentContentControl">Object reference to the parent Content Controls Selected for Content Controls.</param>        
        /// <returns>Returns list of content controls.</returns>
        public static List<ContentControl> GetContentControlsToDelete(ContentControl PobjParentContentControl)
        {
            List<ContentControl> llstContentControlsToDelete = new List<ContentControl>();

            List<string> llstVariablesAlreadyIdentifiedForDeletion = llstContentControlsToDelete.Select(LobjCC => LobjCC.ID).ToList();

            llstContentControlsToDelete.Add(PobjParentContentControl); //Add parent content control to be deleted

            foreach (ContentControl LobjChildContentControl in PobjParentContentControl.Range.ContentControls.OfType<ContentControl>().Where(LobjCC => !string.IsNullOrEmpty(LobjCC.Tag)).ToList()) //loop all the child content controls and Add child content control to be deleted
            {
                if (!llstVariablesAlreadyIdentifiedForDeletion.Contains(LobjChildContentControl.ID))
                {
                    llstContentControlsToDelete.Add(LobjChildContentControl); //Add child content control to be deleted

                    llstVariablesAlreadyIdentifiedForDeletion.Add(LobjChildContentControl.ID);
                }
            }

            return llstContentControlsToDelete;
        }

        /// <summary>
        /// To get reused content controls to delete (in case "delete all other instances of a re-used variable is checked).
        /// </summary>
        /// <param name="PobjDocument">Object reference to the active document.</param>
        /// <param name="PobjVariables">Object reference to the loaded variables.</param>
        /// <param name="PobjContentControlsInTheSelection">Object reference to the variable controls in the selection.</param>
        /// <param name="PbSkipExisting">bool to skip existing</param>
        /// <returns></returns>
        public static List<ContentControl> GetReusedControlsToDelete(Document PobjDocument, Variables PobjVariables, List<ContentControl> PobjContentControlsInTheSelection, List<string> PsSelectedContentControlIDs = null, bool PbSkipExisting = false)
        {
            // This is the caller's list itself, not a copy. Controls found below are appended to
            // it, and that same list is returned.
            List<ContentControl> llstContentControlsToDelete = PobjContentControlsInTheSelection;

            List<string> llstSelectedContentControlIDs = new List<string>();
            if (PsSelectedContentControlIDs != null)
            {
                // The caller's ID list is reused as well, so IDs added here, including those from
                // the recursive call, are visible to the caller.
                llstSelectedContentControlIDs = PsSelectedContentControlIDs;

            }
            PobjContentControlsInTheSelection.ForEach(LobjCC => llstSelectedContentControlIDs.Add(LobjCC.ID)); //collect selected ccs IDs to avoid duplicate removal of same ccs

            //loop all the variables in the selection separated by variable
            foreach (var LobjContentControlGroup in PobjContentControlsInTheSelection.Where(LobjCC => !string.IsNullOrEmpty(LobjCC.Title)).GroupBy(LobjCC => Utility.GetVariableNameFromTitle(LobjCC.Title)))
            {
                Variable LobjVariable = Utility.GetVariableByContentControlTitle(LobjContentControlGroup.Key, PobjVariables);
                if (LobjVariable != null && LobjVariable.DeleteAllReusedInstances)
                {

                    //get variables contained the document (use nested control title for using String.StartsWith
                    foreach (string LsContentControlTitle in LobjContentControlGroup.Select(LobjCC => LobjCC.Title).Distinct().ToList())
                    {
                        List<ContentControl> llstAllContentControlInDocument = Utility.GetContentControlsByTitle(PobjDocument, LsContentControlTitle);

                        List<ContentControl> llstUniqueControls = new List<ContentControl>();
                        //loop all the document content controls
                        foreach (ContentControl LobjDocumentCC in llstAllContentControlInDocument)
                        {
                            // On the first pass every instance with this title goes into
                            // llstUniqueControls, including the selected ones. On the recursive
                            // pass only instances not yet recorded are added.
                            if (!PbSkipExisting)
                            {
                                llstUniqueControls.Add(LobjDocumentCC); //Add existing content control
                            }

                            if (!llstSelectedContentControlIDs.Contains(LobjDocumentCC.ID)) //check if the document CC already exists in the selection
                            {
                                if (PbSkipExisting)
                                {
                                    llstUniqueControls.Add(LobjDocumentCC);
                                }

                                List<ContentControl> llstChildContentControlsToDelete = Utility.GetContentControlsToDelete(LobjDocumentCC); //get parent and child content controls to delete

                                ThisAddIn.AddControlsToCollection(llstContentControlsToDelete, llstChildContentControlsToDelete); //add parent and child content controls to be deleted to the collection

                                //Add CC IDs to be deleted to avoid duplicate removal of same ccs
                                llstChildContentControlsToDelete.Select(LobjCC1 => LobjCC1.ID).ToList().ForEach(LsID => llstSelectedContentControlIDs.Add(LsID));

                            }

                        }

                        foreach (ContentControl LobjContentControl in llstUniqueControls)
                        {
                            // The parent is always the first entry, so a count above one means at
                            // least one tagged nested control.
                            if (Utility.GetContentControlsToDelete(LobjContentControl).Count > 1) //check if the document CC has childs, if so remove the childs too
                            {
                                // The recursive pass runs with PbSkipExisting set and shares
                                // llstSelectedContentControlIDs, so controls already collected are
                                // not collected again. Its return value is not used; anything it
                                // adds goes into llstUniqueControls, which it receives as both
                                // input and output.
                                GetReusedControlsToDelete(PobjDocument, PobjVariables, llstUniqueControls, llstSelectedContentControlIDs, true);
                            }
                        }

                    }
                }
            }

            return llstContentControlsToDelete;
        }


        /// <summary>
        /// To Bind a particular ContentControl to CTUs DataXML.
        /// </summary>
        /// <param name="PobjDocument">Object reference to the document where the Content Control is to be bound.</param>
        /// <param name="PobjContentControl">Object reference to the ContentControl.</param>
        /// <param name="PobjVariable">Variable Object.</param>
        /// <param name="PsXPath">XPath.</param>
        /// <returns>Returns true if mapping successful else false.</returns>
        public static bool BindCCToDataXML(Document PobjDocument, ContentControl PobjContentControl, Variable PobjVariable, string PsXPath)
        {
            bool LbReturnFlag = false;
            CustomXMLPart LobjCustomXMLPart = PobjDocument.CustomXMLParts.SelectByNamespace(PobjVariable.CustomXMLPartNamespace).OfType<CustomXMLPart>().FirstOrDefault();
            if (LobjCustomXMLPart != null)
            {
                // The prefix "ns" must be the one used in PsXPath. It is declared both in the
                // mapping string and in the part's NamespaceManager; GetUpdatedXPath can rewrite a
                // path to use it.
                string LsPrefixMapping = string.Format("xmlns:ns='{0}'", LobjCustomXMLPart.NamespaceURI);//Prefix mapping
                LobjCustomXMLPart.NamespaceManager.AddNamespace("ns", LobjCustomXMLPart.NamespaceURI);//Add the custom Namespace Manager

                LbReturnFlag = PobjContentControl.XMLMapping.SetMapping(PsXPath, LsPrefixMapping, LobjCustomXMLPart); //Creates mapping from the particular ContentControl to the node.
            }

            else
            {
                // The user is warned and false is returned when no part exists for the namespace.
                MessageBox.Show(Resources.ICMAddIn_AlertMessage_CustomXMLPartNotFound, Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            LobjCustomXMLPart = null;

            return LbReturnFlag;
        }

        /// <summary>
        /// To read Node content
        /// </summary>
        /// <param name="PobjDocument">Object reference to the document.</param>
        /// <param name="PsCustomXMLPartNamespace">NameSpace.</param>
        /// <param name="PsXPath">Xpath.</param>
        /// <returns>Returns Node content.</returns>
        public static string GetDataNodeContent(Document PobjDocument, string PsCustomXMLPartNamespace, string PsXPath)
        {
            // Returns an empty string when the node is not found, while the CustomXMLPart overload
            // returns null. A missing part also shows a warning message box.
            string LsData = string.Empty;
            CustomXMLNode LobjCustomXMLNode = GetCustomXMLNode(PobjDocument, PsCustomXMLPartNamespace, PsXPath);
            if (LobjCustomXMLNode != null)
            {
                LsData = LobjCustomXMLNode.Text;
                LobjCustomXMLNode = null;
            }
            return LsData;
        }

        /// <summary>
        /// To read Node content
        /// </summary>
        /// <param name="PobjCustomXMLPart">Custom XML Part.</param>
        /// <param name="PsXPath">Xpath.</param>
        /// <returns>Returns Node content.</returns>
        public static string GetDataNodeContent(CustomXMLPart PobjCustomXMLPart, string PsXPath)
        {
            string LsData = null;
            CustomXMLNode LobjCustomXMLNode = GetCustomXMLNode(PobjCustomXMLPart, PsXPath);
            if (LobjCustomXMLNode != null)
            {
                LsData = LobjCustomXMLNode.Text;
                LobjCustomXMLNode = null;
            }
            return LsData;
        }

        /// <summary>
        /// To get a specific node.
        /// </summary>
        /// <param name="PobjDocument">Object reference to the active document.</param>                
        /// <param name="PsCustomXMLPartNamespace">CustomXMLPart namespace.</param>
        /// <param name="PsXPath">XPath.</param>
        /// <returns>Returns a specific node.</returns>
        public static CustomXMLNode GetCustomXMLNode(Document PobjDocument, string PsCustomXMLPartNamespace, string PsXPath)
        {
            CustomXMLPart LobjCustomXMLPart = PobjDocument.CustomXMLParts.SelectByNamespace(PsCustomXMLPartNamespace).OfType<CustomXMLPart>().FirstOrDefault();
            CustomXMLNode LobjCustomXMLNode = null;

            if (LobjCustomXMLPart != null)
            {
                // "ns" is registered on every call so that XPaths written with the "ns:" prefix
                // resolve against the part's namespace.
                LobjCustomXMLPart.NamespaceManager.AddNamespace("ns", LobjCustomXMLPart.NamespaceURI);//Add the custom Namespace Manager

                LobjCustomXMLNode = LobjCustomXMLPart.SelectSingleNode(PsXPath); //Selects the node at the given XPath, only a single value is returned
            }
            else
            {
                MessageBox.Show(Resources.ICMAddIn_AlertMessage_CustomXMLPartNotFound, Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            LobjCustomXMLPart = null;

            return LobjCustomXMLNode;
        }

        /// <summary>
        /// To get a specific node.
        /// </summary>
        /// <param name="PobjCustomXMLPart">Custom XML Part.</param>
        /// <param name="PsXPath">XPath.</param>
        /// <returns>Returns a specific node.</returns>
        public static CustomXMLNode GetCustomXMLNode(CustomXMLPart PobjCustomXMLPart, string PsXPath)
        {
            CustomXMLNode LobjCustomXMLNode = null;

            if (PobjCustomXMLPart != null)
            {
                PobjCustomXMLPart.NamespaceManager.AddNamespace("ns", PobjCustomXMLPart.NamespaceURI);//Add the custom Namespace Manager

                LobjCustomXMLNode = PobjCustomXMLPart.SelectSingleNode(PsXPath); //Selects the node at the given XPath, only a single value is returned
            }
            else
            {
                MessageBox.Show(Resources.ICMAddIn_AlertMessage_CustomXMLPartNotFound, Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return LobjCustomXMLNode;
        }

        /// <summary>
        /// To set node content.
        /// </summary>
        /// <param name="PobjCustomXMLPart">Custom XML Part.</param>
        /// <param name="PsXPath">XPath.</param>
        /// <param name="PsData">Data.</param>
        public static void SetDataNodeContent(CustomXMLPart PobjCustomXMLPart, string PsXPath, string PsData)
        {
            if (PobjCustomXMLPart != null)
            {
                // When no node matches PsXPath, nothing is written and no error is raised.
                CustomXMLNode LobjCustomXMLNode = GetCustomXMLNode(PobjCustomXMLPart, PsXPath);

                //Replace or add content node
                if (LobjCustomXMLNode != null)
                {

                    //Added CDATA for special XML  to ensure that escape character is not in raw text format
                    string LsDataNode = string.Format(@"<{0} xmlns='{2}'><![CDATA[{1}]]></{0}>", LobjCustomXMLNode.BaseName, PsData, LobjCustomXMLNode.NamespaceURI);
                    // Wrapping the data in CDATA keeps markup characters as text. Repeating the
                    // node's namespace keeps the replacement in the same namespace, so the
                    // existing XPath and content control mappings still match. For example,
                    // BaseName "Dose" with data "a<b" becomes <Dose
                    // xmlns='…'><![CDATA[a<b]]></Dose>. A null PsData gives an empty CDATA
                    // section.
                    LobjCustomXMLNode.ParentNode.ReplaceChildSubtree(LsDataNode, LobjCustomXMLNode);

                    LobjCustomXMLNode = null;
                    PsData = null;
                }
            }
        }

        /// <summary>
        /// To get formatted XML.
        /// </summary>
        /// <param name="PsData">Data.</param>
        /// <returns>Returns formatted xml.</returns>
        public static string GetXML(string PsData)
        {
            StringBuilder LsbXml = new StringBuilder();
            // Null or empty input returns an empty string. Malformed XML throws from the reader.
            if (!string.IsNullOrEmpty(PsData))
            {
                XmlWriterSettings LoXmlWriterSettings = new XmlWriterSettings()
                {
                    Encoding = new UnicodeEncoding(false, false),
                    Indent = false,
                    OmitXmlDeclaration = true
                };

                XmlReaderSettings LoXmlReaderSettings = new XmlReaderSettings()
                {
                    IgnoreComments = true,
                    IgnoreWhitespace = true
                };

                using (XmlReader LoXmlReader = XmlReader.Create(new MemoryStream(Encoding.UTF8.GetBytes(PsData)), LoXmlReaderSettings))
                {
                    if (LoXmlReader != null)
                    {
                        using (XmlWriter LoXmlWriter = XmlWriter.Create(LsbXml, LoXmlWriterSettings))
                        {
                            // The reader starts in its initial state, so the whole input is
                            // copied, minus comments and whitespace-only nodes and without a
                            // declaration. For example, "<a>\n  <b/><!--x--></a>" becomes "<a><b
                            // /></a>".
                            LoXmlWriter.WriteNode(LoXmlReader, false);
                        }
                    }
                }
            }

            return LsbXml.ToString();
        }

        /// <summary>
        /// This method is used to replace prefix with the namespace.
        /// </summary>
        /// <param name="PsXPath">Path.</param>
        /// <param name="PsRequiredNamespacePrefix">Namespace.</param>
        /// <returns>Returns XPath.</returns>
        public static string GetUpdatedXPath(string PsXPath, char PcDelimeter = ':', string PsRequiredNamespacePrefix = "/ns")
        {
            // The prefix is everything before the first delimiter. For example,
            // "ns0:Root/ns0:Item" with ':' and "ns" gives "ns:Root/ns:Item". A path that starts
            // with the delimiter has an empty first segment and is returned unchanged. A path
            // without the delimiter is replaced as a whole.
            string lsExistingNamespacePrefix = PsXPath.Split(PcDelimeter)[0];

            if (!string.IsNullOrEmpty(lsExistingNamespacePrefix)) //if namespace already exists in xpath then replace it
            {
                // Replace swaps every occurrence of the text anywhere in the path, not only the
                // prefix positions.
                PsXPath = PsXPath.Replace(lsExistingNamespacePrefix, PsRequiredNamespacePrefix);
            }

            return PsXPath;
        }

        /// <summary>
        /// This method append text node to given node and returns XPath of child node that has text.
        /// </summary>
        /// <param name="LobjCustomXMLNode">Custom XML Node to which we need to append Text node.</param>
        /// <param name="PsTextNodeBaseName">Base name for the Text node</param>
        /// <returns>Returns XPath of appended node.</returns>
        public static string AppendTextNode(CustomXMLNode LobjCustomXMLNode, string PsTextNodeBaseName)
        {
            string lsExistingValue = LobjCustomXMLNode.Text;

            // The existing text is cleared first so the value moves into the new child element
            // instead of remaining as text beside it.
            LobjCustomXMLNode.Text = string.Empty; // This is needed as we need to relocate existing value as a text element

            LobjCustomXMLNode.AppendChildNode(PsTextNodeBaseName, LobjCustomXMLNode.NamespaceURI, MsoCustomXMLNodeType.msoCustomXMLNodeElement, "");

            // The element appended just above is the last child.
            CustomXMLNode lobjCustomXMLNodeTextNode = LobjCustomXMLNode.LastChild;
            lobjCustomXMLNodeTextNode.Text = lsExistingValue; //append existing text to new node

            return lobjCustomXMLNodeTextNode.XPath;
        }

        /// <summary>
        /// Check if Selected range is valid for inserting/delete Variable.
        /// </summary>
        /// <param name="PobjParentContentControl">Parent Content Control.</param>
        /// <param name="PobjVariable">Variable.</param>
        /// <param name="PsContentControlsTitle">Title of childs to check</param>
        /// <param name="PbShowMessage">Flag to show message.</param>
        /// <returns>Returns flag to check if Selected range is valid.</returns>
        public static bool CheckSelectedRangeIsValid(ContentControl PobjParentContentControl, Variable PobjVariable, string PsContentControlsTitle, bool PbShowMessage = true)
        {
            // Check if parentcontentcontrol is null or it has only the CPT controls
            bool LbResult = true;

            //check if parent is locked
            if (PobjParentContentControl != null && PobjParentContentControl.Type == WdContentControlType.wdContentControlGroup && PobjParentContentControl.LockContents)
            {
                // This message is shown even when PbShowMessage is false.
                MessageBox.Show(Resources.ICMAddIn_AlertMessage_SectionLockedForEditing, Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (!CheckSelectedRangeIsValidForRichTextControl(PobjParentContentControl, PobjVariable, PsContentControlsTitle, PbShowMessage))
            {
                return false; // ICM Controls are not allowed to be inserted inside ICM Controls
            }

            //check if parent is not cpt control (cccp or cpt)
            if (PobjParentContentControl != null && PobjParentContentControl.Type != WdContentControlType.wdContentControlGroup)
            {
                if (PbShowMessage)
                {
                    MessageBox.Show(Resources.ICMAddIn_AlertMessage_ContentControlNotAllowed, Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return false; // Error if parentcontentcontrol is not null and it is not CPT controls
            }

            return LbResult; // All ICM Controls are allowed to be inserted
        }

        /// <summary>
        /// Check if Selected range is valid for inserting/delete Variable.
        /// </summary>
        /// <param name="PobjParentContentControl">Parent Content Control.</param>
        /// <param name="PobjVariable">Variable.</param>
        /// <param name="PsContentControlsTitle">Title of childs to check</param>
        /// <param name="PbShowMessage">Flag to show message.</param>
        /// <returns>Returns flag to check if Selected range is valid.</returns>
        public static bool CheckSelectedRangeIsValidForRichTextControl(ContentControl PobjParentContentControl, Variable PobjVariable, string PsContentControlsTitle, bool PbShowMessage = true)
        {
            // Check if parentcontentcontrol is null or it has only the CPT controls
            bool LbResult = true;

            //Prevent same varaible being inserted twice as rich content strucutural table

            Variable LobjLinkedVariable = null;

            // Uses the variables already loaded by the add-in if present, otherwise reads them
            // from the "urn:cpt:variables" part of the active document. Related variables are
            // those whose LinkedVariable names this variable.
            List<Variable> llstRelatedVariables = GetRelatedVariable(Globals.ThisAddIn.MobjVariables?.Variable != null ? Globals.ThisAddIn.MobjVariables.Variable : GetVariables(Globals.ThisAddIn.Application.ActiveDocument, "urn:cpt:variables").Variable, PobjVariable);

            if (PobjVariable.Linked)
            {
                LobjLinkedVariable = GetVariableFromVaraibleName(PobjVariable.LinkedVariable);
            }

            //check if parent is cpt control (cccp or cpt)
            if (PobjParentContentControl != null && PobjParentContentControl.Type == WdContentControlType.wdContentControlGroup && IsCPTControl(PobjParentContentControl))
            {
                // Checks every control in the document that shares the parent's title, not only
                // the selected parent.
                var lstContentControls = GetContentControlsByTitle(Globals.ThisAddIn.Application.ActiveDocument, PobjParentContentControl.Title)?.ToList();

                foreach (ContentControl LobjContentControl in lstContentControls)
                {
                    ContentControl LobjParentContentControl = LobjContentControl;
                    // Walks from each same-titled control, itself included, up through its
                    // ancestors, and stops at the top or at an untitled control.
                    while (LobjParentContentControl != null && !string.IsNullOrEmpty(LobjParentContentControl.Title)) //loop all the parents
                    {
                        //Prevent same variable being inserted twice on clipboard 
                        if (!PobjVariable.AllowMultiple && !PobjVariable.Linked && LobjParentContentControl.Title.Equals(PobjVariable.VariableName))
                        {
                            if (PbShowMessage)
                            {
                                MessageBox.Show(Resources.ICMAddIn_AlertMessage_RichTextContentControlPresent, Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                            return false; // Do not support nested CPT type controls
                        }

                        // Multiple and linked variables are matched by prefix, so ancestor titles
                        // that extend the variable name also count. A single-instance variable
                        // only needs an exact title match.
                        if (PobjVariable.AllowMultiple || PobjVariable.Linked)

                        {
                            //check if nested control is as same as the one to be inserted
                            if (LobjParentContentControl.Title.Equals(PsContentControlsTitle) || LobjParentContentControl.Title.StartsWith(PobjVariable.VariableName))
                            {
                                if (PbShowMessage)
                                {
                                    MessageBox.Show(Resources.ICMAddIn_AlertMessage_RichTextContentControlPresent, Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                }
                                return false; // Do not support nested CPT type controls
                            }

                            //Prevent same variable being inserted twice as rich content structural table
                            if ((LobjLinkedVariable != null) && (LobjParentContentControl.Title.StartsWith(LobjLinkedVariable.VariableName))
                                || (llstRelatedVariables.Count > 0 && llstRelatedVariables.Any(LobjVariable => LobjParentContentControl.Title.StartsWith(LobjVariable.VariableName))))
                            {
                                if (PbShowMessage)
                                {
                                    MessageBox.Show(Resources.ICMAddIn_AlertMessage_RichTextContentControlPresent, Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }

                                return false; // Do not support nested CPT type controls
                            }
                            //Prevent same variable being inserted twice
                        }
                        LobjParentContentControl = LobjParentContentControl.ParentContentControl; //go to parent
                    }
                }

                //check for nested controls with same variable already exisits
                List<ContentControl> LlstContentControls = GetContentControlsForVariable(Globals.ThisAddIn.Application.ActiveDocument, PobjVariable.VariableName)?.ToList();
                if (LlstContentControls != null && LlstContentControls.Count > 0)
                {
                    // For multiple or linked variables every existing instance is inspected. For
                    // single-instance variables only the first instance is inspected.
                    if (PobjVariable.AllowMultiple || PobjVariable.Linked) // if variable is multiple allow same variable to be inserted
                    {
                        foreach (ContentControl LobjContentControl in LlstContentControls)
                        {
                            List<string> llst = new List<string>();
                            foreach (ContentControl LobjCC in LobjContentControl.Range.ContentControls)
                            {
                                llst.Add(Utility.GetVariableNameFromTitle(LobjCC.Title));
                            }
                            //Check for linked controls
                            if (llst.Distinct().Any(LobjCC => LobjCC.Equals(PobjVariable.VariableName) || PobjParentContentControl.Title.StartsWith(LobjCC)))
                            {
                                if (PbShowMessage)
                                {
                                    MessageBox.Show(Resources.ICMAddIn_AlertMessage_RichTextContentControlPresent, Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }

                                return false; // Do not support nested CPT type controls
                            }

                        }
                    }
                    else //for non multiple variables avoid same variables being inserted to another place
                    {
                        List<string> llst = new List<string>();
                        foreach (ContentControl LobjCC in LlstContentControls.FirstOrDefault().Range.ContentControls)
                        {
                            llst.Add(Utility.GetVariableNameFromTitle(LobjCC.Title));
                        }
                        //Check for linked variables
                        if (llst.Distinct().Any(LobjCC => LobjCC.Equals(PobjVariable.VariableName) || PobjParentContentControl.Title.StartsWith(LobjCC)))
                        {
                            if (PbShowMessage)
                            {
                                MessageBox.Show(Resources.ICMAddIn_AlertMessage_RichTextContentControlPresent, Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                            return false; // Do not support nested CPT type controls
                        }
                    }
                }
            }
            // A null parent, or a parent that is not a CPT group control, skips all the checks
            // above and is accepted.
            return LbResult; // All ICM Controls are allowed to be inserted
        }

        /// <summary>
        /// Check if Selected range is valid for inserting/delete Variable.
        /// </summary>
        /// <param name="parentContentControl">Parent Content Control.</param>
        /// <param name="contentControl">Paste content controls.</param>
        /// <param name="dialogResult">Result of the paste prompt.</param>
        /// <returns>Returns flag to check if Selected range is valid.</returns>
        public static bool CheckSelectedRangeIsValid(ContentControl parentContentControl, ContentControl contentControl, out DialogResult dialogResult)
        {
            // Check if parent control is null or has any CPT controls like CCCP or CPT controls, after parent controls CThis is to allow the paste always.
            bool LbResult = true;

            // Cancel is the default reported when no prompt is shown, so callers can tell a prompt
            // result from no prompt at all.
            dialogResult = DialogResult.Cancel;
            // Fills the shared NestedContentControlsList as a side effect before any check runs.
            GetNestedContentControl(contentControl);
            /*Check if the paste content controls are not of type CPT and based on the paste type showing either richtextctl message or generic message related to nestedcontrols*/
            if (contentControl != null && !IsCPTControl(contentControl) && parentContentControl != null && IsCPTControl(parentContentControl))
            {
                // Every path that prompts returns false whatever the user chose. The caller must
                // read dialogResult to decide whether to paste. HasNestedContentControls is only
                // updated on OK.
                dialogResult = MessageBox.Show(Resources.PasteRichTextContentControlPrompt, Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (dialogResult == DialogResult.OK)
                {
                    HasNestedContentControls = HasContentControls(contentControl);
                }
                return false; // Paste
            }/*Check if the parent control is of type CPT controls(CCPP, CPT) */
            else if (parentContentControl != null && IsCPTControl(parentContentControl))
            {
                dialogResult = MessageBox.Show(Resources.PasteRichTextContentControlPrompt, Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (dialogResult == DialogResult.OK)
                {
                    HasNestedContentControls = HasContentControls(contentControl);
                }
                return false; // ICM Controls are not allowed to be pasted inside ICM Controls
            }
            /* Check if the parent contol is not of CPT controls(CCPP, CPT) and if rich text control to check for CPT controls if any inside */
            else if (parentContentControl != null && !IsCPTControl(parentContentControl))
            {
                if (contentControl.Type.Equals(Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlRichText))
                {
                    dialogResult = MessageBox.Show(Resources.PasteRichTextContentControlPrompt, Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    if (dialogResult == DialogResult.OK)
                    {
                        HasNestedContentControls = HasContentControls(contentControl);
                    }
                    return false; // Paste
                }
            }
            // Check if the parent control is not null and is not a group control
            if (parentContentControl != null && parentContentControl.Type != WdContentControlType.wdContentControlGroup)
            {
                dialogResult = MessageBox.Show(Resources.PasteRichTextContentControlPrompt, Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (dialogResult == DialogResult.OK)
                {
                    HasNestedContentControls = HasContentControls(contentControl);
                }
                return false; // Paste
            }
            return LbResult; // All variable content controls are allowed to be inserted
        }

        /// <summary>
        /// To get the Content controls nested in a selection
        /// </summary>
        /// <param name="selectedContentControl">Selected Content Control</param>
        public static void GetNestedContentControl(ContentControl selectedContentControl)
        {
            // Clears the shared list so that it only reflects the current control.
            NestedContentControlsList.Clear();
            foreach (ContentControl LobjContentControl in selectedContentControl.Range.ContentControls)
            {
                // Keeps only controls lying entirely within the selected control's range.
                if (LobjContentControl.Range.InRange(selectedContentControl.Range))
                {
                    NestedContentControlsList.Add(LobjContentControl.Title);
                }
            }
        }

        /// <summary>
        /// To check if selected content control has content controls nested in them.
        /// </summary>
        /// <param name="selectedContentControl">Selected Content Control</param>
        /// <returns>HasNestedContentControl</returns>
        public static bool HasContentControls(ContentControl selectedContentControl)
        {
            // Counts every nested control, whether tagged or not.
            return selectedContentControl.Range.ContentControls.Count > 0;
        }

        /// <summary>
        /// To Get the related variable for a variable from the list of variables.
        /// </summary>
        /// <param name="PobjVariables"></param>
        /// <param name="PobjVariable"></param>
        /// <returns></returns>
        public static List<Variable> GetRelatedVariable(List<Variable> PobjVariables, Variable PobjVariable)
        {
            return PobjVariables.Where(LobjChildVariable => LobjChildVariable.LinkedVariable == PobjVariable.VariableName).ToList();
        }

        /// <summary>
        /// To get the parent content control from the Selection.
        /// </summary>
        /// <param name="PobjSelection">Selection</param>
        /// <param name="PbCheckForNestedRange">Flag to check renge against nested control.</param>
        /// <returns>Returns the parent content control as Content Control.</returns>
        public static ContentControl GetParentContentControlFromSelection(Selection PobjSelection, bool PbCheckForNestedRange = false)
        {
            ContentControl LobjParentContentControl = null;
            int LiContentControlCount = 0;
            //Get the parent content control by getting content controls from paragraph.
            if (PobjSelection.Range.ContentControls.Count == 0)
            {
                // The enclosing control is only taken when the selection contains no controls of
                // its own.
                LobjParentContentControl = PobjSelection.Range.ParentContentControl;
            }
            //Get the content control if above parent content control  is null.
            if (LobjParentContentControl == null)
            {
                // LiContentControlCount is only assigned here, so the nested descent below runs
                // only when the selection itself held more than one control and no enclosing
                // control was found.
                if ((LiContentControlCount = PobjSelection.ContentControls.Count) > 0)
                {
                    LobjParentContentControl = PobjSelection.ContentControls.OfType<ContentControl>().FirstOrDefault();
                }
            }

            if (LobjParentContentControl != null & PbCheckForNestedRange && LiContentControlCount > 1)
            {
                ContentControl LobjSubParentContentControl;
                // Descends one level per pass to a nested control covering the same content, and
                // stops when none is found. The result is the innermost of a stack of controls
                // that wrap identical content.
                do
                {
                    int LiParentCCStart = LobjParentContentControl.Range.Start;
                    int LiParentCCend = LobjParentContentControl.Range.End;
                    LobjSubParentContentControl = LobjParentContentControl.Range.ContentControls.OfType<ContentControl>()
                                                                .FirstOrDefault(LobjCC =>
                                                                {
                                                                    // A nested control counts as wrapping the same
                                                                    // content when its start and end match the parent's
                                                                    // range or sit one position inside it, allowing for
                                                                    // the control's own boundary marks. For example,
                                                                    // with a parent spanning 10..50, a child spanning
                                                                    // 11..49 or 10..50 qualifies, but one spanning
                                                                    // 12..49 does not.
                                                                    return !LobjCC.ID.Equals(LobjParentContentControl.ID) && (LiParentCCStart == LobjCC.Range.Start || LiParentCCStart == LobjCC.Range.Start - 1) && (LiParentCCend == LobjCC.Range.End || LiParentCCend == LobjCC.Range.End + 1); ;
                                                                });

                    if (LobjSubParentContentControl != null)
                    {
                        LobjParentContentControl = LobjSubParentContentControl;
                    }

                }
                while (LobjSubParentContentControl != null);
            }
            return LobjParentContentControl;
        }
    }
}
