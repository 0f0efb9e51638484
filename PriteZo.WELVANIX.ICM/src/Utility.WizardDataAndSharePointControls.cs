/*
 * Reads and builds Word content controls for a wizard, and copies content between linked controls.
 * GetContentFromDocument walks the document's content controls for each top-level variable and its
 * first linked sub-variable, and builds a two-level tree of WizardData items.
 * AddSharePointTypeContentControl looks up a variable's node in the document's SharePoint metadata
 * custom XML part and reads its field type from the content type schema through
 * GetTypeOfContentControl. It then adds a checkbox, date, drop-down or text control bound to that
 * node, or an unbound text control when no node exists. SyncContentUsingFormatText copies one
 * control's content to a list of others inside an optional custom undo record.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.ICM.Properties;
using Variable = PriteZo.WELVANIX.ICM.Model.Variable;
using Variables = PriteZo.WELVANIX.ICM.Model.Variables;


namespace PriteZo.WELVANIX.ICM
{
    public static partial class Utility
    {
        /// <summary>
        /// Depth-first walk that appends every checked node, at any depth, to the caller's list and
        /// returns that same list. The texts of checked nodes are joined with no separator, each
        /// parent's text before its descendants', so checked "A" with checked child "B" gives "AB".
        /// </summary>
        public static List<TreeNode> GetCheckedTreeNodes(TreeNodeCollection PobjNodes, List<TreeNode> PobjCheckedNodes, out string PsUserSelection)
        {
            PsUserSelection = string.Empty;
            foreach (TreeNode node in PobjNodes)
            {
                if (node.Checked)
                {
                    PobjCheckedNodes.Add(node);
                    PsUserSelection += node.Text;
                }
                if (node.Nodes.Count != 0)
                {
                    string NestedUserSelection = string.Empty;
                    // The recursive call adds to the same list, so only the selection text has to
                    // be merged back here.
                    GetCheckedTreeNodes(node.Nodes, PobjCheckedNodes, out NestedUserSelection);
                    PsUserSelection += NestedUserSelection;
                }
            }
            return PobjCheckedNodes;
        }

        /// <summary>
        /// The result can be up to three characters longer than the limit, because the ellipsis is
        /// added after the cut: "abcdef" with 3 gives "abc...".
        /// </summary>
        public static string Truncate(string PsString, int PimaxChars)
        {
            if (PsString.Length > PimaxChars)
            {
                return PsString.Substring(0, PimaxChars) + "...";
            }
            return PsString;
        }
        /// <summary>
        /// For each variable with no LinkedVariable, the controls titled for it are grouped by
        /// title, so repeated copies of one item count once, and each group becomes a level-1 item.
        /// Matching controls of the variable's first linked sub-variable become level-2 children.
        /// Items are appended to the LinkedVariables of the existing entry named after the
        /// variable. The WizardData Index found for that entry is used as its position in
        /// PobjWizardData, so an entry's Index must equal its position in the list.
        /// </summary>
        public static void GetContentFromDocument(Document PobjDocument, List<Variable> PobjWizardVariables, ObservableCollection<WizardData> PobjWizardData)
        {
            foreach (Variable LobjParentVariable in PobjWizardVariables.Where(x => x.LinkedVariable == null).ToList())
            {
                List<ContentControl> LobjCCList;
                int ParentCC_IndexInITemList = PobjWizardData.Where(x => x != null && x.VariableName.Equals(LobjParentVariable.VariableName)).FirstOrDefault().Index;

                LobjCCList = GetContentControlsForVariable(PobjDocument, LobjParentVariable.VariableName);

                var LobjGroup = LobjCCList.GroupBy(LobjCC => LobjCC.Title);


                if (LobjGroup.Count() > 0)
                {
                    // When the entry already lists the placeholder item, the entry at position 0
                    // is removed before real items are added.
                    if (PobjWizardData[ParentCC_IndexInITemList].LinkedVariables.Any(x => x.Content.Equals("{Use Drag & Drop or Add a New Custom Item}")))
                    {
                        PobjWizardData[ParentCC_IndexInITemList].LinkedVariables.RemoveAt(0);
                    }

                    // Groups are handled in title order, which sets the order of the items
                    // appended below.
                    foreach (var LobjGroupedContent in LobjGroup.OrderBy(x => x.Key))
                    {
                        WizardData LobjParentItem = new WizardData();

                        if (LobjParentItem.LinkedVariables == null)
                        {
                            LobjParentItem.LinkedVariables = new ObservableCollection<WizardData>();
                        }

                        //Take Control of 1st Index and check if the Child Controls are Placeholder Text
                        ContentControl LobjContentControl = LobjGroupedContent.FirstOrDefault();
                        // The first control of the group stands for all controls sharing its
                        // title. Its index string must be a plain integer for the conversion below
                        // to succeed.
                        string LsIndex = GetIndexStringFromTitle(LobjContentControl.Title);

                        LobjParentItem.Level = 1;
                        LobjParentItem.Parent = true;
                        LobjParentItem.VariableName = LobjParentVariable.VariableName;
                        LobjParentItem.Index = Convert.ToInt32(LsIndex);

                        LobjParentItem.IsCustomItem = false;

                        // A control still showing its placeholder becomes a placeholder item that
                        // is not a key, and its own text is not read.
                        if (LobjContentControl.ShowingPlaceholderText)
                        {
                            LobjParentItem.MarkAsKey = false;
                            LobjParentItem.Title = "{Use Drag & Drop or Add a New Custom Item}";
                            LobjParentItem.Content = "{Use Drag & Drop or Add a New Custom Item}";
                        }
                        else
                        {
                            // A title that ends in "K" marks the item as a key; any other title
                            // leaves it unmarked.
                            if (LobjContentControl.Title.EndsWith('K'.ToString()))
                            {
                                LobjParentItem.MarkAsKey = true;
                            }
                            else if (!LobjContentControl.Title.EndsWith('K'.ToString()))
                            {
                                LobjParentItem.MarkAsKey = false;
                            }
                            else
                            {
                                LobjParentItem.MarkAsKey = LobjParentVariable.MarkAllItemsAsKey;
                            }
                            LobjParentItem.Title = LobjContentControl.Range.Text.Trim();
                            LobjParentItem.Content = LobjContentControl.Range.Text.Trim();
                        }
                        // Old and current titles start the same, taken from the control's title.
                        LobjParentItem.OldContentControlTitle = LobjParentItem.ContentControlTitle = LobjContentControl.Title;
                        // Only the first variable linked to this parent is read; any further
                        // linked variables are ignored here.
                        Variable LobjSubVariable = PobjWizardVariables.Where(x => x.LinkedVariable != null && x.LinkedVariable.Equals(LobjParentVariable.VariableName)).FirstOrDefault();

                        if (LobjSubVariable != null)
                        {
                            // The sub-variable's controls are read and grouped again for every
                            // parent group, and each pass keeps only the groups that belong to the
                            // current parent.
                            var LobjCCGroupForSubVariableList = GetContentControlsForVariable(PobjDocument, LobjSubVariable.VariableName).GroupBy(LobjCC => LobjCC.Title);

                            foreach (var LobjCCGroupSubVariable in LobjCCGroupForSubVariableList)
                            {
                                WizardData LobjSubItem = new WizardData();
                                ContentControl LobjChildContentControl = LobjCCGroupSubVariable.FirstOrDefault();

                                LsIndex = GetIndexStringFromTitle(LobjChildContentControl.Title);

                                //Check by Indicies values as CC Title can be same for Parent and Sub Items
                                if (GetIndexStringFromTitle(LobjChildContentControl.Title).Split(':')[0].Equals(GetIndexStringFromTitle(LobjGroupedContent.Key)))
                                {
                                    LobjSubItem.VariableName = LobjSubVariable.VariableName;
                                    LobjSubItem.Level = 2;
                                    LobjSubItem.IsCustomItem = false;

                                    if (LobjChildContentControl.ShowingPlaceholderText)
                                    {
                                        // Unlike a placeholder parent, a placeholder child takes
                                        // its key flag from the parent variable's
                                        // MarkAllItemsAsKey.
                                        LobjSubItem.MarkAsKey = LobjParentVariable.MarkAllItemsAsKey;
                                        LobjSubItem.Title = "{Use Drag & Drop or Add a New Custom Item}";
                                        LobjSubItem.Content = "{Use Drag & Drop or Add a New Custom Item}";
                                    }
                                    else
                                    {
                                        if (LobjChildContentControl.Title.EndsWith('K'.ToString()))
                                        {
                                            LobjSubItem.MarkAsKey = true;
                                        }
                                        else if (!LobjChildContentControl.Title.EndsWith('K'.ToString()))
                                        {
                                            LobjSubItem.MarkAsKey = false;
                                        }
                                        else
                                        {
                                            LobjSubItem.MarkAsKey = LobjParentVariable.MarkAllItemsAsKey;
                                        }
                                        LobjSubItem.Title = LobjChildContentControl.Range.Text.Trim();
                                        LobjSubItem.Content = LobjChildContentControl.Range.Text.Trim();
                                    }

                                    // The last colon-separated part is the child's own position,
                                    // so "3:2" gives 2.
                                    LobjSubItem.Index = Convert.ToInt32((LsIndex.Split(':')).LastOrDefault());
                                    LobjSubItem.OldContentControlTitle = LobjSubItem.ContentControlTitle = LobjChildContentControl.Title;
                                    LobjParentItem.LinkedVariables.Add(LobjSubItem);


                                }
                            }
                        }

                        PobjWizardData[ParentCC_IndexInITemList].LinkedVariables.Add(LobjParentItem);

                    }
                }

            }
        }

        /// <summary>
        /// Finds the first schema element whose internalName attribute equals the variable's
        /// Metadata, and returns it through the out parameter. It then scans that element's
        /// descendants for Restriction or Extension elements that have a Base attribute. When
        /// several match, the last one in document order wins. The result is an empty string when
        /// none match.
        /// </summary>
        public static string GetTypeOfContentControl(Document PobjDocument, Variable PobjVariable, out XElement Lobjelement)
        {
            string LsType = string.Empty;
            XDocument SchemaXML = XDocument.Parse(PobjDocument.ContentTypeProperties.SchemaXml);

            List<XElement> LobjallXMLNodes = SchemaXML.DescendantNodes().OfType<XElement>().ToList();
            List<XElement> LobjSchemas = new List<XElement>();
            XAttribute LobjAttribute = null;

            LobjallXMLNodes.ForEach(Lobjele =>
            {
                // The captured variable is overwritten for each element, so it only holds the
                // current element's attribute inside this lambda.
                LobjAttribute = Lobjele.Attributes().OfType<XAttribute>().FirstOrDefault(Lobjattr => Lobjattr.Name.LocalName.Equals("internalName"));
                if (LobjAttribute != null && LobjAttribute.Value.Equals(PobjVariable.Metadata))
                {
                    LobjSchemas.Add(Lobjele);
                }

            });

            Lobjelement = LobjSchemas.FirstOrDefault();
            List<XElement> LobjeleList = Lobjelement.DescendantNodes().OfType<XElement>().ToList();

            LobjeleList.ForEach(Lobjele =>
            {
                if (Lobjele.Name.LocalName.Equals(Resources.Restriction) || Lobjele.Name.LocalName.Equals(Resources.Extension))
                {
                    XAttribute Base = Lobjele.Attribute(Resources.Base);

                    if (Base != null)
                    {
                        LsType = Base.Value;
                    }
                }

            });

            return LsType;

        }


        /// <summary>
        /// Binds the new control to the variable's node in the metadata properties part when that
        /// node exists. Otherwise it adds an unbound text control whose placeholder reports that
        /// the metadata is missing.
        /// </summary>
        private static ContentControl AddSharePointTypeContentControl(Document PobjDocument, Variable PobjVariable, string PsXPath, Range PobjRange)
        {
            ContentControl LobjCC1 = null;

            if (PobjRange != null)
            {
                // Selecting the given range first moves the selection there; with no range the
                // current selection stays where it is.
                PobjRange.Select();
            }

            // Only custom XML parts in the Office document metadata properties namespace are
            // searched.
            CustomXMLParts LobjCustomXMLParts = PobjDocument.CustomXMLParts.SelectByNamespace("http://schemas.microsoft.com/office/2006/metadata/properties");

            CustomXMLNode LobjCustomXMLnode = null;
            if (LobjCustomXMLParts != null && LobjCustomXMLParts.Count > 0)
            {
                // Office collections are indexed from 1, so this is the first matching part.
                CustomXMLPart LobjPart = LobjCustomXMLParts[1];
                LobjCustomXMLnode = LobjPart.DocumentElement.FirstChild;
                List<CustomXMLNode> LobjNodes = LobjCustomXMLnode.ChildNodes.OfType<CustomXMLNode>().ToList();
                // The variable's MetadataXPath decides the node. When it matches nothing, the else
                // branch below builds an unbound text control.
                LobjCustomXMLnode = LobjPart.SelectSingleNode(PobjVariable.MetadataXPath);
            }

            if (LobjCustomXMLnode != null)
            {
                XElement Lobjelement = null;
                string LsTypeOfContentControl = GetTypeOfContentControl(PobjDocument, PobjVariable, out Lobjelement);

                if (!string.IsNullOrEmpty(LsTypeOfContentControl))
                {
                    // The schema base value carries a namespace prefix, so "prefix:Name" becomes
                    // "Name", the type name the switch in AddSharePointContentControlAndSetBinding
                    // compares against.
                    LsTypeOfContentControl = LsTypeOfContentControl.Split(':')[1];
                }

                LobjCustomXMLnode = GetCustomXMLNodeForMetadataMapping(LobjCustomXMLnode, LsTypeOfContentControl);

                LobjCC1 = AddSharePointContentControlAndSetBinding(PobjDocument, PobjVariable, LobjCustomXMLnode, LsTypeOfContentControl, Lobjelement);

            }
            else
            {
                //Add Content Control
                LobjCC1 = AddMetadataContentControlByType(PobjDocument, PobjVariable, WdContentControlType.wdContentControlText);
                // The form design mode is left while the placeholder text is set, and the original
                // mode is restored afterwards.
                bool LbIsFormsDesign = PobjDocument.FormsDesign;
                if (LbIsFormsDesign)
                {
                    PobjDocument.ToggleFormsDesign();
                }

                // PlaceholderText only decides whether a placeholder is set. The text itself is a
                // message built from the Metadata name.
                if (PobjVariable.ShowPlaceholderText && !string.IsNullOrEmpty(PobjVariable.PlaceholderText))
                {
                    string LsMessage = string.Format("{0} is not available in metadata.",
                        PobjVariable.Metadata);

                    LobjCC1.SetPlaceholderText(Text: LsMessage);
                }

                if (LbIsFormsDesign)
                {
                    PobjDocument.ToggleFormsDesign();
                }
            }

            return LobjCC1;
        }

        /// <summary>
        /// For a user field, the type compared without regard to case, this returns the first
        /// DisplayName element found in the node's subtree. For every other type, or when no
        /// DisplayName exists, the original node is returned unchanged.
        /// </summary>
        private static CustomXMLNode GetCustomXMLNodeForMetadataMapping(CustomXMLNode PobjCustomXMLnode, string PsCCType)
        {
            List<CustomXMLNode> LobjMappedNode = new List<CustomXMLNode>();
            switch (PsCCType.ToUpper())
            {
                case "USER":
                    if (PobjCustomXMLnode.HasChildNodes())
                    {
                        LobjMappedNode = GetMappedNode(PobjCustomXMLnode, LobjMappedNode);
                    }
                    break;
                case "URL":
                    break;
                default:
                    break;
            }

            return LobjMappedNode !=null && LobjMappedNode.Count > 0 ? LobjMappedNode.FirstOrDefault() : PobjCustomXMLnode;
        }

        /// <summary>
        /// Searches depth-first through element children only. A DisplayName element is collected
        /// without descending into it, and other elements with children are searched further, all
        /// into the shared list.
        /// </summary>
        private static List<CustomXMLNode> GetMappedNode(CustomXMLNode PobjCustomXMLnode, List<CustomXMLNode> LobjMappedNode)
        {
            List<CustomXMLNode> LobjCustomXMLnodes = PobjCustomXMLnode.ChildNodes.OfType<CustomXMLNode>().Where(LobjNode => LobjNode.NodeType == MsoCustomXMLNodeType.msoCustomXMLNodeElement).ToList();

            LobjCustomXMLnodes.ForEach(LobjNode =>
            {
                if (LobjNode.BaseName.Equals("DisplayName"))
                {
                    LobjMappedNode.Add(LobjNode);
                }
                else if (LobjNode.HasChildNodes())
                {
                    GetMappedNode(LobjNode, LobjMappedNode);
                }
            });

            return LobjMappedNode;
        }

        /// <summary>
        /// The type name is compared with case: "Boolean" gives a checkbox, "DateTime" a date
        /// picker and "Choice" a drop-down list. Any other name gives a text control, multi-line
        /// for "Note". The control is then mapped to the node's XPath with an empty prefix mapping.
        /// </summary>
        private static ContentControl AddSharePointContentControlAndSetBinding(Document PobjDocument, Variable PobjVariable, CustomXMLNode PobjCustomXMLnode, string PsCCType, XElement Pobjelement)
        {
            ContentControl LobjCC = null;
            switch (PsCCType)
            {
                case "Boolean":
                    LobjCC = AddMetadataContentControlByType(PobjDocument, PobjVariable, WdContentControlType.wdContentControlCheckBox);
                    break;
                case "DateTime":
                    LobjCC = AddMetadataContentControlByType(PobjDocument, PobjVariable, WdContentControlType.wdContentControlDate);
                    break;
                case "Choice":
                    LobjCC = AddMetadataContentControlByType(PobjDocument, PobjVariable, WdContentControlType.wdContentControlDropdownList);
                    XAttribute Lobjformat = Pobjelement.Attributes().OfType<XAttribute>().FirstOrDefault(LobjAttr => LobjAttr.Name.LocalName.Equals("format"));
                    // Schema entries are copied only when the field has no format attribute or its
                    // format is not "Dropdown".
                    if (Lobjformat == null || !Lobjformat.Value.Equals("Dropdown"))
                    {
                        AddDropDownEntries(LobjCC, Pobjelement);
                    }
                    break;
                default:
                    LobjCC = AddMetadataContentControlByType(PobjDocument, PobjVariable, WdContentControlType.wdContentControlText);
                    if (PsCCType.Equals("Note"))
                    {
                        LobjCC.MultiLine = true;
                    }
                    break;
            }

            string LsMetadataEleemntPath = string.Empty;
            if (LobjCC != null)
            {
                LobjCC.XMLMapping.SetMapping(PobjCustomXMLnode.XPath, LsMetadataEleemntPath);
            }
            return LobjCC;
        }

        /// <summary>
        /// Rebuilds the control's drop-down list from the Enumeration elements of the schema
        /// element, using each element's value attribute as both text and value.
        /// </summary>
        private static void AddDropDownEntries(ContentControl PobjContentControl, XElement Pobjelement)
        {
            PobjContentControl.DropdownListEntries.Clear();
            List<XElement> LobjeleList = Pobjelement.DescendantNodes().OfType<XElement>().Where(Lobjele => Lobjele.Name.LocalName.Equals(Resources.Enumeration)).ToList();

            foreach (XElement LobjEle in LobjeleList)
            {
                string Lsvalue = LobjEle.Attribute("value").Value;
                // The position in the schema list is used as the entry index.
                int Lsindex = LobjeleList.IndexOf(LobjEle);

                // A value already in the list is skipped, so repeated enumeration values show
                // once.
                if (!(PobjContentControl.DropdownListEntries.OfType<ContentControlListEntry>().ToList().Any(LobjEntry => LobjEntry.Value.Equals(Lsvalue))))
                {
                    PobjContentControl.DropdownListEntries.Add(Lsvalue, Lsvalue, Lsindex);
                }
            }

        }

        /// <summary>
        /// Every control in the list receives the same title.
        /// </summary>
        public static void UpdateContentControlTitles(List<ContentControl> PobjContentControls, string PsNewContentControlTitle)
        {
            PobjContentControls.ForEach(LobjContentControl => LobjContentControl.Title = PsNewContentControlTitle);
        }

        /// <summary>
        /// Copies content from the current control to each other control in the list, passing the
        /// action and variables on to SychContentControlUsingFormattedText. Exceptions are logged
        /// and not rethrown, so the caller is not told whether all controls were updated.
        /// </summary>
        public static void SyncContentUsingFormatText(Document PobjDocument, ContentControl PobjCurrentContentControl, List<ContentControl> PobjContentControlsToSync, string PsAction, Variables PobjVariables = null)
        {
            Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, nameof(SyncContentUsingFormatText), Resources.SyncContentUsingFormatText_Started, LogLevel.Info);
            bool IsRecordingStarted = false;
            try
            {
                // A custom undo record is opened only when no Word import is running, the
                // application version does not start with the configured version string, and no
                // custom record is already open. All changes below then undo as one step.
                if (!Globals.ThisAddIn.MbIsWordImportInProgress && !Globals.ThisAddIn.Application.Version.StartsWith(Resources.Addin_Version) && !Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord)
                {
                    Globals.ThisAddIn.Application.UndoRecord.StartCustomRecord(Resources.CPTClipboardActionName);
                    IsRecordingStarted = true;
                }
                foreach (ContentControl LobjContentControl in PobjContentControlsToSync)
                {
                    // Controls are compared by ID, so the source control is skipped even when it
                    // is in the list.
                    if (!LobjContentControl.ID.Equals(PobjCurrentContentControl.ID))
                    {
                        SychContentControlUsingFormattedText(PobjDocument, PobjCurrentContentControl, PsAction, PobjVariables, LobjContentControl);
                    }
                }
            }
            catch (Exception Ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, nameof(SyncContentUsingFormatText), Ex.ToString(), LogLevel.Error, true);
            }
            finally
            {
                // The record is closed only if this call opened it, so an outer record that is
                // already open is left running.
                if (IsRecordingStarted)
                {
                    Globals.ThisAddIn.Application.UndoRecord.EndCustomRecord();
                }
            }


            Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, nameof(SyncContentUsingFormatText), Resources.SyncContentUsingFormatText_Ended, LogLevel.Info);

        }
    }
}
