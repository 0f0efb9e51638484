using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Microsoft.Win32;
using PriteZo.WELVANIX.Framework.ClientControls;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.ICM.Properties;
using Variable = PriteZo.WELVANIX.ICM.Model.Variable;
using Variables = PriteZo.WELVANIX.ICM.Model.Variables;

namespace PriteZo.WELVANIX.ICM
{
    /// <summary>
    /// Class Utility.
    /// </summary>
    public static partial class Utility
    {
        /// <summary>
        /// Method to get the selected cell cell index based on Table.
        /// </summary>
        /// <param name="pobjVariable">The Variable.</param>
        /// <param name="PobjVariableContentControls">Single index cell table contentcontrol list.</param>
        /// <param name="PiRowIndex">Single index cell table Row Number.</param>
        /// <param name="PiColumnIndex">Single index cell table column Number.</param>
        /// <param name="LobjRangeTable">The Table Range</param>
        private static void GetTableRangeForAllowMulitple(Variable pobjVariable, List<ContentControl> PobjVariableContentControls, out int PiRowIndex, out int PiColumnIndex, global::Microsoft.Office.Interop.Word.Table LobjRangeTable)
        {
            PiColumnIndex = 0;
            PiRowIndex = 0;
            PobjVariableContentControls = PobjVariableContentControls
                                                     .Where(LobjCC => LobjCC.Range.InRange(LobjRangeTable.Range)).ToList();
            if (PobjVariableContentControls != null && PobjVariableContentControls.Count > 0)
            {
                ContentControl LobjContentControl = PobjVariableContentControls.FirstOrDefault();
                Row LobjTableRow = LobjRangeTable.Rows.OfType<Row>()
                                                     .FirstOrDefault(LobjRow => LobjContentControl.Range.InRange(LobjRow.Range));
                if (LobjTableRow != null)
                {
                    PiRowIndex = LobjTableRow.Index;
                    PiColumnIndex = GetSelectedCellIndex(LobjContentControl, LobjTableRow);
                }

            }
        }

        #region Public Methods

        /// <summary>
        /// Method to get the selected cell index.
        /// </summary>
        /// <param name="PobjContentControl">PobjContentControl.</param>
        /// <param name="PobjRow">PobjRow.</param>
        public static int GetSelectedCellIndex(ContentControl PobjContentControl, Row PobjRow)
        {
            int NumberOfCell = 0;
            Cell LobjSelectedCell = PobjRow.Cells.OfType<Cell>()
                                                 .FirstOrDefault(Lobjcell =>
                                                 PobjContentControl.Range.InRange(Lobjcell.Range));
            if (LobjSelectedCell != null)
            {
                NumberOfCell = LobjSelectedCell.ColumnIndex;
                LobjSelectedCell.Range.Select();
            }
            return NumberOfCell;
        }

        /// <summary>
        /// Method to include\exclude the space in the content control based on
        /// its type. This method is to be invoked after getting an instance from
        /// GetPlainTextContentControl method.
        /// </summary>
        /// <param name="PobjContentControl">PobjContentControl.</param>
        public static void SelectRangeFromContentControl(ContentControl PobjContentControl)
        {
            if (PobjContentControl != null && PobjContentControl.Range != null)
            {
                //method to handle selection related issue with content controls out of 
                // which some are expanding after content is added.
                if (string.IsNullOrEmpty(PobjContentControl.Range.Text) || PobjContentControl.ShowingPlaceholderText)
                {
                    PobjContentControl.Range.Select();
                }
                else
                {
                    object LobjUnit = WdUnits.wdCharacter;
                    object LobjCount = 1;
                    Range LobjRange = PobjContentControl.Range.Characters.Last;
                    LobjRange.Move(ref LobjUnit, ref LobjCount);
                    LobjRange.Select();
                }
            }
        }

        /// <summary>
        /// Method to check rich text content control inline or block element.
        /// </summary>
        /// <param name="PobjContentControl">PobjContentControl.</param>
        /// <returns>Boolean.</returns>
        public static bool IsRichTextContentControlInlineContentControl(ContentControl PobjContentControl)
        {
            return PobjContentControl.Type == WdContentControlType.wdContentControlRichText && PobjContentControl.Range.Paragraphs.Count == 1 && PobjContentControl.Range.Text.Length != PobjContentControl.Range.Paragraphs.First.Range.Text.Trim('\r','\n').Length;
        }

        /// <summary>
        /// Method to get index of parent and child nodes from xpath.
        /// </summary>
        /// <param name="PobjVariable">PobjVariable.</param>
        /// <param name="PobjDocument">PobjDocument.</param>
        /// <param name="PsXPath">PsXPath.</param>
        /// <param name="PiParentNodeIndex">PiParentNodeIndex.</param>
        /// <param name="PiChildNodeIndex">PiChildNodeIndex.</param>
        public static void GetNodeIndex(Document PobjDocument, Variable PobjVariable, string PsXPath, out int PiParentNodeIndex, out int PiChildNodeIndex)
        {
            PiParentNodeIndex = -1;
            PiChildNodeIndex = -1;
            CustomXMLNode LobjCustomXMLNode = GetCustomXMLNode(PobjDocument, PobjVariable.CustomXMLPartNamespace, PsXPath);
            if (LobjCustomXMLNode != null)
            {
                if (LobjCustomXMLNode != null && LobjCustomXMLNode.BaseName.Equals("Text", StringComparison.OrdinalIgnoreCase)
                    && LobjCustomXMLNode.ParentNode != null && !string.IsNullOrEmpty(LobjCustomXMLNode.ParentNode.BaseName))
                {
                    LobjCustomXMLNode = LobjCustomXMLNode.ParentNode;
                }
                if (LobjCustomXMLNode != null)
                {
                    CustomXMLNode LobjParentNode = LobjCustomXMLNode.ParentNode;
                    //For linked variables, get the content control title. Ex: if "Periodic Review Period".X.P[2:3]
                    //is the xpath, get child node index from allowmultiple "Text" node as Text[3] and parent node index from
                    //not allowmultiple "Time Frame Units".P or "Precise Time Frame Units".P and assign.

                    if (!PobjVariable.Linked)
                    {
                        if (GetCustomXMLNode(PobjDocument, PobjVariable.CustomXMLPartNamespace, PobjVariable.XPath) != null)
                        {
                            PiParentNodeIndex = GetNodeIndex(LobjCustomXMLNode.BaseName, LobjCustomXMLNode, LobjParentNode);
                        }

                    }
                    else
                    {
                        if (Globals.ThisAddIn.MobjVariables == null)
                        {
                            Globals.ThisAddIn.MobjVariables = GetVariables(PobjDocument, "urn:cpt:variables");
                        }
                        if (Globals.ThisAddIn.MobjVariables.Variable.FirstOrDefault(LobjVar => !string.IsNullOrEmpty(LobjVar.VariableName) && LobjVar.VariableName.Equals(PobjVariable.LinkedVariable)) != null)
                        {
                            PiChildNodeIndex = GetNodeIndex(LobjCustomXMLNode.BaseName, LobjCustomXMLNode, LobjParentNode);
                            LobjCustomXMLNode = PobjVariable.AllowMultiple ? LobjParentNode.ParentNode : LobjParentNode;
                            PiParentNodeIndex = GetNodeIndex(LobjCustomXMLNode.BaseName, LobjCustomXMLNode, LobjCustomXMLNode.ParentNode);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Method to get index of node.
        /// </summary>
        /// <param name="PsBaseName">PsBaseName.</param>
        /// <param name="PobjCurrentNode">PobjCurrentNode.</param>
        /// <param name="PobjParentNode">PobjParentNode.</param>
        /// <returns>Integer.</returns>
        public static int GetNodeIndex(string PsBaseName, CustomXMLNode PobjCurrentNode, CustomXMLNode PobjParentNode)
        {
            int LiChildNodeIndex = 0;
            if (PobjParentNode.HasChildNodes())
            {
                List<CustomXMLNode> LobjCustomXMLNodes = PobjParentNode.ChildNodes.OfType<CustomXMLNode>()
                    .Where(LobjNode => LobjNode.BaseName.Equals(PsBaseName, StringComparison.OrdinalIgnoreCase)).ToList();
                foreach (CustomXMLNode LobjSiblingNode in LobjCustomXMLNodes)
                {
                    bool LbIsCurrentNode = LobjSiblingNode.XPath.Equals(PobjCurrentNode.XPath, StringComparison.OrdinalIgnoreCase);
                    LiChildNodeIndex++;
                    if (LbIsCurrentNode)
                    {
                        break;
                    }
                }
            }
            return LiChildNodeIndex;
        }

        /// <summary>
        /// Method to get indices from title.
        /// </summary>
        /// <param name="PsTitle">PsTitle.</param>
        /// <param name="PiParentNodeIndex">PiParentNodeIndex.</param>
        /// <param name="PiChildNodeIndex">PiChildNodeIndex.</param>
        public static void GetNodeIndexFromTitle(string PsTitle, out int PiParentNodeIndex, out int PiChildNodeIndex)
        {
            string LsIndexString = !string.IsNullOrEmpty(PsTitle) ? GetIndexStringFromTitle(PsTitle) : string.Empty;
            PiParentNodeIndex = 0;
            PiChildNodeIndex = 0;
            if (!string.IsNullOrEmpty(LsIndexString))
            {
                string[] LobjResults = LsIndexString.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                if (LobjResults.Length >= 1)
                {
                    int.TryParse(LobjResults[0], out PiParentNodeIndex);
                }

                if (LobjResults.Length >= 2)
                {
                    int.TryParse(LobjResults[1], out PiChildNodeIndex);
                }
            }
        }

        /// <summary>
        /// Method to get index string from title.
        /// </summary>
        /// <param name="PsTitle">PsTitle.</param>
        /// <returns>String.</returns>
        public static string GetIndexStringFromTitle(string PsTitle)
        {
            string LsIndexString = string.Empty;
            string pattern = "\\[(.*?)\\]";

            MatchCollection result = Regex.Matches(PsTitle, pattern);

            foreach (Match item in result)
            {
                LsIndexString = item.Groups[1].Value;
                break;
            }
            return LsIndexString;
        }

        /// <summary>
        /// Method to get child node.
        /// </summary>
        /// <param name="PobjCustomXMLNode">PobjCustomXMLNode.</param>
        /// <param name="PsBaseName">PsBaseName.</param>
        /// <param name="PiNodeIndex">PiNodeIndex.</param>
        /// <returns>CustomXMLs.CustomXMLNode.</returns>
        private static CustomXMLNode GetChildNodeAtIndex(CustomXMLNode PobjCustomXMLNode, string PsBaseName, int PiNodeIndex)
        {
            CustomXMLNode LobjCustomXMLNode = null;
            int LiNodeCount = 0;
            if (PobjCustomXMLNode.HasChildNodes())
            {
                bool LbFound = false;
                List<CustomXMLNode> LobjCustomXMLNodes = PobjCustomXMLNode.ChildNodes.OfType<CustomXMLNode>().Where(LobjNode => LobjNode.BaseName.Equals(PsBaseName, StringComparison.OrdinalIgnoreCase)).ToList();
                foreach (CustomXMLNode LobjNode in LobjCustomXMLNodes)
                {
                    LiNodeCount++;
                    if (PiNodeIndex == LiNodeCount)
                    {
                        LbFound = true;
                        LobjCustomXMLNode = LobjNode;
                    }
                    if (LbFound)
                    {
                        break;
                    }
                }
            }
            return LobjCustomXMLNode;
        }

        /// <summary>
        /// Returns the variable linked to a content control based on title
        /// </summary>
        /// <param name="PsContentControlTitle">Title for the content control</param>
        /// <returns>A variable object</returns>
        public static Variable GetVariableByContentControlTitle(string PsContentControlTitle, Variables PobjVariables = null)
        {
            Variable LobjVariable = null;
            //Checking if Content control name is neither empty nor null
            if (!string.IsNullOrEmpty(PsContentControlTitle))
            {
                string LsVariableName = PsContentControlTitle;
                    //Checking if the Content control title contains index
                    if (PsContentControlTitle.Contains("["))
                    {
                        //In case content control name contains index, we need name of the variable
                        LsVariableName = PsContentControlTitle.Substring(0, PsContentControlTitle.LastIndexOf("["));
                    }

                    //If variable name is found
                    if (!string.IsNullOrEmpty(LsVariableName))
                    {
                        if(PobjVariables == null && Globals.ThisAddIn.MobjVariables == null)
                        {
                        Globals.ThisAddIn.MobjVariables = GetVariables(Globals.ThisAddIn.Application.ActiveDocument, "urn:cpt:variables");
                        }
                        LobjVariable = (PobjVariables ?? Globals.ThisAddIn.MobjVariables).Variable.FirstOrDefault(LobjVar => LobjVar.VariableName.Equals(LsVariableName, StringComparison.OrdinalIgnoreCase));
                    }
                

            }
            return LobjVariable;
        }

        public static Variable GetVariableByContentControlTitle(Document PobjDocument, string PsContentControlTitle, Variables PobjVariables = null)
        {
            Variable LobjVariable = null;
            //Checking if Content control name is neither empty nor null
            if (!string.IsNullOrEmpty(PsContentControlTitle))
            {
                string LsVariableName = PsContentControlTitle;
                //Checking if the Content control title contains index
                if (PsContentControlTitle.Contains("["))
                {
                    //In case content control name contains index, we need name of the variable
                    LsVariableName = PsContentControlTitle.Substring(0, PsContentControlTitle.LastIndexOf("["));
                }

                //If variable name is found

                if (!string.IsNullOrEmpty(LsVariableName))
                {
                    if (PobjVariables == null && Globals.ThisAddIn.MobjVariables == null)
                    {
                        Globals.ThisAddIn.MobjVariables = GetVariables(PobjDocument, "urn:cpt:variables");
                    }
                    LobjVariable = (PobjVariables ?? Globals.ThisAddIn.MobjVariables).Variable.FirstOrDefault(LobjVar => LobjVar.VariableName.Equals(LsVariableName, StringComparison.OrdinalIgnoreCase));
                }


            }
            return LobjVariable;
        }

        /// <summary>
        /// This method identifies the Rich Text CCs
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        public static bool IsRichText(string title)
        {
            return Globals.ThisAddIn.Application.ActiveDocument.ContentControls.Cast<ContentControl>()
                        .Any(contentControl => title == contentControl.Title && contentControl.Type == WdContentControlType.wdContentControlRichText);
        }

        /// <summary>
        /// Get the corresponding variable from the variable list based on the variable name
        /// </summary>
        /// <param name="PsVaraibleName"> Variable to be searched</param>
        /// <param name="PobjDocument"> Word Document</param>
        /// <param name="PobjVariable"> Variable List</param>
        /// <returns></returns>
        public static Variable GetVariableFromVaraibleName(string PsVaraibleName, Document PobjDocument = null, List<Variable> PobjVariable = null)
        {
            Document LobjDocument = PobjDocument != null ? PobjDocument : Globals.ThisAddIn.Application.ActiveDocument;
            if (PobjVariable == null)
            {
                if(LobjDocument != null && Globals.ThisAddIn.MbIsWordImportInProgress)
                {
                    PobjVariable = GetVariables(LobjDocument, "urn:cpt:variables").Variable;
                }
                else
                {
                    PobjVariable = Globals.ThisAddIn.MobjVariables != null && Globals.ThisAddIn.MobjVariables.Variable != null ? Globals.ThisAddIn.MobjVariables.Variable : GetVariables(LobjDocument, "urn:cpt:variables").Variable;
                }
            }
            return PobjVariable.Where(LobjVariable => LobjVariable.VariableName.Equals(PsVaraibleName)).FirstOrDefault();
        }

        /// <summary>
        /// Returns the Variable Name from Content Control Title
        /// </summary>
        /// <param name="PsContentControlTitle">The content controle title.</param>
        /// <returns></returns>
        public static string GetVariableNameFromTitle(string PsContentControlTitle)
        {
            string strVariableName = PsContentControlTitle;
            if (PsContentControlTitle.Contains("["))
            {
                strVariableName = PsContentControlTitle.Substring(0, PsContentControlTitle.LastIndexOf("["));
            }
            return strVariableName;
        }

        /// <summary>
        /// Returns all the controls containing variable in the title
        /// </summary>
        /// <param name="PobjDocument"> Current Document</param>
        /// <param name="PsVariableName"> Variable to get the control </param>
        /// <param name="PobjAllContentControls">List of all Content Controls </param>
        /// <param name="PobjVariable"> Current Variable </param>
        /// <returns>A list of Content Controls </returns>
        public static List<ContentControl> GetContentControlsForVariable(Document PobjDocument, string PsVariableName, List<ContentControl> PobjAllContentControls = null, Variable PobjVariable = null)
        {
            List<ContentControl> LobjVariableContentControls = new List<ContentControl>();
            Variable LobjVariableObject = PobjVariable == null ? GetVariableFromVaraibleName(Utility.GetVariableNameFromTitle(PsVariableName), PobjDocument) : PobjVariable;
            if (LobjVariableObject != null)
            {
                if (LobjVariableObject.AllowMultiple || LobjVariableObject.Linked)
                {
                    LobjVariableContentControls = PobjAllContentControls == null ? (GetAllContentControlsFromDocument(PobjDocument)
                                    .Where(LobjCC => !string.IsNullOrEmpty(LobjCC.Title) && (LobjCC.Title.Contains("[") ? LobjCC.Title.StartsWith(PsVariableName + "[") : LobjCC.Title.Equals(PsVariableName))).ToList()) :
                                    (PobjAllContentControls.Where(LobjCC => !string.IsNullOrEmpty(LobjCC.Title) && (LobjCC.Title.Contains("[") ? LobjCC.Title.StartsWith(PsVariableName + "[") : LobjCC.Title.Equals(PsVariableName))).ToList());
                }
                else
                {
                    LobjVariableContentControls = PobjAllContentControls == null ? (GetAllContentControlsFromDocument(PobjDocument).Where(LobjCC => !string.IsNullOrEmpty(LobjCC.Title) && LobjCC.Title.Equals(PsVariableName)).ToList()) :
                                    (PobjAllContentControls.Where(LobjCC => !string.IsNullOrEmpty(LobjCC.Title) && LobjCC.Title.Equals(PsVariableName)).ToList());
                }
            }
            return LobjVariableContentControls;
        }

        /// <summary>
        /// This method will update the content control indexes and the focus Table Range
        /// </summary>
        /// <param name="PobjDocument">Current Document to update the control</param>
        /// <param name="PobjVariables">Current Variables</param>
        /// <param name="PobjVariable">Current Variable</param>
        /// <param name="PsControlTitles">Current Title</param>
        /// <param name="PsUpdatedControlsIds">Updated Content control ids</param>
        /// <param name="PobjTable">Current Table</param>
        /// <returns></returns>
        public static List<string> UpdateAffectedControls(Document PobjDocument, Variables PobjVariables, Variable PobjVariable, List<string> PsControlTitles, List<string> PsUpdatedControlsIds, Microsoft.Office.Interop.Word.Table PobjTable)
        {
            if (PsUpdatedControlsIds == null)
            {
                PsUpdatedControlsIds = new List<string>();
            }
            if (PsControlTitles != null && PsControlTitles.Count > 1)
            {
                if (PobjVariable.Linked || PobjVariable.AllowMultiple)
                {
                    for (int i = PsControlTitles.Count - 1; i >= 1; i--)
                    {
                        string LsCurrTitle = PsControlTitles[i];
                        string LsPrevTitle = PsControlTitles[i - 1];
                        List<ContentControl> LobjRelatedControl = GetContentControlsByTitle(PobjDocument, LsCurrTitle).Where(LobjCC => !PsUpdatedControlsIds.Contains(LobjCC.ID)).ToList();
                        LobjRelatedControl = LobjRelatedControl.Where(LobjCC => PobjTable != null && LobjCC.Range.InRange(PobjTable.Range)).ToList();
                        LobjRelatedControl = ThisAddIn.UpdateContentControlsTitles(PobjDocument, LobjRelatedControl, LsPrevTitle, false, PobjVariable);

                        LobjRelatedControl.ForEach(LobjCC => PsUpdatedControlsIds.Add(LobjCC.ID));
                        if (!PobjVariable.Linked)
                        {
                            //If the control has independent variable get all the controls linked to it and update binding for them
                            List<Variable> LobjLinkedVariables = PobjVariables.Variable.Where(LobjVar => LobjVar.Linked && !string.IsNullOrEmpty(LobjVar.LinkedVariable) && (LobjVar.LinkedVariable.Equals(PobjVariable.VariableName))).ToList();
                            UpdateBindingOfLinkedControls(PobjDocument, PobjVariables, LsCurrTitle, PsUpdatedControlsIds, LobjLinkedVariables);
                        }
                    }
                }
            }
            return PsUpdatedControlsIds;
        }

        private static void UpdateBindingOfLinkedControls(Document PobjDocument, Variables PobjVariables, string PsParentControlOldTitle, List<string> PsUpdatedControlsIds, List<Variable> PobjLinkedVariables)
        {
            if (PobjLinkedVariables != null && PobjLinkedVariables.Count > 0)
            {
                foreach (Variable LobjLinkedVariable in PobjLinkedVariables)
                {
                    List<ContentControl> LobjChildControls = GetChildControlsOfParentControl(PobjDocument, PsParentControlOldTitle, LobjLinkedVariable).Where(LobjCC => !PsUpdatedControlsIds.Contains(LobjCC.ID)).ToList();
                    List<string> lstTitles = LobjChildControls.Select(LobjCC => LobjCC.Title).Distinct().ToList();
                    List<TitleDetails> LobjListTitleDetails = new List<TitleDetails>();
                    lstTitles.ForEach(LsTitle =>
                    {
                        LobjListTitleDetails.Add(new TitleDetails(LsTitle));
                    });
                    LobjListTitleDetails = LobjListTitleDetails.OrderByDescending(LobjDetails => LobjDetails.ChildIndex).ToList();
                    Dictionary<string, List<ContentControl>> LobjDict = new Dictionary<string, List<ContentControl>>();
                    foreach (TitleDetails LobjDetail in LobjListTitleDetails)
                    {
                        var LsContentControlTitle = LobjDetail.ContentControlTitle;
                        var LobjContentControls = LobjChildControls.Where(LobjCC => LobjCC.Title.Equals(LsContentControlTitle, StringComparison.OrdinalIgnoreCase)).ToList();
                        LobjDict[LsContentControlTitle] = LobjContentControls;
                    }

                    foreach (TitleDetails LobjDetail in LobjListTitleDetails)
                    {
                        string LsTitle = string.Format("{0}[{1}:{2}]", LobjLinkedVariable.VariableName, LobjDetail.ParentIndex - 1, LobjDetail.ChildIndex);
                        if (LobjDetail.IsMarkedAsKey)
                        {
                            LsTitle += "K";
                        }

                        List<ContentControl> LobjRealtedControl = LobjDict[LobjDetail.ContentControlTitle];
                        LobjRealtedControl = ThisAddIn.UpdateContentControlsTitles(PobjDocument, LobjRealtedControl, LsTitle, false, LobjLinkedVariable);
                        LobjRealtedControl.ForEach(LobjCC => PsUpdatedControlsIds.Add(LobjCC.ID));
                    }
                }
            }
        }

        /// <summary>
        /// Method to recreate a content control
        /// </summary>
        /// <param name="PobjDocument">Document which has the content control</param>
        /// <param name="PobjContentControl">ContentControl to recreate</param>
        /// <param name="PsUpdatedTitle">Content control title to update</param>
        /// <param name="PbUpdateTitle">A boolean value indicating if title needs to be updated</param>
        /// <param name="PobjType">Destination Content Control Type</param>
        /// <param name="PobjVariable">Variable Object with a variable to be linkned to a content control</param>
        /// <returns></returns>
        public static ContentControl RecreateContentControl(Document PobjDocument, ContentControl PobjContentControl, string PsUpdatedTitle, bool PbUpdateTitle, WdContentControlType PobjType, Variable PobjVariable)
        {
            ContentControl LobjUpdatedControl = null, LobjParentControl = null;
            if (PobjContentControl != null)
            {
                Range LobjFocusedRange = null, LobjSourceRange;
                bool LbIfLockContentControl = false;
                try
                {
                    if (PobjContentControl != null)
                    {
                        //Saving and Setting the original content control's property
                        LobjParentControl = PobjContentControl.ParentContentControl;
                        if (LobjParentControl != null)
                        {
                            if (LobjParentControl.LockContents)
                            {
                                LbIfLockContentControl = LobjParentControl.LockContents;
                                LobjParentControl.LockContents = false;
                            }
                        }
                    }
                }
                catch { }

                //Changing the title to current index in case of linked variables
                if (PbUpdateTitle)
                {
                    if (PobjContentControl.Title.Contains("["))
                    {
                        PsUpdatedTitle = string.Format("{0}[{1}]", PsUpdatedTitle, GetIndexStringFromTitle(PobjContentControl.Title));
                    }
                }

                PobjContentControl.LockContents = false;
                PobjContentControl.LockContentControl = false;

                LobjFocusedRange = Globals.ThisAddIn.Application.Selection.Range;
                LobjSourceRange = PobjContentControl.Range;
                BindEventHandlersByType(PobjDocument, PobjContentControl, EventHandlerAction.Remove);
                //If destination control type is rich text
                if (PobjContentControl.Type == WdContentControlType.wdContentControlRichText && PobjType != WdContentControlType.wdContentControlRichText)
                {
                    var LsContent = string.IsNullOrEmpty(PobjContentControl.Range.Text) ? "" : Regex.Replace(PobjContentControl.Range.Text, "<p>|<P>|</p>|</P>", "", RegexOptions.Compiled);
                    PobjContentControl.Range.ContentControls.OfType<ContentControl>()
                        .ToList().ForEach(LobjCC => LobjCC.LockContentControl = false);
                    PobjContentControl.Range.ContentControls.OfType<ContentControl>()
                        .ToList().ForEach(LobjCC => LobjCC.LockContents = false);
                    RemoveTables(PobjContentControl);
                    PobjContentControl.Range.Text = LsContent;
                    LobjSourceRange = PobjContentControl.Range;
                }

                // Delete the old control
                PobjContentControl.Delete(false);

                // Add a control at Same location
                LobjUpdatedControl = AddContentControl(PobjDocument, LobjSourceRange, PobjVariable, PsUpdatedTitle);
                if (Globals.ThisAddIn.Application.Selection.Range.InRange(LobjUpdatedControl.Range))
                {
                    LobjFocusedRange.Select();
                }

                try
                {
                    //Reverting the content control's propoery
                    if (LbIfLockContentControl)
                    {
                        if (LobjParentControl != null)
                        {
                            LobjParentControl.LockContents = LbIfLockContentControl;
                        }
                    }
                }
                catch { }
            }
            return LobjUpdatedControl;
        }

        /// <summary>
        /// Method to set choices to content control.
        /// </summary>
        /// <param name="PobjUpdatedControl">The updated control.</param>
        /// <param name="PobjContentControlListEntries">The content control list entries.</param>
        private static void SetChoicesToControl(ContentControl PobjUpdatedControl, Dictionary<string, string> PobjContentControlListEntries)
        {
            if (PobjContentControlListEntries != null)
            {
                if (PobjUpdatedControl.Type == WdContentControlType.wdContentControlComboBox || PobjUpdatedControl.Type == WdContentControlType.wdContentControlDropdownList)
                {
                    foreach (var LsEntryText in PobjContentControlListEntries.Keys)
                    {
                        PobjUpdatedControl.DropdownListEntries.Add(PobjContentControlListEntries[LsEntryText], LsEntryText);
                    }
                }
            }
        }

        #endregion
    }
}
