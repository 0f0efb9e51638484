/*
 * Inserts Word content controls for variables and finds or makes the table row, column or
 * paragraph where a new instance of a control goes. AddContentControlForLinked takes one of two
 * paths. If the variable is linked to one that allows multiple instances, it adds a control beside
 * each parent control in the relevant table. Otherwise it adds a single bound control at the
 * selection through AddContentControlAtRange. GetRangeInTableContentControl chooses between
 * AddColumnInTable, AddRowInTable and a same-row cell lookup; those report the target row and
 * column through out parameters and leave the Word selection on the target cell. Around almost
 * every edit, the lock flags of the affected content controls are saved, cleared and then put
 * back. The methods share the add-in's content-control sync flag, the current Word selection, and
 * the InnerTableSelection and VariableSetDisplayName members of this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Data;
using Microsoft.Office.Interop.Word;
using Task = System.Threading.Tasks.Task;
using Word = Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Common.DataContracts;
using PriteZo.WELVANIX.Common;
using ICSharpCode.SharpZipLib.Zip;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.ICM.Properties;
using PriteZo.WELVANIX.Framework.Client.Utils;
using Microsoft.Practices.ObjectBuilder2;
using Microsoft.Practices.Unity;

namespace PriteZo.WELVANIX.ICM
{
    /// <summary>
    /// Class to create the Utility 
    /// </summary>
    public static partial class Utility
    {
        /// <summary>
        /// This method adds placeholders for linked Variables
        /// </summary>
        /// <param name="PobjActiveDocument"></param>
        /// <param name="PobjVariable"></param>
        /// <param name="PsContentControlTitle"></param>
        /// <param name="PsParentContentControlTitle"></param>
        /// <param name="PobjVariables"></param>
        public static void AddContentControlForLinked(Document PobjActiveDocument, Model.Variable PobjVariable, string PsContentControlTitle, string PsParentContentControlTitle, Model.Variables PobjVariables = null)
        {
            ContentControl LobjParentNode = null;
            ContentControl LobjSecondLevelChildNode = null;
            Dictionary<ContentControl, List<bool>> LobjTablePlaceHolderLockDictionary = new Dictionary<ContentControl, List<bool>>();
            // Finds the variable that PobjVariable refers to through LinkedVariable. It takes the
            // first variable with a non-empty name equal to that value from the document's
            // variable set, read with the namespace string given here, and is null when none
            // matches.
            Model.Variable LobjOtherVariable = GetVariables(PobjActiveDocument, "urn:cpt:variables").Variable.FirstOrDefault(LobjVar => !string.IsNullOrEmpty(LobjVar.VariableName) && LobjVar.VariableName.Equals(PobjVariable.LinkedVariable));
            // Only a linked variable that allows multiple instances takes the table path. When the
            // link is not found, or the linked variable is single, the else branch adds one
            // control at the selection instead.
            if (LobjOtherVariable != null && LobjOtherVariable.AllowMultiple)
            {
                Table LobjTable;
                // LobjTable receives the table holding the selection, if any; later it narrows the
                // parent controls to that one table.
                bool lbIsInTable = IsSelectionIsInTable(PobjActiveDocument, Globals.ThisAddIn.Application.Selection, out LobjTable);
                // Runs the exit handler for the control under the cursor before the parent
                // controls are collected and new ones are added beside them.
                CheckCursorPositionAndSyncContentControls(PobjActiveDocument);

                List<ContentControl> PobjContentControls = GetContentControlsByTitle(PobjActiveDocument, PsParentContentControlTitle);
                if (!lbIsInTable)
                {
                    // Outside a table the insert is refused unless at least one control with the
                    // parent title lies inside a table. With zero parent controls the same warning
                    // is shown and nothing is added.
                    if (PobjContentControls.Count == 0 || !IsAnyControlIsInTable(PobjActiveDocument, PobjContentControls))
                    {
                        MessageBox.Show(string.Format(Resources.ICMAddIn_AlertMessage_NotAllowedToAddOutsideOfTable, PobjVariable.VariableName),
                                                Resources.ICM_AddIn_DialogCaption,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);
                        return;
                    }
                }
                if (PobjContentControls != null && PobjContentControls.Count > 0)
                {
                    if (IsAnyControlIsInTable(PobjActiveDocument, PobjContentControls))
                    {
                        // When the selection is in a table, only parent controls inside that
                        // table's range get a linked control. Otherwise every parent control with
                        // the title is used, and a filtered list that comes back empty adds
                        // nothing.
                        if (LobjTable != null)
                        {
                            PobjContentControls = GetControlsInARange(LobjTable.Range, PobjContentControls);
                        }
                        foreach (ContentControl LobjContentControl in PobjContentControls)
                        {
                            // The direct parent of each parent control is unlocked just for the
                            // insert and then given back its exact LockContents and
                            // LockContentControl values, so that container can take the new
                            // control.
                            LobjSecondLevelChildNode = LobjContentControl.ParentContentControl;
                            bool lbIsParetncControlTableLocked = false;
                            bool lbIsParetncControlContentLocked = false;
                            if (LobjSecondLevelChildNode != null)
                            {
                                lbIsParetncControlTableLocked = LobjSecondLevelChildNode.LockContentControl;
                                lbIsParetncControlContentLocked = LobjSecondLevelChildNode.LockContents;
                                LobjSecondLevelChildNode.LockContents = LobjSecondLevelChildNode.LockContentControl = false;
                            }
                            // Creates the linked control beside this parent control; a null result
                            // means nothing was added for it.
                            ContentControl LobjNodeCC = GetContentControlRangeAddContentControl(PobjActiveDocument, LobjContentControl, PobjVariable, null, PsContentControlTitle, false, LobjOtherVariable, true,null);
                            if (LobjSecondLevelChildNode != null)
                            {
                                LobjSecondLevelChildNode.LockContents = lbIsParetncControlContentLocked;
                                LobjSecondLevelChildNode.LockContentControl = lbIsParetncControlTableLocked;
                            }
                            if (LobjNodeCC != null && IsSelectionIsInTable(PobjActiveDocument, LobjNodeCC.Range))
                            {
                                // A new control whose text is only white space is emptied.
                                if (IsTextEmptyOrWhiteText(LobjNodeCC.Range.Text))
                                {
                                    LobjNodeCC.Range.Text = string.Empty;
                                }
                                // Looks one character past the new control's end to find the
                                // control enclosing what follows. That container stays unlocked
                                // for the rest of the loop, so later inserts into the same table
                                // are not blocked. Its original flags are stored only on the first
                                // visit, so a later visit cannot overwrite them with the
                                // already-unlocked state.
                                Range LobjLastParagraph = PobjActiveDocument.Range(LobjNodeCC.Range.End + 1, LobjNodeCC.Range.End + 1);
                                LobjSecondLevelChildNode = LobjLastParagraph.ParentContentControl;
                                if (LobjSecondLevelChildNode != null && LobjLastParagraph.ParentContentControl != null)
                                {
                                    List<bool> LobjCCState = new List<bool>();
                                    LobjCCState.Add(LobjSecondLevelChildNode.LockContentControl);
                                    LobjCCState.Add(LobjSecondLevelChildNode.LockContents);
                                    if (!LobjTablePlaceHolderLockDictionary.ContainsKey(LobjSecondLevelChildNode))
                                    {
                                        LobjTablePlaceHolderLockDictionary.Add(LobjSecondLevelChildNode, LobjCCState);
                                        LobjSecondLevelChildNode.LockContentControl = false;
                                        LobjSecondLevelChildNode.LockContents = false;
                                    }
                                }
                            }
                            // Only the first control created becomes LobjParentNode and is
                            // selected at the end. Later ones stay in the document but are not
                            // tracked.
                            if (LobjParentNode == null && LobjNodeCC != null)
                            {
                                LobjParentNode = LobjNodeCC;
                            }
                            else
                            {
                                LobjNodeCC = null;
                            }
                        }
                        // Restores every saved container. Index 0 holds LockContentControl and
                        // index 1 holds LockContents, the same order in which they were added.
                        if (LobjTablePlaceHolderLockDictionary != null && LobjTablePlaceHolderLockDictionary.Count > 0)
                        {
                            foreach (ContentControl LobjCC in LobjTablePlaceHolderLockDictionary.Keys)
                            {
                                List<bool> LobjCCState = LobjTablePlaceHolderLockDictionary[LobjCC];
                                LobjCC.LockContentControl = LobjCCState[0];
                                LobjCC.LockContents = LobjCCState[1];
                            }
                        }
                    }
                }
                else
                {
                    // Reached when the selection is in a table but no control carries the parent
                    // title. There is nothing to link to, so the method returns before the final
                    // selection step.
                    MessageBox.Show(string.Format("Sorry we are unable to locate {0} and therefore cannot insert it into the document.", PobjVariable.VariableName),
                                                       Resources.ICM_AddIn_DialogCaption,
                                                       MessageBoxButtons.OK,
                                                       MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                // A single control is added at the selection, and any validation message is shown
                // by that call.
                LobjParentNode = AddContentControlAtRange(PobjActiveDocument, PobjVariable, PsContentControlTitle);
            }
            // A null node also results when the table path added nothing, for example when none of
            // the parent controls lies in the selection's table.
            if (LobjParentNode == null)
            {
                MessageBox.Show(string.Format(Resources.Variable_Already_Present_In_Table, PobjVariable.VariableName),
                                               Resources.ICM_AddIn_DialogCaption,
                                               MessageBoxButtons.OK,
                                               MessageBoxIcon.Warning);
            }
            if (LobjParentNode != null)
            {
                // Moves the Word selection onto the first added control.
                SelectRangeFromContentControl(LobjParentNode);
                LobjParentNode = null;
            }
        }

        /// <summary>
        /// if body content exist after table then cursor is on
        /// content control of table 
        /// </summary>
        /// <param name="PobjDocument"></param>
        public static void CheckCursorPositionAndSyncContentControls(Document PobjDocument)
        {
            // The sync flag is forced on only for the exit-handler call and restored in finally,
            // so even a throwing handler leaves the flag as it was.
            bool lbIsSyncAllowed = Globals.ThisAddIn.MbIsContentControlSyncAllowed;
            try
            {
                ContentControl LobjCC = Globals.ThisAddIn.Application.Selection.Range.ParentContentControl;
                // Sync runs only when the control under the cursor passes IsCPTControl and at
                // least one other control shares its title. For example, two controls with the
                // same title trigger it, while a single copy does not.
                if (LobjCC != null && Utility.IsCPTControl(LobjCC) && GetContentControlsByTitle(PobjDocument, LobjCC.Title).Count > 1)
                {
                    Globals.ThisAddIn.MbIsContentControlSyncAllowed = true;
                    // Calls the add-in's content-control exit handler directly, with null for its
                    // other two arguments.
                    ThisAddIn.ContentControlOnExit(LobjCC, null, null);
                }
            }
            finally
            {
                Globals.ThisAddIn.MbIsContentControlSyncAllowed = lbIsSyncAllowed;
            }

        }

        /// <summary>
        /// Return the added content control at range
        /// </summary>
        /// <param name="PobjActiveDocument"></param>
        /// <param name="PobjVariable"></param>
        /// <param name="PsContentControlsTitle"></param>
        /// <param name="PbShowMessage"></param>
        /// <param name="PobjVariables"></param>
        /// <returns></returns>
        public static ContentControl AddContentControlAtRange(Document PobjActiveDocument, Model.Variable PobjVariable, string PsContentControlsTitle, bool PbShowMessage = true, Model.Variables PobjVariables = null)
        {
            ContentControl LobjAddedContentControl = null;
            bool lbLockStateParentCC = false;
            // The control enclosing the selection has LockContents lifted while the new control is
            // checked and inserted. It gets its prior value back whether or not anything was
            // added.
            ContentControl LobjParentNode = GetParentContentControlFromSelection(PobjActiveDocument.Application.Selection);
            if (LobjParentNode != null)
            {
                lbLockStateParentCC = LobjParentNode.LockContents;
                LobjParentNode.LockContents = false;
            }
            // CheckSelectedRangeIsValid decides whether the insert may go here and receives
            // PbShowMessage to control its messages. A false result makes this method return null
            // without adding anything.
            if (CheckSelectedRangeIsValid(LobjParentNode, PobjVariable, PsContentControlsTitle, PbShowMessage))
            {
                LobjAddedContentControl = AddContentControlAndSetBinding(PobjActiveDocument, PobjVariable, PsContentControlsTitle);
            }
            if (LobjParentNode != null)
            {
                LobjParentNode.LockContents = lbLockStateParentCC;
            }

            LobjParentNode = null;
            if (LobjAddedContentControl != null)
            {
                // Selects the new control's range so the cursor lands on it.
                LobjAddedContentControl.Range.Select();
            }
            return LobjAddedContentControl;
        }

        /// <summary>
        /// Validates the XML node.
        /// </summary>
        /// <param name="PobjXMLString">The XML string.</param>
        /// <returns>if the node is an valid XML or not</returns>
        private static bool ValidateXmlNode(string PobjXMLString)
        {
            // Any parse failure, including a null string, is logged with the full exception text
            // and reported as false instead of being rethrown.
            try
            {
                XElement.Parse(PobjXMLString);
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "ValidateXmlNode", ex.ToString(), LogLevel.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// This method is to get the rang of known content control
        /// </summary>
        /// <param name="PobjDocument"></param>
        /// <param name="LobjContentControl"></param>
        /// <param name="LobjSelection"></param>
        public static void GetRangeOfContentControl(Document PobjDocument, List<ContentControl> PobjContentControls, Microsoft.Office.Interop.Word.Selection PobjSelection, ContentControl PobjContentControl, Table PobjTable, Model.Variable PobjVariable, string PsContentControlTitle)
        {
            // Stays true when no control list is passed, because only
            // GetContentControlToAddNewInstance sets this out value.
            bool lbIsInTable = true;
            // With a list, the passed control is ignored and the anchor comes from
            // GetContentControlToAddNewInstance, which also reports whether it lies in a table.
            // Without a list, the passed control is the anchor.
            PobjContentControl = PobjContentControls == null ? PobjContentControl : GetContentControlToAddNewInstance(PobjDocument, PobjVariable, PobjTable, PsContentControlTitle, out lbIsInTable);
            if (PobjContentControl == null && PobjContentControls.Count > 0)
            {
                // Falls back to choosing among the listed controls by their end positions relative
                // to the selection.
                PobjContentControl = GetContentControlLastInstance(PobjContentControls, PobjSelection);
            }
            if (PobjContentControl != null)
            {
                // Both lock flags are lifted for the paragraph edits below and restored at the end
                // of this block.
                bool lbLockContents = PobjContentControl.LockContents;
                bool lobjLockTable = PobjContentControl.LockContentControl;
                PobjContentControl.LockContents = false;
                PobjContentControl.LockContentControl = false;
                ContentControl LobjDefaultNode = null;
                object LobjObjectCharacterWord = Microsoft.Office.Interop.Word.WdUnits.wdCharacter;
                object LobjObjectCount = 2;
                // Starts from the control's last character. In the table case the range is moved
                // two characters forward from there before the new paragraph is made.
                Range LobjRange = PobjContentControl.Range.Characters.Last;
                Range LobjAfterParagraph = null;
                if (lbIsInTable)
                {
                    LobjRange.Move(ref LobjObjectCharacterWord, ref LobjObjectCount);
                    // Writing a space and then clearing it leaves the range empty at its position.
                    // liEnd is read afterwards, so the one-character range at liEnd is the
                    // paragraph mark inserted next.
                    LobjRange.Text = " ";
                    LobjRange.Text = "";
                    int liEnd = LobjRange.End;
                    LobjRange.InsertParagraphAfter();
                    LobjAfterParagraph = PobjDocument.Range(liEnd, liEnd + 1);
                    // For a rich-text control with no active XML mapping, a paragraph is inserted
                    // at the control's end and then deleted again.
                    if (PobjContentControl.Type == Word.WdContentControlType.wdContentControlRichText && (PobjContentControl.XMLMapping == null || !PobjContentControl.XMLMapping.IsMapped))
                    {
                        int liContentEnd = PobjContentControl.Range.End;
                        Range LobjParaAfter = PobjDocument.Range(PobjContentControl.Range.End, PobjContentControl.Range.End);
                        LobjParaAfter.InsertParagraphAfter();
                        object Missing = System.Type.Missing;
                        LobjParaAfter.Delete(ref Missing, ref Missing);
                    }
                }
                else
                {
                    // Outside a table, the new paragraph is inserted before a collapsed point one
                    // character ahead of the control's start.
                    LobjRange.SetRange(PobjContentControl.Range.Start - 1, PobjContentControl.Range.Start - 1);
                    LobjRange.InsertParagraphBefore();
                }
                // Puts the cursor on the new paragraph so the control enclosing it can be read
                // from the selection.
                if (LobjAfterParagraph != null)
                {
                    LobjAfterParagraph.Paragraphs.Last.Range.Select();
                }
                else
                {
                    LobjRange.Paragraphs.Last.Range.Select();
                }
                LobjDefaultNode = GetParentContentControlFromSelection(PobjDocument.Application.Selection);
                bool lbIsOuterMultiContainerCCAdded = false;
                Range LobjMultiContainerCCParagraph = null;
                // Keeps adding paragraphs after LobjRange while the cursor is inside the anchor
                // control itself, or inside a control whose range holds no table with PobjTable's
                // ID. When PobjTable is null the second test is always true, so the loop runs
                // until the cursor is outside every control.
                while (LobjDefaultNode != null && (PobjContentControl.ID.Equals(LobjDefaultNode.ID) || !LobjDefaultNode.Range.Tables.Cast<Table>().Any(LobjTable => PobjTable != null && LobjTable.ID == PobjTable.ID)))
                {
                    lbIsOuterMultiContainerCCAdded = true;
                    int liPreviousEnd = LobjRange.End;
                    LobjRange.InsertParagraphAfter(); 
                    // Remembers only the latest paragraph added by the loop, as the one-character
                    // range at the end recorded just before the insert.
                    LobjMultiContainerCCParagraph = PobjDocument.Range(liPreviousEnd, liPreviousEnd + 1);
                    LobjRange.Paragraphs.Last.Range.Select();
                    LobjDefaultNode = GetParentContentControlFromSelection(PobjDocument.Application.Selection);
                }
                if (lbIsOuterMultiContainerCCAdded)
                {
                    LobjRange.Paragraphs.Last.Range.Select();
                    // After reselecting, that last added paragraph is deleted again if it lies
                    // within the selected range.
                    if (LobjMultiContainerCCParagraph != null && LobjMultiContainerCCParagraph.InRange(PobjDocument.Application.Selection.Range))
                    {
                        object Missing = System.Type.Missing;
                        LobjMultiContainerCCParagraph.Delete(ref Missing, ref Missing);
                    }
                }
                // Gives the anchor control back the lock flags saved at the start of this block.
                PobjContentControl.LockContents = lbLockContents;
                PobjContentControl.LockContentControl = lobjLockTable;
            }
        }

        /// <summary>
        /// This method is for getting the last content control of type
        /// </summary>
        /// <param name="PobjContentControls"></param>
        /// <param name="LobjSelection"></param>
        /// <returns></returns>
        private static ContentControl GetContentControlLastInstance(List<ContentControl> PobjContentControls, Microsoft.Office.Interop.Word.Selection PobjSelection)
        {
            int LiRangeDiff;
            ContentControl LobjContentControl = null;
            // An empty list returns null.
            LobjContentControl = PobjContentControls.FirstOrDefault();
            if (LobjContentControl != null)
            {
                // The baseline distance comes from the first control and is not changed inside the
                // loop, so each control is compared only with the first one. The result is the
                // last control in list order whose end lies after the first control's end, or the
                // first control if none does. Example: selection end 300 and controls ending at
                // 100, 150 and 120 give distances 200, 150 and 180. Both 150 and 180 beat 200, so
                // the control ending at 120 is returned.
                LiRangeDiff = PobjSelection.Range.End - LobjContentControl.Range.End;

                PobjContentControls.ForEach(LobjCC =>
                {
                    int LiRangeDiff2 = PobjSelection.Range.End - LobjCC.Range.End;
                    if (LiRangeDiff > LiRangeDiff2)
                    {
                        LobjContentControl = LobjCC;
                    }
                });
            }
            return LobjContentControl;
        }

        /// <summary>
        /// This method is to delete and remove all the empty paragraphs from the range
        /// </summary>
        /// <param name="PobjDocument"></param>
        /// <param name="PobjContenControl"></param>
        /// <param name="PobjRange"></param>
        public static void RemoveEmptyParagraph(Document PobjDocument, ContentControl PobjContenControl, Range PobjRange)
        {
            // Revision tracking is switched off only if it was on, and switched back on in
            // finally, so the deletions below are not recorded as tracked changes.
            bool lbIsTrackingRevisionOn = PobjDocument.TrackRevisions;
            try
            {
                if (PobjContenControl != null && PobjRange != null)
                {
                    if (lbIsTrackingRevisionOn)
                    {
                        PobjDocument.TrackRevisions = false;
                    }
                    Paragraph LobjParagrph = PobjRange.Paragraphs.Last;
                    // A range made of a single paragraph is left untouched.
                    if (PobjRange.Paragraphs.Count > 1)
                    {
                        // Any failure inside ends the deletion quietly, and the outer catch
                        // swallows errors as well; only the tracking state is restored.
                        try
                        {
                            // Deletes while the range's last paragraph starts after the control's
                            // end and is blank. Blank means white space only, or a bare mark such
                            // as "\r", "\a" or "\r\a". The explicit mark checks matter because
                            // Trim does not remove '\a'.
                            while (LobjParagrph.Range.Start > PobjContenControl.Range.End && (string.IsNullOrEmpty(LobjParagrph.Range.Text.Trim())
                                || LobjParagrph.Range.Text.Equals('\r') || LobjParagrph.Range.Text.Equals("\r")
                                || LobjParagrph.Range.Text.Equals("\r\a") || LobjParagrph.Range.Text.Equals('\a')
                                || LobjParagrph.Range.Text.Equals("\a")))
                            {
                                // Each pass deletes the paragraph mark just before the blank
                                // paragraph. It collapses to the paragraph's start and extends one
                                // character back, which joins the blank paragraph to the one
                                // before it.
                                Range LobjEndParagraph2 = LobjParagrph.Range;
                                object LobjCollapseEnd = Microsoft.Office.Interop.Word.WdCollapseDirection.wdCollapseStart;
                                LobjEndParagraph2.Collapse(ref LobjCollapseEnd);
                                object LobjObjectCharacterWord = Microsoft.Office.Interop.Word.WdUnits.wdCharacter;
                                object LobjObjectCount2 = -1;
                                LobjEndParagraph2.MoveStart(ref LobjObjectCharacterWord, ref LobjObjectCount2);
                                object Missing = System.Type.Missing;
                                LobjEndParagraph2.Delete(ref Missing, ref Missing);
                            }
                            LobjParagrph = PobjRange.Paragraphs.Last;
                        }
                        catch
                        { }
                    }
                }
            }
            catch
            { }
            finally
            {
                if (lbIsTrackingRevisionOn)
                {
                    PobjDocument.TrackRevisions = true;
                }
            }
        }

        /// <summary>
        /// This method is for getting the range of table in the content control
        /// </summary>
        /// <param name="PobjDocument"></param>
        /// <param name="PobjContentControl"></param>
        /// <param name="PobjVariable"></param>
        /// <param name="PobjVariableContentControls"></param>
        /// <param name="PiRowIndex"></param>
        /// <param name="PiColumnIndex"></param>
        /// <param name="PsContentControlTitle"></param>
        /// <param name="PbInsertRowAfter"></param>
        /// <returns></returns>
        public static Table GetRangeInTableContentControl(Document PobjDocument, ContentControl PobjContentControl, Model.Variable PobjVariable, List<ContentControl> PobjVariableContentControls, out int PiRowIndex, out int PiColumnIndex, string PsContentControlTitle, bool PbInsertRowAfter)
        {
            // Both indexes start at 0 and stay 0 when no table or row holds the control.
            PiRowIndex = 0;
            PiColumnIndex = 0;
            // Document.Tables lists only top-level tables, so this is the outermost table whose
            // range contains the control.
            Table LobjRangeTable = PobjDocument.Tables.Cast<Table>().FirstOrDefault(LobjTable => PobjContentControl.Range.InRange(LobjTable.Range));
            // When a variable-set display name is set, a nested table whose title matches it
            // (case-insensitive) replaces the outer one. Its range is stored in
            // InnerTableSelection only while that field is still null, so the first range recorded
            // is kept across calls.
            if (LobjRangeTable != null && LobjRangeTable.Tables.Count > 0 && !string.IsNullOrEmpty(Utility.VariableSetDisplayName))
            {
                foreach (Table LobjInnerTable in LobjRangeTable.Tables)
                {
                    if (!string.IsNullOrEmpty(LobjInnerTable.Title) && LobjInnerTable.Title.Equals(Utility.VariableSetDisplayName, StringComparison.OrdinalIgnoreCase))
                    {
                        LobjRangeTable = LobjInnerTable;
                        if (InnerTableSelection != null)
                        {
                            break;
                        }
                        else
                        {
                            InnerTableSelection = LobjInnerTable.Range;
                            break;
                        }
                    }
                }
            }
            if (LobjRangeTable != null)
            {
                int LiRowCount = LobjRangeTable.Rows.Count;
                int LiColumnCount = LobjRangeTable.Columns.Count;
                // Finds the row of the chosen table that contains the control. PiRowIndex becomes
                // that row's index, and LiCellIndex is the control's cell position in the row.
                Row LobjRowRange = LobjRangeTable.Rows.OfType<Row>().FirstOrDefault(LobjRow => PobjContentControl.Range.InRange(LobjRow.Range));
                if (LobjRowRange != null)
                {
                    PiRowIndex = LobjRowRange.Index;
                    int LiCellIndex = GetSelectedCellIndex(PobjContentControl, LobjRowRange);
                    // DetectTable selects the strategy by case-insensitive match: "Add Column",
                    // "Same row as parent" or "Add Row". Any other value, including null or empty,
                    // returns the table with only PiRowIndex set.
                    if (!string.IsNullOrEmpty(PobjVariable.DetectTable) && PobjVariable.DetectTable.Equals("Add Column", StringComparison.OrdinalIgnoreCase))
                    {
                        AddColumnInTable(LobjRangeTable, out PiRowIndex, out PiColumnIndex, LobjRowRange.Index, LiCellIndex, PbInsertRowAfter);
                    }
                    else if (!string.IsNullOrEmpty(PobjVariable.DetectTable) && PobjVariable.DetectTable.Equals("Same row as parent", StringComparison.OrdinalIgnoreCase))
                    {
                        // When the control sits in the row's last cell, so there is no cell to its
                        // right, a column is added instead. For a 3-cell row this means an index
                        // of 3 or more.
                        if (LiCellIndex > LobjRowRange.Cells.Count - 1)
                        {
                            AddColumnInTable(LobjRangeTable, out PiRowIndex, out PiColumnIndex, LobjRowRange.Index, LiCellIndex, PbInsertRowAfter);
                        }
                        else
                        {
                            List<ContentControl> LobjColumnControlsMatchingVariableName = new List<ContentControl>();
                            // Existing controls for this variable in the same row are looked up
                            // only when the anchor control belongs to a different variable, as
                            // read from the anchor's title.
                            if (!GetVariableNameFromTitle(PobjContentControl.Title).Equals(PobjVariable.VariableName, StringComparison.OrdinalIgnoreCase))
                            {
                                LobjColumnControlsMatchingVariableName = GetContentControlsFromTableByVariableName(PobjDocument,
                                                                                                                   PobjVariable.VariableName,
                                                                                                                   LobjRangeTable).Where(LobjCC => LobjCC.Range.InRange(LobjRowRange.Range)).ToList();
                            }
                            // With no such control the target is the row's last cell; otherwise it
                            // is the cell of the first matching control.
                            if (LobjColumnControlsMatchingVariableName.Count == 0)
                            {
                                PiColumnIndex = LobjRowRange.Cells.Count;
                            }
                            else
                            {
                                PiColumnIndex = GetSelectedCellIndex(LobjColumnControlsMatchingVariableName.FirstOrDefault(), LobjRowRange);
                            }
                            // A cell that already holds controls is selected whole. An empty cell
                            // gets a collapsed cursor at the start of its last paragraph.
                            if (LobjRowRange.Cells[PiColumnIndex].Range.ContentControls.OfType<ContentControl>().Any())
                            {
                                LobjRowRange.Cells[PiColumnIndex].Range.Select();
                            }
                            else
                            {
                                int LiAddedParaEnd = LobjRowRange.Cells[PiColumnIndex].Range.Paragraphs.Last.Range.Start;
                                PobjDocument.Range(LiAddedParaEnd, LiAddedParaEnd).Select();
                            }
                        }
                    }
                    else if (!string.IsNullOrEmpty(PobjVariable.DetectTable) && PobjVariable.DetectTable.Equals("Add Row", StringComparison.OrdinalIgnoreCase))
                    {
                        // If no controls were passed, they are looked up by title. They are then
                        // kept only if they lie inside the chosen table, and an empty result
                        // becomes null.
                        if (PobjVariableContentControls == null || PobjVariableContentControls.Count == 0)
                        {
                            if (!string.IsNullOrEmpty(PsContentControlTitle))
                            {
                                PobjVariableContentControls = GetContentControlsByTitle(PobjDocument, PsContentControlTitle);
                            }
                        }
                        PobjVariableContentControls = PobjVariableContentControls != null && PobjVariableContentControls.Count > 0 ? PobjVariableContentControls.Where(LobjCC => LobjCC.Range.InRange(LobjRangeTable.Range)).ToList() : null;
                        // Existing instances inside the table decide the slot through
                        // GetTableRangeForAllowMulitple. With none, a row is added beside the
                        // control's row.
                        if (PobjVariableContentControls != null && PobjVariableContentControls.Count > 0)
                        {
                            GetTableRangeForAllowMulitple(PobjVariable, PobjVariableContentControls, out PiRowIndex, out PiColumnIndex, LobjRangeTable);
                        }
                        else
                        {
                            AddRowInTable(LobjRangeTable, out PiRowIndex, out PiColumnIndex, LobjRowRange.Index, LiCellIndex, PbInsertRowAfter);
                        }
                    }
                }
            }
            // The returned table may be the nested one chosen above, and the out indexes refer to
            // it.
            return LobjRangeTable;
        }

        /// <summary>
        /// This method adds row in table
        /// </summary>
        /// <param name="LobjRangeTable"></param>
        /// <param name="PiRowIndex"></param>
        /// <param name="PiColumnIndex"></param>
        /// <param name="PiSelectedRowIndex"></param>
        /// <param name="PiCellIndex"></param>
        /// <param name="PbInsertAfter"></param>
        public static void AddRowInTable(Table LobjRangeTable, out int PiRowIndex, out int PiColumnIndex, int PiSelectedRowIndex, int PiCellIndex, bool PbInsertAfter)
        {
            // The out values start at the selected row and cell, and stay that way when an empty
            // neighbouring row is reused.
            PiRowIndex = PiSelectedRowIndex;
            PiColumnIndex = PiCellIndex;
            int liPreviousRowCount = LobjRangeTable.Rows.Count;
            int liCurrentRowCount = 0;
            Row LobjConcurrentRow = null;
            // The neighbour is the next row when inserting after and one exists, which is when the
            // row count exceeds the index. When inserting before, it is the previous row, unless
            // the selected row is row 1.
            if (PbInsertAfter && liPreviousRowCount > PiSelectedRowIndex)
            {
                LobjConcurrentRow = LobjRangeTable.Rows[PiSelectedRowIndex + 1];
            }
            else if (!PbInsertAfter && PiSelectedRowIndex != 1)
            {
                LobjConcurrentRow = LobjRangeTable.Rows[PiSelectedRowIndex - 1];
            }
            string text = LobjConcurrentRow != null ? LobjConcurrentRow.Range.Text.Replace("\r\a", "") : string.Empty;
            // A neighbour row that is blank once cell marks are stripped, and that has at least
            // PiCellIndex cells, is reused. Its cell is selected and no row is inserted.
            if (LobjConcurrentRow != null && string.IsNullOrEmpty(text.Trim()) && LobjConcurrentRow.Cells.Count >= PiCellIndex)
            {
                LobjRangeTable.Cell(LobjConcurrentRow.Index, PiCellIndex).Range.Select();
            }
            else
            {
                Row LobjSelectedRow = LobjRangeTable.Rows[PiSelectedRowIndex];
                // The LockContentControl and LockContents values of every control in the selected
                // row are saved by control ID and cleared for the insert, then restored
                // afterwards.
                Dictionary<string, bool> LobjLockForDeleteControls = new Dictionary<string, bool>();
                Dictionary<string, bool> LobjLockForEditControls = new Dictionary<string, bool>();
                if (LobjSelectedRow.Range.ContentControls.Count > 0)
                {
                    LobjSelectedRow.Range.ContentControls.OfType<ContentControl>().ToList().ForEach(LobjCC =>
                {
                LobjLockForDeleteControls.Add(LobjCC.ID, LobjCC.LockContentControl);
                LobjCC.LockContentControl = false;
                });
                    LobjSelectedRow.Range.ContentControls.OfType<ContentControl>().ToList().ForEach(LobjCC =>
                    {
                        LobjLockForEditControls.Add(LobjCC.ID, LobjCC.LockContents);
                        LobjCC.LockContents = false;
                    });
                }
                // InsertRowsBelow and InsertRowsAbove act on the current selection, so the
                // selected row is selected first.
                LobjSelectedRow.Select();
                int liRowIndex = PbInsertAfter ? PiSelectedRowIndex + 1 : PiSelectedRowIndex;
                // A row is inserted only when the target cell holds text or, after the table's
                // last row, does not exist; an empty target cell is reused and selected.
                string text1 = LobjRangeTable.Rows.Count >= liRowIndex ? LobjRangeTable.Cell(liRowIndex, PiCellIndex).Range.Text.Replace("\r\a", "") : null;
                if (PbInsertAfter)
                {
                    if (text1 == null || !string.IsNullOrEmpty(text1.Trim()))
                    {
                        object LobjObjectCount = 1;
                        Globals.ThisAddIn.Application.Selection.InsertRowsBelow(ref LobjObjectCount);
                    }
                    else
                    {
                        // An empty cell in the row below is reused, so the out indexes point at it
                        // and nothing is inserted.
                        PiRowIndex = liRowIndex;
                        PiColumnIndex = PiCellIndex;
                        LobjRangeTable.Cell(liRowIndex, PiCellIndex).Range.Select();
                    }
                }
                else
                {
                    // When inserting before, the target is the selected row itself, which exists,
                    // so text1 is not null here.
                    if (!string.IsNullOrEmpty(text1.Trim()))
                    {
                        object LobjObjectCount = 1;
                        Globals.ThisAddIn.Application.Selection.InsertRowsAbove(ref LobjObjectCount);
                    }
                    else
                    {
                        PiRowIndex = liRowIndex;
                        PiColumnIndex = PiCellIndex;
                        LobjRangeTable.Cell(liRowIndex, PiCellIndex).Range.Select();
                    }
                }
                // Locks are restored only on controls still found in the selected row, matched by
                // ID.
                if (LobjLockForDeleteControls.Count > 0 || LobjLockForEditControls.Count > 0)
                {
                    foreach (ContentControl LobjCC in LobjSelectedRow.Range.ContentControls.OfType<ContentControl>().ToList())
                    {
                        if (LobjLockForDeleteControls.ContainsKey(LobjCC.ID))
                        {
                            LobjCC.LockContentControl = LobjLockForDeleteControls[LobjCC.ID];
                        }
                        if (LobjLockForEditControls.ContainsKey(LobjCC.ID))
                        {
                            LobjCC.LockContents = LobjLockForEditControls[LobjCC.ID];
                        }
                    }
                }
            }
            // A changed row count means a row was inserted. It sits at the selected index plus one
            // when inserting after, or at the selected index when inserting before, because the
            // old row moves down. Example: inserting before row 2 puts the new row at 2 and shifts
            // the old one to 3.
            liCurrentRowCount = LobjRangeTable.Rows.Count;
            if (liPreviousRowCount != liCurrentRowCount)
            {
                int liRowIndex = PbInsertAfter ? PiSelectedRowIndex + 1 : PiSelectedRowIndex;
                int liColumnCount = LobjRangeTable.Columns.Count;
                // If the new row's cell count differs from the table's column count, its
                // PiCellIndex cell is split into 1 row by 2 columns.
                if (LobjRangeTable.Rows.Count >= liRowIndex && LobjRangeTable.Rows[liRowIndex].Cells.Count != LobjRangeTable.Columns.Count)
                {
                    object LobjObjectCount = 1;
                    object LobjObjectCount2 = 2;
                    LobjRangeTable.Rows[liRowIndex].Cells[PiCellIndex].Split(ref LobjObjectCount, ref LobjObjectCount2);
                }
                // Points the out indexes at the new row and selects its target cell.
                PiRowIndex = liRowIndex;
                PiColumnIndex = PiCellIndex;
                LobjRangeTable.Cell(liRowIndex, PiCellIndex).Range.Select();
            }
        }

        /// <summary>
        /// This method is for column adding in table
        /// </summary>
        /// <param name="LobjRangeTable"></param>
        /// <param name="PiRowIndex"></param>
        /// <param name="PiColumnIndex"></param>
        /// <param name="PiSelectedRowIndex"></param>
        /// <param name="PiSelectedCellIndex"></param>
        /// <param name="PbInsertAfter"></param>
        public static void AddColumnInTable(Table LobjRangeTable, out int PiRowIndex, out int PiColumnIndex, int PiSelectedRowIndex, int PiSelectedCellIndex, bool PbInsertAfter)
        {
            // The out values start at the selected cell and change only when the column count
            // grows.
            PiRowIndex = PiSelectedRowIndex;
            PiColumnIndex = PiSelectedCellIndex;
            int liPreviousColumnCount = LobjRangeTable.Columns.Count;
            int liRowCount = LobjRangeTable.Rows.Count;
            Row LobjSelectedRow = null;
            Cell LobjSelectedCell = null;
            Cell LobjDestinationCell = null;
            // Row and cell are fetched only when their indexes are in range. The neighbour is the
            // cell to the right when inserting after and one exists, or the cell to the left when
            // inserting before, unless the selected cell is cell 1.
            if (liRowCount >= PiSelectedRowIndex)
            {
                LobjSelectedRow = LobjRangeTable.Rows[PiSelectedRowIndex];
            }
            if (LobjSelectedRow != null)
            {
                if (LobjSelectedRow.Cells.Count >= PiSelectedCellIndex)
                {
                    LobjSelectedCell = LobjSelectedRow.Cells[PiSelectedCellIndex];
                }
                if (PbInsertAfter && LobjSelectedRow.Cells.Count > PiSelectedCellIndex)
                {
                    LobjDestinationCell = LobjSelectedRow.Cells[PiSelectedCellIndex + 1];
                }
                else if (!PbInsertAfter && PiSelectedCellIndex != 1)
                {
                    LobjDestinationCell = LobjSelectedRow.Cells[PiSelectedCellIndex - 1];
                }
            }
            string text = LobjDestinationCell != null ? LobjDestinationCell.Range.Text.Replace("\r\a", "") : string.Empty;
            // An empty neighbour cell is selected and reused, no column is added, and the outs
            // keep the selected cell.
            if (LobjDestinationCell != null && string.IsNullOrEmpty(text.Trim()))
            {
                LobjDestinationCell.Range.Select();
            }
            else
            {
                // Unlike the row case, the locks of every control in the whole table are saved by
                // ID and cleared, since a column insert affects every row.
                Dictionary<string, bool> LobjLockForDeleteControls = new Dictionary<string, bool>();
                Dictionary<string, bool> LobjLockForEditControls = new Dictionary<string, bool>();
                if (LobjRangeTable.Range.ContentControls.Count > 0)
                {
                    LobjRangeTable.Range.ContentControls.OfType<ContentControl>().ToList().ForEach(LobjCC =>
                    {
                        LobjLockForDeleteControls.Add(LobjCC.ID, LobjCC.LockContentControl);
                        LobjCC.LockContentControl = false;
                    });
                    LobjRangeTable.Range.ContentControls.OfType<ContentControl>().ToList().ForEach(LobjCC =>
                    {
                        LobjLockForEditControls.Add(LobjCC.ID, LobjCC.LockContents);
                        LobjCC.LockContents = false;
                    });
                }
                // Selects the source cell so that InsertColumnsRight or InsertColumns adds the
                // column beside it.
                LobjSelectedCell.Select();
                if (PbInsertAfter)
                {
                    Globals.ThisAddIn.Application.Selection.InsertColumnsRight();
                }
                else
                {
                    Globals.ThisAddIn.Application.Selection.InsertColumns();
                }
                // Refits the table to the window width after the column is added.
                LobjRangeTable.AllowAutoFit = true;
                LobjRangeTable.AutoFitBehavior(WdAutoFitBehavior.wdAutoFitWindow);
                if (LobjLockForDeleteControls.Count > 0 || LobjLockForEditControls.Count > 0)
                {
                    foreach (ContentControl LobjCC in LobjRangeTable.Range.ContentControls.OfType<ContentControl>().ToList())
                    {
                        if (LobjLockForDeleteControls.ContainsKey(LobjCC.ID))
                        {
                            LobjCC.LockContentControl = LobjLockForDeleteControls[LobjCC.ID];
                        }
                        if (LobjLockForEditControls.ContainsKey(LobjCC.ID))
                        {
                            LobjCC.LockContents = LobjLockForEditControls[LobjCC.ID];
                        }
                    }
                }
                // Example: inserting after cell 2 of row 1 in a 3-column table gives 4 columns.
                // The outs become row 1, column 3, and that cell is selected.
                if (liPreviousColumnCount != LobjRangeTable.Columns.Count)
                {
                    int liSelectedCellIndex = PbInsertAfter ? PiSelectedCellIndex + 1 : PiSelectedCellIndex;
                    PiRowIndex = PiSelectedRowIndex;
                    PiColumnIndex = liSelectedCellIndex;
                    LobjRangeTable.Cell(PiSelectedRowIndex, liSelectedCellIndex).Range.Select();
                }
            }
        }
    }
}
