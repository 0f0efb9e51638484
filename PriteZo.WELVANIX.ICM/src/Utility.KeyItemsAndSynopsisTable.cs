/*
 * Works with Word content controls inside document tables, above all a synopsis table, and with
 * marking entries as key. Key state is carried two ways: as a trailing "K" on a control's title,
 * and as a "Key" attribute on a custom XML node. MarkUnmarkChildNodesAsKey renames titles to add
 * or drop the "K". It then calls InsertKeyObjectivesToSynopsisTable or
 * RemoveContentControlsFromSynopsisTable to add or remove the matching controls in the table.
 * Inserting places the new control next to a neighbouring control found by
 * GetContentControlToAddNewInstance, or under a header row found by
 * GetRowToAddContentControlInSynopsisTable. State shared with the add-in is the global variable
 * list, the MbDeleteContentControlClicked flag and the current Word selection.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Core = Microsoft.Office.Core;

namespace PriteZo.WELVANIX.ICM
{
    public static partial class Utility
    {
        /// <summary>
        /// Returns true when the cell already holds a control that also appears among the table's
        /// controls whose title equals PsXPath. It returns false when there is no table, no
        /// matching control in the table, no cell can be found, or the cell holds none of those
        /// controls.
        /// </summary>
        public static bool IsControlAlreadyPresentInCell(Document PobjDocument, Selection PobjSelection, Model.Variable PobjVariable, string PsXPath, Cell PobjCell)
        {
            bool LbReturn = false;

            // With a cell given, the table is the first one inside that cell's range; otherwise it
            // is the first table touched by the selection.
            Table LobjSynopsisTable = PobjCell == null ? PobjSelection.Tables.Cast<Table>().FirstOrDefault() : PobjCell.Range.Tables.Cast<Table>().FirstOrDefault();
            if (LobjSynopsisTable != null)
            {
                // GetContentControlsFromTableForNode matches by title only, so PsXPath is compared
                // against control titles here.
                List<ContentControl> LobjContentControlsInterpolationTable = GetContentControlsFromTableForNode(PobjDocument, PobjVariable, LobjSynopsisTable, PsXPath);

                if (LobjContentControlsInterpolationTable.Count > 0)
                {
                    if (PobjCell == null)
                    {
                        int LiColumnCount = LobjSynopsisTable.Columns.Count;
                        int LiRowCount = LobjSynopsisTable.Rows.Count;
                        // Without a cell, the cell is located in two steps: first the row whose
                        // range contains the selection, then the cell in that row whose range
                        // contains it. If either step finds nothing, PobjCell stays null and the
                        // method returns false.
                        Row LobjRowAtSelection = LobjSynopsisTable.Rows.OfType<Row>().FirstOrDefault(LobjRow => PobjSelection.Range.InRange(LobjRow.Range));
                        if (LobjRowAtSelection != null)
                        {
                            PobjCell = LobjRowAtSelection.Cells.OfType<Cell>().FirstOrDefault(Lobjcell => PobjSelection.Range.InRange(Lobjcell.Range));
                        }
                    }

                    if (PobjCell != null)
                    {
                        List<ContentControl> tblContentControlList = PobjCell.Range.ContentControls.OfType<ContentControl>().ToList();

                        // Check If ContentControl already Present
                        if (tblContentControlList.Count > 0)
                        {
                            // Controls are compared by their Word ID, so a control counts as
                            // present only if the very same control is both in the cell and in the
                            // table's title-matched list.
                            List<string> llstCtrlID = LobjContentControlsInterpolationTable.Select(LobjCC => LobjCC.ID).ToList();

                            foreach (ContentControl LobjCCTouch in tblContentControlList)
                            {
                                // Duplicate control at same cell
                                if (llstCtrlID.Contains(LobjCCTouch.ID))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }

            }
            return LbReturn;
        }

        /// <summary>
        /// Resolves the variable behind the single parent content control around the selection, and
        /// hands that control back through the out parameter. Both results are null when the
        /// selection is ambiguous or holds no control.
        /// </summary>
        public static Model.Variable GetVariableForParentControlFromSelection(Microsoft.Office.Interop.Word.Selection PobjSelection, out ContentControl PobjParentContentControl)
        {
            Model.Variable lobjVariable = null;
            Microsoft.Office.Interop.Word.Document LobjActiveDocument = Globals.ThisAddIn.Application.ActiveDocument;
            PobjParentContentControl = null;
            var lobjList = PobjSelection.ContentControls.OfType<ContentControl>().ToList();
            List<ContentControl> Llstcc = GetParentContentControls(PobjSelection, lobjList); ;
            if (lobjList.Count > 0 || Llstcc.Count > 0)
            {
                // A control is chosen only when there is at most one control in the selection and
                // exactly one parent. For example, 0 selected and 1 parent gives that parent; 2
                // selected gives null; 1 selected and 0 parents also gives null, because only the
                // parent list supplies the result.
                ContentControl lobjContentControl = lobjList.Count() > 1 || Llstcc.Count > 1 ? null : Llstcc.Count() == 1 ? Llstcc.FirstOrDefault() : null;
                if (lobjContentControl != null && !string.IsNullOrEmpty(lobjContentControl.Title))
                {
                    string LsVariableName = GetVariableNameFromTitle(lobjContentControl.Title);
                    // The variable name taken from the title is matched case-insensitively against
                    // the add-in's global variable list, and the first match wins.
                    lobjVariable = Globals.ThisAddIn.MobjVariables.Variable.FirstOrDefault(LobjVar => LobjVar.VariableName.Equals(LsVariableName, StringComparison.OrdinalIgnoreCase));
                }
                // The out parameter is set to the chosen control even when its title is empty or
                // no variable matched, so a caller can get a control together with a null
                // variable.
                PobjParentContentControl = lobjContentControl;
            }
            return lobjVariable;
        }

        /// <summary>
        /// Is Variable is marked as key.
        /// </summary>
        /// <returns>true if key</returns>
        public static bool IsMarkedAsKey(Document PobjDocument, Selection PobjSelection, Core.CustomXMLNode PobjNode = null)
        {
            // The answer comes only from the title of the selection's parent control: true when
            // that title ends in "K", false when there is no parent or no title.
            bool LbIsMarkedAsKey = false;

            Microsoft.Office.Interop.Word.ContentControl LobjContentControl = GetParentContentControlFromSelection(PobjSelection, false);
            if (LobjContentControl != null && !string.IsNullOrEmpty(LobjContentControl.Title))
            {
                LbIsMarkedAsKey = GetKeyAttributeValueFromTitle(LobjContentControl.Title);
            }
            return LbIsMarkedAsKey;
        }

        /// <summary>
        /// Climbs one level from a node named "Text" (compared case-insensitively) to its parent.
        /// With a parent name given, the climb happens only if the parent's name equals it
        /// case-sensitively. Any other node is returned unchanged, and so is null.
        /// </summary>
        private static Core.CustomXMLNode GetParentNodeIfTextNode(Core.CustomXMLNode PobjCustomXMLNode, string PsParentNodeName = "")
        {
            if (PobjCustomXMLNode != null && PobjCustomXMLNode.BaseName.Equals("Text", StringComparison.OrdinalIgnoreCase) && PobjCustomXMLNode.ParentNode != null)
            {
                if (string.IsNullOrEmpty(PsParentNodeName) || PobjCustomXMLNode.ParentNode.BaseName.Equals(PsParentNodeName))
                {
                    PobjCustomXMLNode = PobjCustomXMLNode.ParentNode;
                }
            }
            return PobjCustomXMLNode;
        }

        /// <summary>
        /// Returns Key Attribute value
        /// </summary>
        /// <param name="PobjCustomXMLNode">CustomXmlNode</param>
        /// <returns>True if key</returns>
        public static bool GetKeyAttributeValue(Core.CustomXMLNode PobjCustomXMLNode)
        {
            bool LbReturn = false;
            if (PobjCustomXMLNode != null)
            {
                // The attribute name "Key" is matched case-sensitively, and only the first such
                // attribute is read.
                var lobjKey = PobjCustomXMLNode.Attributes.OfType<Core.CustomXMLNode>().FirstOrDefault(LobjAttr => LobjAttr.BaseName.Equals("Key"));
                if (lobjKey != null && !string.IsNullOrEmpty(lobjKey.NodeValue))
                {
                    // bool.TryParse accepts only "true" or "false" in any letter case, so a value
                    // such as "1" or "yes" fails to parse and leaves the result false.
                    bool.TryParse(lobjKey.NodeValue, out LbReturn);
                }
            }
            return LbReturn;
        }

        /// <summary>
        /// Get Key Attribute value from title of a Content control
        /// </summary>
        /// <param name="PsContentControlTitle">Title</param>
        /// <returns>boolean</returns>
        public static bool GetKeyAttributeValueFromTitle(string PsContentControlTitle)
        {
            if (!string.IsNullOrEmpty(PsContentControlTitle))
            {
                // The key marker is a trailing letter K in either case, so both "TitleK" and
                // "Titlek" count as key, while "Title" does not.
                return PsContentControlTitle.EndsWith("K", StringComparison.OrdinalIgnoreCase);
            }
            return false;
        }

        /// <summary>
        /// Set Key Attribute value 
        /// </summary>
        /// <param name="PobjCustomXMLNode">Node</param>
        /// <param name="PsParentNodeName">parent Node</param>
        /// <param name="PsAttributeName">Attribute name</param>
        /// <param name="PbAttributeValue">Attribute value</param>
        public static void SetKeyAttributeValue(Core.CustomXMLNode PobjCustomXMLNode, string PsParentNodeName, string PsAttributeName, bool PbAttributeValue)
        {
            // Same climb as GetParentNodeIfTextNode, except a parent name must match here: with a
            // null or different PsParentNodeName the Text node itself receives the attribute.
            if (PobjCustomXMLNode != null && PobjCustomXMLNode.BaseName.Equals("Text", StringComparison.OrdinalIgnoreCase)
            && PobjCustomXMLNode.ParentNode != null && PobjCustomXMLNode.ParentNode.BaseName.Equals(PsParentNodeName))
            {
                PobjCustomXMLNode = PobjCustomXMLNode.ParentNode;
            }
            if (PobjCustomXMLNode != null)
            {
                var lobjKey = PobjCustomXMLNode.Attributes.OfType<Core.CustomXMLNode>().FirstOrDefault(LobjAttr => LobjAttr.BaseName.Equals("Key"));
                if (lobjKey != null)
                {
                    // bool.ToString writes "True" or "False", which GetKeyAttributeValue parses
                    // back through bool.TryParse.
                    lobjKey.NodeValue = PbAttributeValue.ToString();
                }
                else
                {
                    // When no "Key" attribute exists, a new attribute with an empty namespace is
                    // appended, named by PsAttributeName and not by the literal "Key".
                    PobjCustomXMLNode.AppendChildNode(PsAttributeName, string.Empty, Core.MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, PbAttributeValue.ToString());
                }
            }
        }
        #region SynopsisTable
        /// <summary>
        /// Removes the Contentcontrols with the given title from the Synopsis Table.
        /// </summary>
        /// <param name="PobjDocument">Document object</param>
        /// <param name="PobjSynopsisTable">SynopsisTable</param>
        /// <param name="PobjVariable">Variable</param>
        /// <param name="PsContentControlTitle">Content control title</param>
        public static void RemoveContentControlsFromSynopsisTable(Document PobjDocument, Table PobjSynopsisTable, Model.Variable PobjVariable, string PsContentControlTitle)
        {
            // Records whether this call raised the add-in's shared delete flag, so the finally
            // block clears only a flag it set itself.
            bool LbDeleteContentControlClicked = false;
            try
            {
                if (PobjSynopsisTable != null && !string.IsNullOrEmpty(PsContentControlTitle))
                {
                    List<ContentControl> LobjContentControlList = GetContentControlsFromTableByTitle(PobjDocument, PsContentControlTitle, PobjSynopsisTable);
                    // Parent controls are derived from the found controls alone; the null argument
                    // means no selection takes part.
                    List<ContentControl> LobjParentControlList = GetParentContentControls(null, LobjContentControlList);
                    LbDeleteContentControlClicked = true;
                    // The add-in-wide flag stays raised for the whole delete call, and the finally
                    // block lowers it again even if the delete throws.
                    Globals.ThisAddIn.MbDeleteContentControlClicked = true;
                    Globals.ThisAddIn.DeleteAllContentControlsInTheSelection(PobjDocument, LobjContentControlList, LobjParentControlList, true, Globals.ThisAddIn.MobjVariables, false);
                }
            }
            finally
            {
                if (LbDeleteContentControlClicked)
                {
                    Globals.ThisAddIn.MbDeleteContentControlClicked = false;
                }
            }
        }


        /// <summary>
        /// Mark Unmark ChildNode As Key
        /// </summary>
        /// <param name="PobjWordDocument">WordDocument</param>
        /// <param name="PsParentControlTitle">LinkedVariable Title</param>
        /// <param name="PobjSynopsisTable">SynopsisTable</param>
        /// <param name="PobjLinkedVariable">LinkedVariable</param>
        /// <param name="PsAttributeName">Key</param>
        /// <param name="PbAttributeValueToSet">true/false</param>
        /// <param name="PbAddRemoveCC">True if we need to add remove contentcontrol</param>
        /// <param name="PobjVariables">Variables</param>
        public static void MarkUnmarkChildNodesAsKey(Document PobjWordDocument,
                                                     string PsParentControlTitle,
                                                     Table PobjSynopsisTable,
                                                     Model.Variable PobjLinkedVariable,
                                                     string PsAttributeName,
                                                     bool PbAttributeValueToSet,
                                                     bool PbAddRemoveCC,
                                                     Model.Variables PobjVariables = null)
        {
            // The parent index parsed from PsParentControlTitle picks out which group of the
            // linked variable's entries gets marked or unmarked. A null linked variable or an
            // empty title does nothing.
            if (!string.IsNullOrEmpty(PsParentControlTitle) && PobjLinkedVariable != null)
            {
                int LiParentNodeIndex = 0, LiChildNodeIndex = 0;
                GetNodeIndexFromTitle(PsParentControlTitle, out LiParentNodeIndex, out LiChildNodeIndex);

                List<TitleDetails> LstTitleDetails = GetOrderedListOfTitleDetailsForVariable(PobjLinkedVariable.VariableName, false, null, PobjVariables)
                                                                .Where(LobjTitleDetails => LobjTitleDetails.ParentIndex == LiParentNodeIndex).ToList();
                if (LstTitleDetails != null && LstTitleDetails.Count > 0)
                {
                    foreach (TitleDetails LobjTitleDetail in LstTitleDetails)
                    {
                        string LsContentControlTitle = LobjTitleDetail.ContentControlTitle;
                        // Titles are renamed only for entries whose key state differs from the
                        // requested one; entries already in that state keep their current title.
                        if (PbAttributeValueToSet != LobjTitleDetail.IsMarkedAsKey)
                        {
                            // The controls are looked up by their old title across the whole
                            // document before the new title is computed, so every copy of the
                            // entry gets renamed.
                            List<ContentControl> LobjContentControlList = GetContentControlsByTitle(PobjWordDocument, LsContentControlTitle);

                            // Marking appends "K" and unmarking drops the last character, so
                            // "Title" becomes "TitleK" and "TitleK" becomes "Title". Unmarking
                            // relies on the entry's key state meaning the title really ends in
                            // "K".
                            LsContentControlTitle = PbAttributeValueToSet ? (LsContentControlTitle + "K") : LsContentControlTitle.Substring(0, LsContentControlTitle.Length - 1);
                            ThisAddIn.UpdateContentControlsTitles(PobjWordDocument, LobjContentControlList, LsContentControlTitle, false, PobjLinkedVariable, PobjVariables);
                        }
                        // The table is updated using the title as it now stands, renamed or not.
                        // Each entry is handled on every loop pass, not only those whose title
                        // changed.
                        if (PbAddRemoveCC)
                        {
                            if (PbAttributeValueToSet)
                            {
                                InsertKeyObjectivesToSynopsisTable(PobjWordDocument, PobjSynopsisTable, PobjLinkedVariable, LsContentControlTitle, PsParentControlTitle, PobjVariables);
                            }
                            else
                            {
                                RemoveContentControlsFromSynopsisTable(PobjWordDocument, PobjSynopsisTable, PobjLinkedVariable, LsContentControlTitle);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Is parent node is marked as key.
        /// </summary>
        /// <param name="PsParentVariable">Parent variable</param>
        /// <param name="PsContentControlTitle">Title</param>
        /// <returns>tru if parent key</returns>
        public static bool IsParentNodeMarkedAsKey(string PsParentVariable, string PsContentControlTitle)
        {
            // Key state is read from the title of the parent variable's control whose title begins
            // with "Parent[index]", where the index is the parent index parsed from
            // PsContentControlTitle.
            bool LbIsMarkedAsKey = false;
            // Returns Parent Control with default keys. If keyed, control title should end with with key else not.
            Model.Variable LobjParentVariable = Globals.ThisAddIn.MobjVariables.Variable.Where(LobjVar => LobjVar.VariableName.Equals(PsParentVariable, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
            int LiParentNodeIndex = 0, LiChildNodeIndex = 0;
            GetNodeIndexFromTitle(PsContentControlTitle, out LiParentNodeIndex, out LiChildNodeIndex);
            string LsParentContentControlTitle = string.Format("{0}[{1}]", PsParentVariable, LiParentNodeIndex); // For the Variable Count 1 Title would be like Drug[0]
            // Titles are scanned in ascending order and the first one starting with the prefix is
            // used, compared case-insensitively. For example, with parent "Drug" and index 0,
            // titles "Drug[0]K" and "Drug[1]" give "Drug[0]K", so the result is true.
            string LsParentContentControlTitleWithKey = !string.IsNullOrEmpty(LsParentContentControlTitle) ?
                GetDistinctContentControlTitlesInAscendingOrder(PsParentVariable).FirstOrDefault(LsTitle => LsTitle.StartsWith(LsParentContentControlTitle, StringComparison.OrdinalIgnoreCase)) : string.Empty;
            if (!string.IsNullOrEmpty(LsParentContentControlTitleWithKey))
            {
                // Key already already Added. So let check Parent Variable Key value
                LbIsMarkedAsKey = GetKeyAttributeValueFromTitle(LsParentContentControlTitleWithKey);

            }

            return LbIsMarkedAsKey;
        }

        /// <summary>
        /// Returns the Xpath for the Node or Value child node selecetd.
        /// </summary>
        /// <param name="PobjNode">Node</param>
        /// <returns>Updated xPath</returns>
        public static string GetXPathOfNodeORChildNode(Core.CustomXMLNode PobjNode)
        {
            // Returns an empty string for a null node. Otherwise it uses the XPath of the node's
            // first child named exactly "Text" when there is one, or of the node itself, passed
            // through GetUpdatedXPath.
            string LsXPath = string.Empty;
            if (PobjNode != null)
            {
                Core.CustomXMLNode LobjTextNode = PobjNode.ChildNodes.OfType<Core.CustomXMLNode>().Where(LobjNode => LobjNode.BaseName.Equals("Text")).FirstOrDefault();
                if (LobjTextNode != null)
                {
                    PobjNode = LobjTextNode;
                }
                LsXPath = GetUpdatedXPath(PobjNode.XPath, ':', "/ns");
            }
            return LsXPath;
        }
        /// <summary>
        /// Finds a header row by its whole text. Word ends each cell's text with "\r\a", so
        /// removing those markers and trimming joins all cells' text together; a row with text in
        /// several cells matches only if the joined text equals the header. The match ignores case.
        /// </summary>
        private static Row GetHeaderRow(Table PobjTable, string PsHeaderRowText)
        {
            return PobjTable.Rows.OfType<Row>().Where(LobjRow => LobjRow.Range.Text.Replace("\r\a", string.Empty).Trim().Equals(PsHeaderRowText, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }
        /// <summary>
        /// Get the Row to add new objective content controls for level control
        /// </summary>
        /// <param name="PobjTable">Table to add new Objectives</param>
        /// <param name="PsHeaderRowTexts">Header Row to be looked for</param>
        /// <returns>Row to add the content controls</returns>
        private static Row GetRowToAddContentControlInSynopsisTable(Table PobjTable, string PsHeaderRowTexts)
        {
            // Starts at -1 so the final block can tell whether a header row was found before any
            // exception stopped the search.
            int LiRowInd = -1;
            // The starting row count is kept so that later code can tell whether a row was added.
            int LiTotRowCount = PobjTable.Rows.Count;
            Row LobjNewObjetivesRow = null;
            try
            {
                // Header names are separated by "::" and tried in order, so "[Key]
                // Secondary::Secondary" prefers the first header and falls back to the second.
                string[] LLstHeaderRowText = PsHeaderRowTexts.Split(new[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
                Row LobjSecondaryHeaderRow = null;
                foreach (string LsHeaderRowText in LLstHeaderRowText)
                {
                    LobjSecondaryHeaderRow = GetHeaderRow(PobjTable, LsHeaderRowText);
                    if (LobjSecondaryHeaderRow != null)
                    {
                        break;
                    }
                }
                if (LobjSecondaryHeaderRow != null)
                {
                    // Row.Index is 1-based, so Rows[LiRowInd + 1] is the row directly below the
                    // header. When the header is the last row, a new row is appended at the end
                    // instead.
                    LiRowInd = LobjSecondaryHeaderRow.Index; // Add row.Index(== rowHeader.Row.Index +1) -1, Because row index starts from 1
                    if (LiRowInd == PobjTable.Rows.Count)
                    {
                        LobjNewObjetivesRow = PobjTable.Rows.Add();
                    }
                    else
                    {
                        Row LastRow = PobjTable.Rows[LiRowInd + 1];
                        // A row below the header that holds text is kept, and a new row is
                        // inserted above it; an empty row below the header is reused as it is.
                        if (!string.IsNullOrEmpty(LastRow.Range.Text.Replace("\r\a", string.Empty).Trim()))
                        {
                            Dictionary<string, bool> LobjControls = new Dictionary<string, bool>();
                            if (LastRow.Range.ContentControls.Count > 0)
                            {
                                var lobjCCList = LastRow.Range.ContentControls.OfType<ContentControl>().ToList();
                                // The controls in the row below are unlocked before the insert,
                                // and their lock states are saved by control ID so they can be put
                                // back afterwards.
                                lobjCCList.ForEach(LobjCC => { LobjControls.Add(LobjCC.ID, LobjCC.LockContentControl); LobjCC.LockContentControl = false; });
                            }
                            // Rows.Add with an existing row inserts the new row before that row,
                            // directly under the header.
                            LobjNewObjetivesRow = PobjTable.Rows.Add(PobjTable.Rows[LiRowInd + 1]);
                            if (LobjControls.Count > 0)
                            {
                                // The row below is re-read after the insert, and only controls
                                // whose IDs were saved get their recorded lock state back.
                                var lobjCCList = LastRow.Range.ContentControls.OfType<ContentControl>().ToList();
                                foreach (ContentControl LobjCC in lobjCCList)
                                {
                                    if (LobjControls.ContainsKey(LobjCC.ID))
                                    {
                                        LobjCC.LockContentControl = LobjControls[LobjCC.ID];
                                    }
                                }
                            }
                        }
                        else
                        {
                            LobjNewObjetivesRow = LastRow;
                        }
                    }
                }
            }
            catch
            {

            }

            if (LiRowInd != -1 && LobjNewObjetivesRow != null)
            {
                int LiNewObjRowIndex = LobjNewObjetivesRow.Index;
                // Instead of Resizing every time, just split the cell initially
                if (LiTotRowCount != PobjTable.Rows.Count)
                {
                    int LiTotColCount = PobjTable.Columns.Count;
                    if (PobjTable.Rows.Count >= LiNewObjRowIndex)
                    {
                        if (PobjTable.Rows[LiNewObjRowIndex].Cells.Count != PobjTable.Columns.Count)
                        {
                            PobjTable.Rows[LiNewObjRowIndex].Cells[1].Split(1, 2);
                        }
                    }
                }
                // The selection is left in the first cell of the chosen row.
                // InsertKeyObjectivesToSynopsisTable checks only the returned row for null and
                // passes no position to AddContentControlAtRange, so this selection is the only
                // place the row is handed on.
                PobjTable.Cell(LiNewObjRowIndex, 1).Range.Select();
            }

            return LobjNewObjetivesRow;
        }

        /// <summary>
        /// Inserts the key objectives content control to synopsis table.
        /// </summary>
        /// <param name="PobjActiveDocument">ActiveDocument</param>
        /// <param name="PobjSynopsisTable">SynopsisTable</param>
        /// <param name="PsContentControlTitle">Selected control bounded to synopsis table</param>
        /// <param name="PsParentControlsTitle">Parent controls</param>
        public static void InsertKeyObjectivesToSynopsisTable(Document PobjActiveDocument, Table PobjSynopsisTable, Model.Variable PobjVariable, string PsContentControlTitle, string PsParentControlsTitle = null, Model.Variables PobjVariables = null)
        {
            if (PobjSynopsisTable != null && !string.IsNullOrEmpty(PsContentControlTitle))
            {
                // A variable that is not linked is placed by its own existing table controls, or
                // under a header when it has none. A linked variable is placed next to each
                // control of its parent title.
                if (!PobjVariable.Linked)
                {
                    List<ContentControl> LobjSynopsisTableCCList = GetContentControlsFromTableByVariableName(PobjActiveDocument, PobjVariable.VariableName, PobjSynopsisTable);
                    if (LobjSynopsisTableCCList != null && LobjSynopsisTableCCList.Count > 0)
                    {
                        bool LbIsInsertAfter = true;

                        List<ContentControl> LObjSynopsisTableCCListForVariable = GetContentControlsFromTableByTitle(PobjActiveDocument, PsContentControlTitle, PobjSynopsisTable);
                        // Get the content control to which to add the objective content control.
                        ContentControl LobjTableCCToAddNewInstance = GetContentControlToAddNewInstance(PobjActiveDocument, PobjVariable, PobjSynopsisTable, PsContentControlTitle, out LbIsInsertAfter);
                        if (LobjTableCCToAddNewInstance == null)
                        {
                            LobjTableCCToAddNewInstance = LobjSynopsisTableCCList.FirstOrDefault();
                        }
                        GetContentControlRangeAddContentControl(PobjActiveDocument, LobjTableCCToAddNewInstance, PobjVariable, LObjSynopsisTableCCListForVariable, PsContentControlTitle, false, null, LbIsInsertAfter, PobjVariables);
                    }
                    else
                    {
                        // With no control of this variable in the table yet, the target row sits
                        // under the "[Key] Secondary" header, or else under "Secondary".
                        Row LobjNewObjetivesRow = GetRowToAddContentControlInSynopsisTable(PobjSynopsisTable, "[Key] Secondary::Secondary");
                        if (LobjNewObjetivesRow != null)
                        {
                            AddContentControlAtRange(PobjActiveDocument, PobjVariable, PsContentControlTitle, true, PobjVariables);
                        }
                    }
                }
                else
                {
                    // The linked variable is looked up only to confirm it exists; without it, or
                    // without a parent title, nothing is inserted.
                    Model.Variable LobjLinkedVariable = Globals.ThisAddIn.MobjVariables.Variable.Where(LobjVar => LobjVar.VariableName.Equals(PobjVariable.LinkedVariable, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                    if (!string.IsNullOrEmpty(PsParentControlsTitle) && LobjLinkedVariable != null)
                    {
                        List<ContentControl> LobjSynopsisTableCCList = GetContentControlsFromTableByTitle(PobjActiveDocument, PsParentControlsTitle, PobjSynopsisTable);
                        if (LobjSynopsisTableCCList != null && LobjSynopsisTableCCList.Count > 0)
                        {
                            foreach (ContentControl LobjSynopsisTableCC in LobjSynopsisTableCCList)
                            {
                                // One new control is added after each table control carrying the
                                // parent title, so a parent shown twice in the table gets two new
                                // controls.
                                GetContentControlRangeAddContentControl(PobjActiveDocument, LobjSynopsisTableCC, PobjVariable, null, PsContentControlTitle, false, null, true, PobjVariables);
                            }
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Get table by table title from document
        /// </summary>
        /// <param name="PobjDocument">Document object</param>
        /// <param name="PsTableTitle">Table Title</param>
        /// <returns>Table object</returns>
        public static Table GetTableByTitle(Document PobjDocument, string PsTableTitle)
        {
            Table LobjTable = null;
            if (!string.IsNullOrEmpty(PsTableTitle))
            {
                // Returns the first table whose title matches, ignoring case; null when the title
                // is empty or no table matches.
                LobjTable = PobjDocument.Tables.OfType<Table>().FirstOrDefault(LobjT => !string.IsNullOrEmpty(LobjT.Title) && LobjT.Title.Equals(PsTableTitle, StringComparison.OrdinalIgnoreCase));
            }
            return LobjTable;
        }

        /// <summary>
        /// Returns ContentControl list from the table.
        /// </summary>
        /// <param name="PobjDocument">Document object</param>
        /// <param name="PsTitle">Content Control title</param>
        /// <param name="PobjTable">Table object</param>
        /// <returns>Object list</returns>
        public static List<ContentControl> GetContentControlsFromTableByTitle(Document PobjDocument, string PsTitle, Table PobjTable)
        {
            List<ContentControl> lobjList = new List<ContentControl>();
            if (PobjTable != null && !string.IsNullOrEmpty(PsTitle))
            {
                // Returns an empty list, not null, for a null table or an empty title. The title
                // must match exactly, ignoring case.
                lobjList = PobjTable.Range.ContentControls.OfType<ContentControl>().Where(LobjCC => !string.IsNullOrEmpty(LobjCC.Title) && LobjCC.Title.Equals(PsTitle, StringComparison.OrdinalIgnoreCase)).ToList();
            }
            return lobjList;
        }

        /// <summary>
        /// Returns ContentControl list from the table.
        /// </summary>
        /// <param name="PobjDocument">Document object</param>
        /// <param name="PsVariableName">Variablename</param>
        /// <param name="PobjTable">Table</param>
        /// <returns>Contentcontrol List </returns>
        public static List<ContentControl> GetContentControlsFromTableByVariableName(Document PobjDocument, string PsVariableName, Table PobjTable)
        {
            List<ContentControl> lobjList = new List<ContentControl>();
            if (PobjTable != null && !string.IsNullOrEmpty(PsVariableName))
            {
                // Titles containing "[" must start with the variable name plus "[", while titles
                // without it must be the name itself. The comparison is case-sensitive.
                lobjList = PobjTable.Range.ContentControls.OfType<ContentControl>().Where(LobjCC => !string.IsNullOrEmpty(LobjCC.Title) && (LobjCC.Title.Contains("[") ? LobjCC.Title.StartsWith(PsVariableName + "[") : LobjCC.Title.Equals(PsVariableName))).ToList();
            }
            return lobjList;
        }

        /// <summary>
        /// Returns count total number of controls which is added for Variables
        /// </summary>
        /// <param name="PobjDocument">Document object</param>
        /// <param name="PobjVariables">Varibale list</param>
        /// <param name="PobjTable">Table used to get content controls</param>
        /// <returns>Count</returns>
        public static int GetMaxCountFromTableByVariableName(Document PobjDocument, List<Model.Variable> PobjVariables, Table PobjTable)
        {
            int LiMaxCount = 0;
            foreach (Model.Variable LobjVariable in PobjVariables)
            {
                if (PobjTable != null && !string.IsNullOrEmpty(LobjVariable.VariableName))
                {
                    var lobjTitleDetail = GetOrderedListOfTitleDetailsForVariable(LobjVariable.VariableName, false, PobjTable).OrderByDescending(LobjMaxTitle => LobjMaxTitle.ParentIndex).FirstOrDefault();
                    if (lobjTitleDetail != null && LiMaxCount < lobjTitleDetail.ParentIndex)
                    {
                        LiMaxCount = lobjTitleDetail.ParentIndex;
                    }
                }
            }
            return LiMaxCount;
        }

        /// <summary>
        /// Returns ContentControl to which new entry will be added
        /// </summary>
        /// <param name="PbInsertAfter">True insert after selected control otherwise </param>
        /// <returns>null if not found</returns>
        public static ContentControl GetContentControlToAddNewInstance(Document PobjDocument, Model.Variable PobjVariable, Table PobjTable, string PsContentControlTitle, out bool PbInsertAfter)
        {
            List<ContentControl> llstContentControl = new List<ContentControl>();
            ContentControl lobjContentControl = null;
            PbInsertAfter = true;

            TitleDetails LobjTitleDetails = new TitleDetails(PsContentControlTitle);

            // Get the ordered list for title details.
            List<TitleDetails> LLstTitleDetails = GetOrderedListOfTitleDetailsForVariable(PobjVariable.VariableName);

            // A linked variable's neighbours are only entries under the same parent, ordered by
            // child index. Other variables compare by parent index.
            if (PobjVariable.Linked)
            {
                LLstTitleDetails = LLstTitleDetails.Where(LobjDetails => LobjDetails.ParentIndex == LobjTitleDetails.ParentIndex).ToList();
            }
            //Get title before and after
            List<string> LlstContentControlTitlesBeforeSelectedContentControl = LLstTitleDetails.TakeWhile(LobjDetails => PobjVariable.Linked ? LobjDetails.ChildIndex < LobjTitleDetails.ChildIndex : LobjDetails.ParentIndex < LobjTitleDetails.ParentIndex).Select(LobjDetails => LobjDetails.ContentControlTitle).Reverse().ToList();
            List<string> LlstContentControlTitlesAfterSelectedContentControl = LLstTitleDetails.SkipWhile(LobjDetails => PobjVariable.Linked && LobjDetails.ChildIndex <= LobjTitleDetails.ChildIndex || LobjDetails.ParentIndex <= LobjTitleDetails.ParentIndex).Select(LobjDetails => LobjDetails.ContentControlTitle).ToList();
            // Each key becomes PbInsertAfter when a control is found among that entry's titles:
            // true for titles before the selected one, so the new control goes after the found
            // one, and false for titles after it, so it goes before.
            Dictionary<bool, List<string>> LobjContentControlTitleList = new Dictionary<bool, List<string>>();
            LobjContentControlTitleList.Add(true, LlstContentControlTitlesBeforeSelectedContentControl);
            LobjContentControlTitleList.Add(false, LlstContentControlTitlesAfterSelectedContentControl);
            #region Get ContentControl
            foreach (KeyValuePair<bool, List<string>> LobjValuePair in LobjContentControlTitleList)
            {
                foreach (string LsTitle in LobjValuePair.Value)
                {
                    // The selected title itself is skipped, so a control that already has this
                    // title is never used as the anchor.
                    if (!LsTitle.Equals(PsContentControlTitle, StringComparison.OrdinalIgnoreCase))
                    {
                        llstContentControl = GetContentControlsFromTableForNode(PobjDocument, PobjVariable, PobjTable, LsTitle);
                        if (llstContentControl.Count > 0)
                        {
                            lobjContentControl = llstContentControl.FirstOrDefault();
                            PbInsertAfter = LobjValuePair.Key;
                            return lobjContentControl;
                        }
                    }
                }
            }
            #endregion
            return lobjContentControl;
        }

        /// <summary>
        /// Returns list of content controls from the table.
        /// </summary>
        /// <param name="PobjDocument">Document object</param>
        /// <param name="PobjVariable">Variable object</param>
        /// <param name="PobjTable">Table object</param>
        /// <param name="PsContentControlTitle">Content control title</param>
        public static List<ContentControl> GetContentControlsFromTableForNode(Document PobjDocument, Model.Variable PobjVariable, Table PobjTable, string PsContentControlTitle)
        {
            return GetContentControlsFromTableByTitle(PobjDocument, PsContentControlTitle, PobjTable);
        }
    }
}
