/*
 * Adds Word content controls for model variables into the active document, choosing where they go
 * from table context. AddContentControl is the entry point: it wraps the edit in one custom undo
 * record, turns off screen updating, and sends the variable to plain insertion at the range, the
 * linked path or the allow-multiple path, depending on its DetectTable setting. The allow-multiple
 * path collects the tables that already hold the variable's controls and moves the selection's
 * table to the front when it is valid. It then adds one new instance per valid table through
 * GetContentControlRangeAddContentControl and AddContentControlInRowCell, and selects the first
 * control it created. Helpers test whether a selection or range lies in a table, count selected
 * cells, and order content controls by range, while flags on Globals.ThisAddIn (exit handler,
 * import, wizard) carry shared state between calls.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Model;
using Application = Microsoft.Office.Interop.Word.Application;
using Document = Microsoft.Office.Interop.Word.Document;
using Variable = PriteZo.WELVANIX.ICM.Model.Variable;
using Variables = PriteZo.WELVANIX.ICM.Model.Variables;

namespace PriteZo.WELVANIX.ICM
{
    /// <summary>
    /// Methods which are used to add content control to document
    /// </summary>
    ///
    public static partial class Utility
    {
        /// <summary>
        /// Add's content control to the selection with the variable and variable details given l(DataElement)
        /// </summary>
        ///
        public static void AddContentControl(Document PobjActiveDocument, Variable PobjVariable, string PsContentControlTitle, string PsParentControlsTitle, List<ContentControl> PobjAllContentControls = null, Variables PobjVariables = null)
        {
            // Records whether this call opened the custom undo record, so that only the opener
            // ends it in finally; a call made while a record is already recording adds its edits
            // to the outer record.
            var LbIsFirstRecord = false;
            // Stays true for the whole insertion and is reset in finally whatever happens,
            // including when an exception is logged.
            Globals.ThisAddIn.MbIsExitEventHandlerDisabled = true;
            // The current ScreenUpdating value is saved so finally turns updating back on only if
            // it was on before; a caller that had it off keeps it off.
            var LbIsScreenUdatingValue = PobjActiveDocument.Application.ScreenUpdating;

            try
            {
                #region "DO NOT SPLIT CONDITIONAL STATEMENT.
                /// DO NOT SPLIT BELOW CONDITIONAL STATEMENT- it adds content into same table when surrounding paragraphs are not part of table.
                /// (4/16/2019 - In a cell, none of the characters in a cell gets selected in Word 2013)
                /// Don't use the Utility.IsValidRange method to check selection:- Actual:IF  (!Utility.IsValidRange(PobjActiveDocument.Application.Selection)); Tested <14-May-2019>.
                #endregion DO NOT SPLIT CONDITIONAL STATEMENT.
                if (!Globals.ThisAddIn.Application.Version.StartsWith("12") && !Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord)
                {
                    // The custom record is skipped when the Word version string starts with "12"
                    // or a record is already running, and every later edit in this call then joins
                    // that single undo step.
                    Globals.ThisAddIn.Application.UndoRecord.StartCustomRecord(Properties.Resources.CPTClipboardActionName);
                    LbIsFirstRecord = true;
                }
                var result = PobjActiveDocument.Application.Selection.Range;
                // Screen updating is switched off only after the undo record has started; finally
                // restores it.
                PobjActiveDocument.Application.ScreenUpdating = false;
                Table LobjTable = null;
                #region "Setup"

                // Only the boolean result is used here. Together with the import flag, it decides
                // whether the table-specific paths apply.
                var LbIsSelectionStartInTable = IsSelectionIsInTable(PobjActiveDocument, Globals.ThisAddIn.Application.Selection, out LobjTable);

                #endregion "Setup"

                if (!string.IsNullOrEmpty(PobjVariable.DetectTable) && !PobjVariable.DetectTable.Equals("Not Applicable", StringComparison.OrdinalIgnoreCase) && (PobjVariable.AllowMultiple || PobjVariable.Linked)
                    && (Globals.ThisAddIn.MbIsWordImportInProgress || LbIsSelectionStartInTable))
                {
                    if (string.IsNullOrEmpty(PobjVariable.DetectTable) || PobjVariable.DetectTable.Equals("Not Applicable", StringComparison.OrdinalIgnoreCase)
                        || (!PobjVariable.AllowMultiple) && (!PobjVariable.Linked))
                    {
                        AddContentControlAtRange(PobjActiveDocument, PobjVariable, PsContentControlTitle, true, PobjVariables);
                    }
                    else if ((!string.IsNullOrEmpty(PobjVariable.DetectTable)
                    && PobjVariable.DetectTable.Equals("Same row as parent", StringComparison.OrdinalIgnoreCase)))
                    {
                        // "Same row as parent" goes to the linked path, with the parent control
                        // title passed through unchanged.
                        AddContentControlForLinked(PobjActiveDocument, PobjVariable, PsContentControlTitle, PsParentControlsTitle, PobjVariables);
                    }
                    else if ((!string.IsNullOrEmpty(PobjVariable.DetectTable)
                    && (PobjVariable.DetectTable.Equals("Add Row", StringComparison.OrdinalIgnoreCase)
                        || PobjVariable.DetectTable.Equals("Add Column", StringComparison.OrdinalIgnoreCase))))
                    {
                        // "Add Row" and "Add Column" share the allow-multiple path; null is passed
                        // as the control list, so that method looks the controls up itself. Any
                        // other DetectTable value inside this branch adds nothing.
                        AddContentControlForAllowMultiple(PobjActiveDocument, PobjVariable, PsContentControlTitle, null, PobjVariables);
                    }
                }
                else
                {
                    // Every variable that fails the table condition is inserted at the current
                    // range.
                    AddContentControlAtRange(PobjActiveDocument, PobjVariable, PsContentControlTitle, true, PobjVariables);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so callers never see a failure; the
                // finally block still restores state.
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "ValidateXmlNode", ex.ToString(), LogLevel.ERROR, false);
            }
            finally
            {
                Globals.ThisAddIn.MbIsExitEventHandlerDisabled = false;
                if (LbIsFirstRecord)
                {
                    // Ending the record only when this call started it keeps a nested call from
                    // closing its caller's record.
                    Globals.ThisAddIn.Application.UndoRecord.EndCustomRecord();
                }
                if (LbIsScreenUdatingValue)
                {
                    PobjActiveDocument.Application.ScreenUpdating = true;
                }
                // Waiting for finalizers and then collecting lets the runtime release the COM
                // wrappers for Word objects created during the insertion.
                GC.WaitForPendingFinalizers();
                GC.Collect();
            }
        }

        /// <summary>
        /// get's all controls present in selected table range
        /// </summary>
        public static List<Variable> GetVariablesInTable(Document PobjDocument, Table PobjTable)
        {
            // A null table yields an empty list. Otherwise each control title in the table is
            // mapped to its variable.
            var lstVariablesInTable = new List<Variable>();
            if (PobjTable != null)
            {
                // The candidate controls come from the table's own range, so GetControlsInARange
                // mainly keeps them in their given order.
                var lstReqCCsInTable = GetControlsInARange(PobjTable.Range, PobjTable.Range.ContentControls.OfType<ContentControl>().ToList());
                foreach (var Cc in lstReqCCsInTable)
                {
                    lstVariablesInTable.Add(GetVariableByContentControlTitle(Cc.Title, null));
                }
            }
            // Distinct drops repeated entries, using the Variable type's equality, when several
            // controls in the table map to the same variable.
            if (lstVariablesInTable.Count > 0)
            {
                return lstVariablesInTable.Distinct().ToList();
            }
            return lstVariablesInTable;
        }

        /// <summary>
        /// Add's Content control for Allow Multiple variable's
        /// </summary>

        public static void AddContentControlForAllowMultiple(Document PobjActiveDocument, Variable PobjVariable, string PsContentControlTitle,
                    List<ContentControl> PobjAllContentControl = null,
                    Variables PobjVariables = null)
        {
            // Holds the first control created across all tables; it is selected at the end, or
            // replaced by an existing control when none was created.
            ContentControl LobjOutputCC = null;
            Table LobjSelectionTable = null;

            var LbIsSelectionStartInTable = Utility.IsSelectionIsInTable(PobjActiveDocument, Globals.ThisAddIn.Application.Selection, out LobjSelectionTable);
            // With the selection outside any table there is no table to validate, so the flag
            // defaults to true; inside a table, IsValidTableToAddContentControl decides for that
            // table and title.
            var LbIsValidTableToAddCC = LbIsSelectionStartInTable ? IsValidTableToAddContentControl(PobjActiveDocument, LobjSelectionTable, PsContentControlTitle) : true;
            // The cursor check and sync run before the variable's existing controls are gathered
            // on the next line.
            CheckCursorPositionAndSyncContentControls(PobjActiveDocument);
            // The existing controls for the variable name are used only to find which tables
            // already contain the variable.
            var parentContentControls = GetContentControlsForVariable(PobjActiveDocument, PobjVariable.VariableName, PobjAllContentControl, null);
            // In wizard mode, finding no existing control stops here with a warning before
            // anything is inserted.
            if (parentContentControls.Count == 0 && Globals.ThisAddIn.MbIsWizard)
            {
                MessageBox.Show(string.Format("Sorry we are unable to locate {0} and therefore cannot insert it into the document.", PobjVariable.VariableName),
                Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Outside wizard mode, insertion is refused when the cursor is not in a table and the
            // variable has no existing control anywhere.
            if (!LbIsSelectionStartInTable && parentContentControls.Count == 0)
            {
                MessageBox.Show(string.Format(Properties.Resources.ICMAddIn_AlertMessage_NotAllowedToAddOutsideOfTable, PobjVariable.VariableName), Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (parentContentControls != null && parentContentControls.Count() > 0)
            {
                var lstContentControlsInDoc = GetContentControlsByTitle(PobjActiveDocument, PsContentControlTitle);
                var lstTablesToAdTableRow = new List<Table>();
                // The document tables are read once into a list, so each control is matched
                // against the same snapshot, and each control maps to the first table in that list
                // whose range contains it.
                var LstDocumentTables = PobjActiveDocument.Tables.Cast<Table>().ToList();
                foreach (var LobjContentControl in parentContentControls)
                {
                    Table LobjTableAvailableInDoc = LstDocumentTables.FirstOrDefault(LobjTbl => LobjContentControl.Range.InRange(LobjTbl.Range));
                    if (LobjTableAvailableInDoc != null && !lstTablesToAdTableRow.Contains(LobjTableAvailableInDoc))
                    {
                        lstTablesToAdTableRow.Add(LobjTableAvailableInDoc);
                    }
                }
                lstTablesToAdTableRow = lstTablesToAdTableRow.Distinct().ToList();

                // The selection's table is taken out and, when valid, put back at index 0. It is
                // then processed first and its new control becomes the one selected. Example:
                // existing controls in tables A and B and a valid cursor table C give the order C,
                // A, B; a cursor in B gives B, A.
                if (lstTablesToAdTableRow.Contains(LobjSelectionTable)) lstTablesToAdTableRow.Remove(LobjSelectionTable);
                if (LbIsSelectionStartInTable && LbIsValidTableToAddCC && LobjSelectionTable != null)
                {
                    lstTablesToAdTableRow.Insert(0, LobjSelectionTable);
                }
                foreach (var LobjTable in lstTablesToAdTableRow)
                {
                    // Validity is checked per table because it depends on what that table already
                    // holds for this title.
                    if (IsValidTableToAddContentControl(PobjActiveDocument, LobjTable, PsContentControlTitle))
                    {
                        var IsNestedContentControl = false;
                        ContentControl LobjNestedCCInTable = LobjTable.Range.ParentContentControl;
                        if (LobjNestedCCInTable != null)
                        {
                            IsNestedContentControl = LobjNestedCCInTable.LockContents;
                            LobjNestedCCInTable.LockContents = false;
                        }
                        var IsRepeatingNestedCC = false;
                        // Picks an existing control after which the new instance is added; the out
                        // flag is passed on as the PbInsertRowAfter argument.
                        var LobjCCToAddNewInstance = GetContentControlToAddNewInstance(PobjActiveDocument, PobjVariable, LobjTable, PsContentControlTitle, out IsRepeatingNestedCC);
                        ContentControl LobjNewCC = null;
                        if (LobjCCToAddNewInstance != null)
                        {
                            LobjNewCC = GetContentControlRangeAddContentControl(PobjActiveDocument, LobjCCToAddNewInstance, PobjVariable, lstContentControlsInDoc,
                                                                       PsContentControlTitle, false, null, IsRepeatingNestedCC);
                        }
                        else if (!IsTableContainsContentControl(LobjTable, lstContentControlsInDoc, Globals.ThisAddIn.Application.Selection))
                        {
                            // With no anchor control, a control is inserted at the range only if
                            // none of the controls with this title already lies in the table.
                            LobjNewCC = AddContentControlAtRange(PobjActiveDocument, PobjVariable, PsContentControlTitle, false, PobjVariables);
                        }

                        // Only the first created control is kept as the output; later ones stay in
                        // the document but are not selected.
                        if (LobjOutputCC == null && LobjNewCC != null)
                        {
                            LobjOutputCC = LobjNewCC;
                        }
                        else { LobjNewCC = null; }

                        if (LobjNestedCCInTable != null)
                        {
                            LobjNestedCCInTable.LockContents = IsNestedContentControl;
                        }
                    }
                }
                // When no new control was created, the first existing control with this title
                // becomes the output, so the cursor moves there instead of showing a warning.
                if (LobjOutputCC == null && lstContentControlsInDoc.Count > 0)
                {
                    LobjOutputCC = lstContentControlsInDoc[0];
                }
                lstContentControlsInDoc = null;
            }
            else if (LbIsSelectionStartInTable)
            {
                // No existing controls but the cursor is in a table: the control is inserted at
                // the range only if the table is valid, and a null result returns without any
                // message.
                if (LbIsValidTableToAddCC)
                {
                    LobjOutputCC = AddContentControlAtRange(PobjActiveDocument, PobjVariable, PsContentControlTitle, true, PobjVariables);
                    if (LobjOutputCC == null)
                    {
                        return;
                    }
                }
                else if (Globals.ThisAddIn.MbIsWizard)
                {
                    MessageBox.Show(string.Format(
                        "Sorry we are unable to locate {0} and therefore cannot insert it into the document.", PobjVariable.VariableName),
                        Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            parentContentControls = null;
            // Without an output control, non-wizard mode shows the already-present message with
            // the variable name, and wizard mode shows the synopsis-table message with the control
            // title.
            if (LobjOutputCC == null)
            {
                if (!Globals.ThisAddIn.MbIsWizard)
                    MessageBox.Show(string.Format(Properties.Resources.Variable_Already_Present_In_Table, PobjVariable.VariableName), Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else if (Globals.ThisAddIn.MbIsWizard)
                    MessageBox.Show(string.Format(Properties.Resources.ICMAddIn_AlertMessage_NotAllowedInSynopsisTable, PsContentControlTitle), Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Selecting the output control leaves the cursor on the new or existing instance.
                SelectRangeFromContentControl(LobjOutputCC);
                LobjOutputCC = null;
            }
        }

        /// <summary>
        /// get's all tables with out variable count 
        /// </summary>
        ///
        public static Dictionary<Table, int> GetTablesInDocumentForVariable(Document PobjActiveDocument, List<Variable> PobjVariables)
        {
            // Maps each table that holds controls of any listed variable to the count from
            // GetMaxCountFromTableByVariableName; GetDistinctTables returns each table once, so
            // Add never meets a duplicate key.
            var dicTableInDocument = new Dictionary<Table, int>();

            var lstTablesInDoucument = GetDistinctTables(PobjActiveDocument, PobjVariables);

            foreach (var LobjTable in lstTablesInDoucument)
            {
                var iVariableCount = GetMaxCountFromTableByVariableName(PobjActiveDocument, PobjVariables, LobjTable);
                dicTableInDocument.Add(LobjTable, iVariableCount);
            }
            return dicTableInDocument;
        }

        /// <summary>
        /// A single-table form of the allow-multiple insertion. The caller supplies whether the
        /// cursor is in a table, whether the range is valid, the variable's existing controls and
        /// the target table. Apart from the outside-table refusal, it shows no messages; it selects
        /// nothing and does not return the control it creates.
        /// </summary>
        public static void AddVariableFromVariableSet(Document PobjActiveDocument, Variable PobjVariable,
                            string PsContentControlTitle, bool PbIsInTable, bool PbIsValidRange,
                            List<ContentControl> PobjContentControlsForVariable,
                            Table PobjTableForCC)
        {
            ContentControl LobjOutputCC = null;

            // Outside a table with no existing controls, it refuses with the same warning as the
            // allow-multiple path.
            if (!PbIsInTable && PobjContentControlsForVariable.Count == 0)
            {
                MessageBox.Show(string.Format(Properties.Resources.ICMAddIn_AlertMessage_NotAllowedToAddOutsideOfTable, PobjVariable.VariableName),
                    Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (PobjContentControlsForVariable != null && PobjContentControlsForVariable.Count() > 0)
            {
                var lstContentControlsInDoc = GetContentControlsByTitle(PobjActiveDocument, PsContentControlTitle);
                // Only the caller's table is tried, and only once.
                if (IsValidTableToAddContentControl(PobjActiveDocument, PobjTableForCC, PsContentControlTitle))
                {
                    var IsNestedContentControl = false;
                    // As in the allow-multiple path, the out flag is passed on as the
                    // insert-row-after argument.
                    var LobjCCToAddNewInstance = GetContentControlToAddNewInstance(PobjActiveDocument, PobjVariable, PobjTableForCC, PsContentControlTitle, out IsNestedContentControl);
                    ContentControl LobjNewCC = null;
                    if (LobjCCToAddNewInstance != null)
                    {
                        LobjNewCC = GetContentControlRangeAddContentControl(PobjActiveDocument, LobjCCToAddNewInstance, PobjVariable, lstContentControlsInDoc,
                                                                   PsContentControlTitle, false, null, IsNestedContentControl);
                    }
                    else if (!IsTableContainsContentControl(PobjTableForCC, lstContentControlsInDoc, Globals.ThisAddIn.Application.Selection))
                    {
                        LobjNewCC = AddContentControlAtRange(PobjActiveDocument, PobjVariable, PsContentControlTitle, false);
                    }
                    if (LobjOutputCC == null && LobjNewCC != null)
                    {
                        LobjOutputCC = LobjNewCC;
                    }
                    else { LobjNewCC = null; }
                }

                lstContentControlsInDoc = null;
            }
            else if (PbIsInTable)
            {
                // In a table with no existing controls, insertion at the range happens only when
                // the caller reports the range as valid.
                if (PbIsValidRange)
                {
                    LobjOutputCC = AddContentControlAtRange(PbIsInTable ? PobjActiveDocument : PobjActiveDocument, PobjVariable, PsContentControlTitle, true);
                    if (LobjOutputCC == null)
                    {
                        return;
                    }
                }
            }
            PobjContentControlsForVariable = null;
            LobjOutputCC = null;
        }

        private static bool IsTableContainsContentControl(Table PobjRangeTable, List<ContentControl> PobjParentVariableContentControls, Selection PobjSelection)
        {
            var IsTableContainsContentControl = false;

            // A null or empty list gives false; otherwise the result is true as soon as one
            // control's range lies within the table's range.
            if (PobjParentVariableContentControls != null && PobjParentVariableContentControls.Count != 0)
            {
                IsTableContainsContentControl = PobjParentVariableContentControls.Any(LobjCC => LobjCC.Range.InRange(PobjRangeTable.Range));
            }

            return IsTableContainsContentControl;
        }

        /// <summary>
        /// checks if the start point of selection is placed in any table
        /// </summary>
        /// <param name="PobjDocument"></param>
        /// <param name="PobjSelection"></param>
        /// <param name="PobjTable"></param>
        /// <returns></returns>
        public static bool IsSelectionIsInTable(Document PobjDocument, Selection PobjSelection, out Table PobjTable)
        {
            var LbIsStartPointOfSelectIsInTable = false;
            PobjTable = null;
            //Inserting an allow multiple variable at the beginning of the table would insert it out of the table with last item of the table while Dictonary_position is set to tables.
            //Replace HasAnyTable method with InRange method to detect table based on selection start point instead of full range
            Table LobjFoundTable = PobjDocument.Tables.Cast<Table>().FirstOrDefault(LobjTable => PobjSelection.Range.InRange(LobjTable.Range));
            if (LobjFoundTable != null)
            {
                PobjTable = LobjFoundTable;
                LbIsStartPointOfSelectIsInTable = true;
            }
            return LbIsStartPointOfSelectIsInTable;
        }

        /// <summary>
        /// checks if the start point of selection is placed in any table
        /// </summary>
        /// <param name="PobjDocument"></param>
        /// <param name="PobjSelection"></param>
        /// <returns></returns>
        private static bool IsSelectionIsInTable(Document PobjDocument, Selection PobjSelection)
        {
            var LbIsStartPointOfSelectIsInTable = false;

            // Same containment test as the public overload, without returning the table.
            Table LobjFoundTable = PobjDocument.Tables.Cast<Table>().FirstOrDefault(LobjTable => PobjSelection.Range.InRange(LobjTable.Range));
            if (LobjFoundTable != null)
            {
                return true;
            }
            return LbIsStartPointOfSelectIsInTable;
        }

        /// <summary>
        /// checks if the start point of the range is placed in any table
        /// </summary>
        /// <param name="PobjDocument"></param>
        /// <param name="PobjRange"></param>
        /// <returns></returns>
        private static bool IsSelectionIsInTable(Document PobjDocument, Range PobjRange)
        {
            var LbIsStartPointOfSelectIsInTable = false;

            // Same containment test applied to an arbitrary range instead of the selection.
            Table LobjFoundTable = PobjDocument.Tables.Cast<Table>().FirstOrDefault(LobjTable => PobjRange.InRange(LobjTable.Range));
            if (LobjFoundTable != null)
            {
                return true;
            }
            return LbIsStartPointOfSelectIsInTable;
        }

        /// <summary>
        /// This method will check whether any part in Selection (start or End) is in table
        /// </summary>
        /// <param name="PobjDocument" />
        /// <param name="PobjSelection" />
        /// <returns />
        public static bool IsSelectionContainMultipleCellsInTable(Document PobjDocument, Selection PobjSelection)
        {
            var LbIsMultipleCellSelection = false;
            // This first test uses the add-in's active document and application selection rather
            // than the parameters; a selection inside one table counts as multiple cells when the
            // window selection covers more than one cell.
            if (IsSelectionIsInTable(Globals.ThisAddIn.Application.ActiveDocument, PobjSelection))
            {
                if (Globals.ThisAddIn.Application.Selection.Range.Application.ActiveWindow.Selection.Cells.Count > 1)
                {
                    return true;
                }
            }
            // Covers selections that cross a table boundary, which the containment test above does
            // not match. Each case counts the cells in the overlap of the selection and the table.
            foreach (Table LobjTable in PobjSelection.Tables)
            {
                // Example: a selection from 10 to 200 with a table spanning 50 to 150 fully
                // encloses it, so the cells in 50 to 150 are counted; a selection from 10 to 100
                // hits the next case and counts the cells in 50 to 100.
                if (PobjSelection.Start < LobjTable.Range.Start && PobjSelection.End > LobjTable.Range.End)
                {
                    if (PobjDocument.Range(LobjTable.Range.Start, LobjTable.Range.End).Cells.Count > 1)
                        return true;
                }
                else if (PobjSelection.Start < LobjTable.Range.Start && PobjSelection.End > LobjTable.Range.Start)
                {
                    if (PobjDocument.Range(LobjTable.Range.Start, PobjSelection.End).Cells.Count > 1)
                        return true;
                }
                else if (PobjSelection.Start < LobjTable.Range.End && PobjSelection.End > LobjTable.Range.End)
                {
                    if (PobjDocument.Range(PobjSelection.Start, LobjTable.Range.End).Cells.Count > 1)
                        return true;
                }
            }
            return LbIsMultipleCellSelection;
        }

        /// <summary>
        /// checks if text present in selection is empty or whilte space 
        /// </summary>
        public static bool IsTextEmptyOrWhiteText(string PsText)
        {
            // Null, empty and whitespace-only text count as empty. Trim strips "\r" but not the
            // "\a" control character, so Word's end-of-cell mark "\r\a" and a bare "\a" need their
            // own checks.
            if (string.IsNullOrEmpty(PsText) || string.IsNullOrEmpty(PsText.Trim())
                || PsText.Equals('\r') || PsText.Equals("\r\a") || PsText.Equals('\a') || PsText.Equals("\a"))
                return true;
            return false;
        }

        /// <summary>
        /// get's all controls present in the selected range
        /// </summary>
        public static List<ContentControl> GetControlsInARange(Range PobjRange, List<ContentControl> PobjContentControls)
        {
            // Returns all given controls, not only those in the range: the controls inside the
            // range come first in input order, followed by the others matched by ID. Example: A
            // inside, B outside, C inside gives A, C, B.
            var LobjOrderedControls = PobjContentControls.Where(LobjControl => LobjControl.Range.InRange(PobjRange)).ToList();
            var LsControlsInTable = LobjOrderedControls.Select(LobjCC => LobjCC.ID).ToList();

            PobjContentControls.Where(LobjCC => LsControlsInTable.Contains(LobjCC.ID) == false).ToList().ForEach(LobjCC => LobjOrderedControls.Add(LobjCC));
            return LobjOrderedControls;
        }

        /// <summary>
        /// checks if any of the content control in in table
        /// </summary>
        /// <param name="PobjDocument"></param>
        /// <param name="PobjContentControls"></param>
        private static bool IsAnyControlIsInTable(Document PobjDocument, List<ContentControl> PobjContentControls)
        {
            var LbIsControlsAreInTable = false;
            var lstTables = PobjDocument.Tables.Cast<Table>().ToList();
            foreach (var LobjContentControl in PobjContentControls)
            {
                // The result is true at the first control whose range lies inside any document
                // table; an empty list gives false.
                if (lstTables.Any(LobjTable => LobjContentControl.Range.InRange(LobjTable.Range)))
                {
                    return true;
                }
            }
            return LbIsControlsAreInTable;
        }

        /// <summary>
        /// Gets the distinct tables from document
        /// </summary>
        /// <param name="PobjDocument"></param>
        /// <param name="PobjVariables"></param>
        /// <returns></returns>
        private static List<Table> GetDistinctTables(Document PobjDocument, List<Variable> PobjVariables)
        {
            var lstTable = new List<Table>();
            var lstDocTables = PobjDocument.Tables.Cast<Table>().ToList();
            // For each variable, each of its controls is matched to the first containing table in
            // the document list, and Contains keeps each table once in first-seen order.
            foreach (var LobjVariable in PobjVariables)
            {
                var lstContentControls = GetContentControlsForVariable(PobjDocument, LobjVariable.VariableName, null, null);
                foreach (var LobjContentControl in lstContentControls)
                {
                    Table LobjTable = lstDocTables.FirstOrDefault(LobjTbl => LobjContentControl.Range.InRange(LobjTbl.Range));
                    if (LobjTable != null && !lstTable.Contains(LobjTable))
                    {
                        lstTable.Add(LobjTable);
                    }
                }
            }
            lstTable = lstTable.Distinct().ToList();
            return lstTable;
        }

        /// <summary>
        /// Adds a new instance next to the existing control PobjContentControl. It finds the table
        /// holding that control and, only when that table has no controls for this variable and
        /// title and PbCheckForValidRange is false, asks GetRangeInTableContentControl for the
        /// target table, row and column. It then fills that cell and returns the new control, or
        /// null when nothing was added.
        /// </summary>
        private static ContentControl GetContentControlRangeAddContentControl(Document PobjActiveDocument, ContentControl PobjContentControl, Variable PobjVariable,
                                           List<ContentControl> PobjVariableContentControls, string PsContentControlTitle, bool PbCheckForValidRange, Variable PobjParentVariable = null,
                                           bool PbInsertRowAfter = true, Variables PobjVariables = null)
        {
            ContentControl LobjOutputCC = null;
            var iContentControlRowIndex = 0;
            var iContentControlColumnIndex = 0;
            Table PobjRangeTable = PobjActiveDocument.Tables.Cast<Table>().FirstOrDefault(LobjTbl => PobjContentControl.Range.InRange(LobjTbl.Range));
            // A true PbCheckForValidRange means nothing is added; the calls in
            // AddContentControlForAllowMultiple and AddVariableFromVariableSet pass false.
            if (GetContentControlsFromTableForNode(PobjActiveDocument, PobjVariable, PobjRangeTable, PsContentControlTitle).Count == 0 && !PbCheckForValidRange)
            {
                // The row and column indices start at zero and are set through the out parameters
                // together with the table used for the insertion.
                Table LobjTable = GetRangeInTableContentControl(PobjActiveDocument, PobjContentControl, PobjVariable, PobjVariableContentControls,
                                                           out iContentControlRowIndex, out iContentControlColumnIndex, PsContentControlTitle, PbInsertRowAfter);
                if (LobjTable != null)
                {
                    LobjOutputCC = AddContentControlInRowCell(PobjActiveDocument, LobjTable, PobjVariable, PsContentControlTitle, iContentControlRowIndex, iContentControlColumnIndex);
                }
            }
            PobjRangeTable = null;
            return LobjOutputCC;
        }

        /// <summary>
        /// This method add's the content (Content control) into cell of passed table
        /// This assumes that at the particular row and column cell content control doesn't exist. Else it moves cursor to that content control
        /// </summary>
        /// <param name="PobjActiveDocument"></param>
        /// <param name="PobjTable"></param>
        /// <param name="PobjVariable"></param>
        /// <param name="PsContentControlTitle"></param>
        /// <param name="PiRowIndex"></param>
        /// <param name="PiColumnIndex"></param>
        /// <returns></returns>
        public static ContentControl AddContentControlInRowCell(Document PobjActiveDocument, Table PobjTable, Variable PobjVariable, string PsContentControlTitle, int PiRowIndex, int PiColumnIndex)
        {
            var LobjSelection = PobjActiveDocument.Application.Selection;
            var _CcContentControls = LobjSelection.ContentControls.OfType<ContentControl>().ToList();
            // When the selection is inside a parent content control, GetRangeOfContentControl is
            // called first, either with the controls inside the selection or with the parent when
            // that parent's range holds no table whose ID matches the target table.
            ContentControl LobjTableContentControl = GetParentContentControlFromSelection(LobjSelection, false);
            if (LobjTableContentControl != null && _CcContentControls.Count != 0)
            {
                GetRangeOfContentControl(PobjActiveDocument, _CcContentControls, LobjSelection,
                                        null, PobjTable, PobjVariable, PsContentControlTitle);
            }
            else if (LobjTableContentControl != null && _CcContentControls.Count == 0
                && !LobjTableContentControl.Range.Tables.Cast<Table>().Any(LobjNestedTable => LobjNestedTable.ID == PobjTable.ID))
            {
                GetRangeOfContentControl(PobjActiveDocument, null, LobjSelection,
                                         LobjTableContentControl, PobjTable, PobjVariable, PsContentControlTitle);
            }
            _CcContentControls = null;
            // The control is created and bound by AddContentControlAndSetBinding; the row and
            // column are used only to pick the cell range that is handed to RemoveEmptyParagraph.
            ContentControl oControl = AddContentControlAndSetBinding(PobjActiveDocument, PobjVariable, PsContentControlTitle, null);

            // Word's Cell takes 1-based row and column indices and throws when no such cell
            // exists, for example where cells are merged.
            var LobjRangeOfRowCell = PobjTable.Cell(PiRowIndex, PiColumnIndex).Range;
            RemoveEmptyParagraph(PobjActiveDocument, oControl, LobjRangeOfRowCell);
            PobjTable = null;
            return oControl;
        }
    }
}
