/*
 * Builds Ribbon dynamic-menu XML for variables that are linked to another variable, and inserts
 * content controls for a chosen variable set or menu entry into the active Word document. The menu
 * builders read the shared MobjVariables list and the ordered title details from Utility, and pack
 * a variable name, a content control title and an index into each item's tag, joined by "::".
 * GetFirstLevelLinkedMenu points each submenu at GetSecondLevelLinkedMenu, which splits that tag
 * back into its parts. AddVariableSet and AddNodeAndContentControl follow one pattern: stop on
 * co-authored documents, open a custom undo record when the Word version allows it, set the
 * add-in's MbIsAddCCAllowed flag while they work, and undo those changes in a finally block. Each
 * public method logs its exceptions through Logger instead of rethrowing them.
 */
using System;
using System.Collections.Generic;
using PriteZo.WELVANIX.Common.DataContracts;
using PriteZo.WELVANIX.Common.Library;
using PriteZo.WELVANIX.Framework.Client;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.ICM.Properties;
using System.Linq;
using System.Text;
using Variable = PriteZo.WELVANIX.ICM.Model.Variable;
using Variables = PriteZo.WELVANIX.ICM.Model.Variables;

namespace PriteZo.WELVANIX.ICM.Ribbon
{
    /// <summary>
    /// Declaration of Class and namespace
    /// </summary>
    public partial class CPTSCMRibbon : Microsoft.Office.Core.IRibbonExtensibility, IDisposable
    {

        /// <summary>
        /// Gets the tag of the button.
        /// The tag of the button control identified in customUI. Because the first level menu will
        /// always have linked variables. 
        /// </summary>
        /// <param name="PobjControl">Standard ribbon control</param>
        /// <returns>Button collection as string containing XML</returns>
        /// Does not require user action
        /// Function calls:
        /// This function calls Utility.GetOrderedListOfTitleDetailsForVariable.
        /// Does not generate audit trail entries directly.
        public string GetFirstLevelLinkedMenuOneToMany(Microsoft.Office.Core.IRibbonControl PobjControl)
        {
            // The menu root is opened before the try, so when an exception is thrown the error is
            // logged and whatever XML was built up to that point is returned.
            StringBuilder _result = new StringBuilder("<menu xmlns=\"http://schemas.microsoft.com/office/2006/01/customui\" itemSize=\"large\" >");
            try
            {
                Microsoft.Office.Interop.Word.Document activedocument = Globals.ThisAddIn.Application.ActiveDocument;
                List<Variable> lobjVariables = MobjVariables;
                Variable lobjVariable = new Variable();
                Variable lobjFirstLevelLinkedVariable = new Variable();
                string lsVariableName = PobjControl.Tag;
                if (!string.IsNullOrEmpty(lsVariableName))
                {
                    // The variable is matched to the control tag case-sensitively, while its
                    // linked variable is matched case-insensitively. The linked lookup yields null
                    // whenever the variable was not found, is not Linked or has no LinkedVariable
                    // name.
                    lobjVariable = lobjVariables.FirstOrDefault(lobjVar => lobjVar.VariableName.Equals(lsVariableName));
                    lobjFirstLevelLinkedVariable = lobjVariables.FirstOrDefault(lobjVar =>
                        lobjVariable != null && lobjVariable.Linked && lobjVariable.LinkedVariable != null && lobjVar.VariableName.Equals(lobjVariable.LinkedVariable, StringComparison.OrdinalIgnoreCase));
                }
                // Only parent index 1 is listed, and child indexes must run 1, 2, 3 without gaps.
                // After the loop, iCurrentChildIndex holds the next free child index, which goes
                // into the AddNew tag.
                int iCurrentParentIndex = 1;
                int iCurrentChildIndex = 1;
                if (lobjVariable != null && lobjFirstLevelLinkedVariable != null)
                {
                    // Title details are requested for the base variable itself, not its linked
                    // variable. The loop below stops at the first entry that breaks the expected
                    // sequence, so entries after a gap are not listed.
                    List<TitleDetails> lobjTitleDetails = Utility.GetOrderedListOfTitleDetailsForVariable(lobjVariable.VariableName, true, null, null);
                    if (lobjTitleDetails != null && lobjTitleDetails.Count > 0)
                    {
                        foreach (TitleDetails sTitleDetail in lobjTitleDetails)
                        {
                            // Example: entries with (parent, child) of (1,1), (1,2) and (1,4) give
                            // buttons 1 and 2, stop at the entry with child 4, and leave
                            // iCurrentChildIndex at 3.
                            if (sTitleDetail.ParentIndex != iCurrentParentIndex || sTitleDetail.ChildIndex != iCurrentChildIndex)
                            {
                                break;
                            }
                            // The tag carries the variable name and the content control title
                            // joined by "::", for the onAction callback
                            // AddContentControlOfBaseType to read from the control. The label is
                            // the repeating section name followed by the child number, such as
                            // "Section 2", and the preview text becomes the description.
                            _result.AppendFormat("<button id=\"SubMenuBtn_{0}\" tag=\"{1}::{2}\" label=\"{4} {5}\" getImage=\"GetMenuIcon\" getSupertip=\"GetSuperTip\" onAction=\"AddContentControlOfBaseType\"  description=\"{6}\" />",
                                iCurrentChildIndex, System.Security.SecurityElement.Escape(lobjVariable.VariableName), System.Security.SecurityElement.Escape(sTitleDetail.ContentControlTitle), iCurrentChildIndex, System.Security.SecurityElement.Escape(lobjVariable.RepeatingSectionName), iCurrentChildIndex, sTitleDetail.PreviewText);
                            iCurrentChildIndex++;
                        }
                        // The separator is added whenever the details list is non-empty, even if
                        // the loop stopped before writing any button.
                        _result.AppendFormat("<menuSeparator id=\"{0}\" />", "SubmenuSeprator");
                    }
                }
                // With the example above, the tag is "VariableName[1:3]", naming the slot that a
                // new entry would take. When no variable was found, it is empty.
                string tag = lobjVariable == null ? string.Empty : string.Format("{0}[{1}:{2}]", lobjVariable.VariableName, iCurrentParentIndex, iCurrentChildIndex);
                string sInstruction = string.Empty;
                // AddNew is offered only when both the variable and its linked variable were
                // resolved and Utility.IsPartOfWizard reports false. The instruction text returned
                // through the out parameter is not used here.
                if (lobjVariable != null && lobjFirstLevelLinkedVariable != null && !Utility.IsPartOfWizard(lobjVariable, out sInstruction))
                {
                    // This AddNew tag has three "::" parts: the base variable name, the linked
                    // variable name and the slot tag built above.
                    _result.AppendFormat("<button id=\"AddNew\" tag=\"{0}::{1}::{2}\" label=\"{3}\" onAction=\"AddNodeAndContentControlForFirstLevelLinkedMenu\" getImage=\"GetMenuIcon\" />",
                          lobjVariable.VariableName, lobjFirstLevelLinkedVariable.VariableName, tag, Resources.RibbonButton_AddVariable_AddNewMenuAction);
                }
                _result.Append("</menu>");
            }
            catch (System.Exception exception)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "GetFirstLevelLinkedMenuOneToMany", exception.ToString(), LogLevel.Error, true);
            }
            return _result.ToString();
        }

        /// <summary>
        /// Adds a variable set in the document
        /// </summary>
        /// <param name="PobjRibbonControl">
        /// Standard ribbon control
        /// The tag property of the ribbon button is used to read the variable set name so that the variable set can 
        /// loaded from the service and added in the document
        /// </param>
        /// Does not require user action
        /// Function calls:
        /// This function calls GetVariables, GetContentControlsFromTableByVariableName and GetContentControlsForVariable.
        /// Does not generate audit trail entries directly.
        public void AddVariableSet(Microsoft.Office.Core.IRibbonControl PobjRibbonControl)
        {
            // Screen updating, the track-changes state and the current selection range are
            // captured before any change so that the finally block can restore them.
            bool isScreenUpdatingEnabled = Globals.ThisAddIn.Application.ScreenUpdating;
            bool isCustomRecordSet = false;
            bool isTrackChangesEnabled = false;
            bool isTrackChangesToBeReset = Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions;
            Range LobjCurrentSelectionRange = Globals.ThisAddIn.Application.ActiveDocument.Application.Selection.Range;
            try
            {
                Microsoft.Office.Interop.Word.Document LobjActiveDoc = Globals.ThisAddIn.Application.ActiveDocument;
                // Returning here still runs the finally block. Because isTrackChangesEnabled and
                // isCustomRecordSet are still false, only the flag, selection and screen-updating
                // parts of it take effect.
                if (Utility.IsDocumentInCoAuthoring(LobjActiveDoc))
                {
                    MessageBox.Show(Resources.ICMAddIn_AlertMessage_CoAuthoredDocument, Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Whatever ConfirmDisableTrackChanges returns, isTrackChangesEnabled is true once
                // this call has returned. From then on, the finally block always compares
                // TrackRevisions with its value at entry.
                isTrackChangesEnabled = Utility.ConfirmDisableTrackChanges(Globals.ThisAddIn.Application.ActiveDocument, isTrackChangesToBeReset);
                if (!isTrackChangesEnabled)
                {
                    isTrackChangesEnabled = true;
                }
                // Screen updating stays off for the whole insertion. The finally block turns it
                // back on only if it was on at entry.
                Globals.ThisAddIn.Application.ScreenUpdating = false;
                // A custom undo record is opened only when Word's version string does not start
                // with Resources.Addin_Version and no other custom record is already running.
                // isCustomRecordSet ensures that this method ends only a record it started.
                if (!Globals.ThisAddIn.Application.Version.StartsWith(Resources.Addin_Version) && !Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord)
                {
                    // The undo record needs to be globally stopped in a catch block or finally block, not in this function. 
                    Globals.ThisAddIn.Application.UndoRecord.StartCustomRecord(Resources.CPTClipboardActionName);
                    isCustomRecordSet = true;
                }

                // This shared add-in flag stays set while controls are inserted and is cleared in
                // the finally block on every exit path.
                Globals.ThisAddIn.MbIsAddCCAllowed = true;

                if (Utility.HasActiveDocument(Globals.ThisAddIn.Application))
                {
                    // The variable definitions are read from the document's data under the
                    // "urn:cpt:variables" namespace.
                    Variables lobjCloudVariables = Utility.GetVariables(LobjActiveDoc, "urn:cpt:variables");
                    // The set is matched to the button tag case-insensitively. If no set matches,
                    // LobjVariableSet is null, the next line throws, and the catch block logs the
                    // exception.
                    VariableSet LobjVariableSet = lobjCloudVariables.VariableSet.FirstOrDefault(LobjSet => LobjSet.Name.Equals(PobjRibbonControl.Tag, StringComparison.OrdinalIgnoreCase));

                    Utility.VariableSetDisplayName = LobjVariableSet.DisplayName;
                    Table activeTableInNonRepeatingSection = null;
                    // Only variables with a non-empty ID that belong to the chosen set are
                    // processed, in the order they appear in the document's variable list.
                    List<Variable> lobjFilteredVariables = lobjCloudVariables.Variable.Where(LobjVar => LobjVar.ID != Guid.Empty
                        && LobjVariableSet.Variables.Any(LobjVarFromSet => LobjVarFromSet.ID.Equals(LobjVar.ID))).ToList();
                    List<string> atLstExistingBookmarks = new List<string>();
                    List<ContentControl> lobjContentControlList = new List<ContentControl>();
                    Dictionary<Table, int> mdDictTableRepeatingSection = new Dictionary<Table, int>();
                    StringBuilder lsbWarning = new StringBuilder();
                    foreach (Variable LobjVar in lobjFilteredVariables)
                    {
                        //// Find out how many content controls exist corresponding to the variable
                        List<ContentControl> atLstRetrievedContentControls = Utility.GetContentControlsForVariable(LobjActiveDoc, LobjVar.VariableName, null, null);
                        // A variable with no content controls in the document is added to the
                        // warning text, but it is still processed below.
                        if (atLstRetrievedContentControls.Count == 0)
                        {
                            AddWarningMessage(lsbWarning, LobjVar.VariableName);
                        }

                        bool isSelectionInTable = Utility.IsSelectionIsInTable(LobjActiveDoc, Globals.ThisAddIn.Application.Selection, out activeTableInNonRepeatingSection);
                        // The default bookmark name is the variable name followed by the next
                        // number, such as "Amount[3]" when two controls exist. Inside the table
                        // loop, the name is rebuilt for each added control.
                        string lsBookmarkName = string.Format("{0}[{1}]", LobjVar.VariableName, atLstRetrievedContentControls.Count + 1);
                        // Outside a table, the insert-last flag is always true. Inside a table,
                        // Utility.IsValidTableToAddContentControl decides it for the bookmark
                        // name.
                        bool isInsertLastInTable = !isSelectionInTable ? true : Utility.IsValidTableToAddContentControl(LobjActiveDoc, activeTableInNonRepeatingSection, lsBookmarkName);
                        Utility.CheckCursorPositionAndSyncContentControls(LobjActiveDoc);
                        //// The first time, a variable is encountered then we must figure out how many tables with repeating sections exist
                        if (mdDictTableRepeatingSection.Count == 0)
                        {
                            // The table map is built from the whole filtered list, so a single
                            // call covers every variable. If the map comes back empty, it is
                            // requested again for the next variable.
                            mdDictTableRepeatingSection = Utility.GetTablesInDocumentForVariable(LobjActiveDoc, lobjFilteredVariables);
                        }
                        // Process each of the repeating sections
                        if (mdDictTableRepeatingSection.Count > 0)
                        {
                            // Each entry maps a table to a number. For a variable that already has
                            // controls in that table, new controls are added from the next free
                            // number up to that number plus one.
                            foreach (KeyValuePair<Table, int> kvptableRepeatingSection in mdDictTableRepeatingSection)
                            {
                                lobjContentControlList = Utility.GetContentControlsFromTableByVariableName(LobjActiveDoc, LobjVar.VariableName, kvptableRepeatingSection.Key);

                                if (lobjContentControlList != null && lobjContentControlList.Count > 0)
                                {
                                    // Example: a table mapped to 3 that holds two controls of the
                                    // variable gets Var[3] and Var[4]. A table that holds none of
                                    // the variable's controls gets nothing for that variable.
                                    for (int i = lobjContentControlList.Count + 1; i <= (kvptableRepeatingSection.Value + 1); i++)
                                    {
                                        Globals.ThisAddIn.MbIsAddCCAllowed = true;

                                        lsBookmarkName = string.Format("{0}[{1}]", LobjVar.VariableName, i);
                                        Utility.AddVariableFromVariableSet(LobjActiveDoc, LobjVar, lsBookmarkName, isSelectionInTable, isInsertLastInTable, lobjContentControlList, kvptableRepeatingSection.Key);
                                    }
                                }
                            }
                        }
                    }
                    // All variables without controls are reported together in one warning box
                    // after every variable has been processed.
                    if (!string.IsNullOrEmpty(lsbWarning.ToString()))
                    {
                        MessageBox.Show(lsbWarning.ToString(), "Empty", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (System.Exception exception)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "AddVariableSet", exception.ToString(), LogLevel.Error, true);
            }
            finally
            {
                // The flag is cleared on every exit path, including the early co-authoring return
                // and a logged exception.
                Globals.ThisAddIn.MbIsAddCCAllowed = false;

                // If Utility.InnerTableSelection was set during insertion, the cursor moves to its
                // end, but only when the original selection lies in a table whose Title equals
                // that of the first table in the range. The property is then cleared either way.
                if (!(Utility.InnerTableSelection == null))
                {
                    Table currentTableSelection = Utility.InnerTableSelection.Tables.Cast<Table>().FirstOrDefault(LobjTable => LobjCurrentSelectionRange.InRange(LobjTable.Range));
                    Table actualTableSelection = Utility.InnerTableSelection.Tables.Cast<Table>().FirstOrDefault();

                    if (currentTableSelection != null && currentTableSelection.Title == actualTableSelection.Title)
                    {
                        Globals.ThisAddIn.Application.ActiveDocument.Range(Utility.InnerTableSelection.End, Utility.InnerTableSelection.End).Select();
                    }
                    Utility.InnerTableSelection = null;
                }

                if (isTrackChangesEnabled)
                {
                    // TrackRevisions is written only when it differs from its value at entry, and
                    // then it is set to true.
                    if (isTrackChangesToBeReset != Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions)
                    {
                        Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions = true;
                    }
                }

                // This ends only the undo record that this method opened above, so all insertions
                // form one undo step.
                if (isCustomRecordSet)
                {
                    //// The undo record needs to be globally stopped in a catch block or finally block, not in this function.
                    Globals.ThisAddIn.Application.UndoRecord.EndCustomRecord();
                }

                // Screen updating is re-enabled only when it was on at entry, so a caller that had
                // it off keeps it off.
                if (isScreenUpdatingEnabled)
                {
                    Globals.ThisAddIn.Application.ScreenUpdating = true;
                }

            }
            return;
        }

        /// <summary>
        /// Addwarning message for empty Variable.
        /// </summary>
        /// <param name="LsbEmptyFiled"></param>
        /// <param name="LsVariableName"></param>
        /// <returns>LsbEmptyFiled</returns>
        /// This function does not require user action. This function is being called 
        /// from CPTSCMRibbon.cs->AddVariableSet.
        /// This function does not call any other functions
        /// This function does not generate any audit trail entries directly.
        private StringBuilder AddWarningMessage(StringBuilder LsbEmptyFiled, string LsVariableName)
        {
            // The header line from resources is written only while the builder is still empty, so
            // repeated calls produce one header followed by one line per variable. Example: calls
            // for "A" and then "B" give the header, "\t-A" and "\t-B".
            if (string.IsNullOrEmpty(LsbEmptyFiled.ToString()))
            {
                LsbEmptyFiled.AppendLine(Resources.frmAddVariableSet_AlertMessage_EmptyFields);
            }
            LsbEmptyFiled.AppendLine("\t-" + LsVariableName);
            // The same builder that was passed in is returned, so a caller may ignore the return
            // value, as AddVariableSet does.
            return LsbEmptyFiled;
        }

        /// <summary>
        /// Gets the tag of the button.
        /// The tag of the button control identified in customUI. Because the first level menu will
        /// always have linked variables.
        /// </summary>
        /// <param name="PobjControl">Standard ribbon control path </param>
        /// <returns>Button collection as string containing XML</returns>
        /// This function does not require user action.
        /// This function calls Utility.GetOrderedListOfTitleDetailsForVariable.
        /// This function does not generate audit trail entries directly.
        public string GetFirstLevelLinkedMenu(Microsoft.Office.Core.IRibbonControl PobjControl)
        {
            StringBuilder _result = new StringBuilder("<menu xmlns=\"http://schemas.microsoft.com/office/2006/01/customui\" itemSize=\"large\" >");
            // blnAddNew records whether any submenu was written. When none is written, a disabled
            // NoItems button keeps the menu from being empty.
            bool blnAddNew = false;
            try
            {
                Microsoft.Office.Interop.Word.Document LobjActiveDoc = Globals.ThisAddIn.Application.ActiveDocument;
                List<Variable> lobjVariables = MobjVariables;
                Variable lobjVariable = new Variable();
                Variable lobjLinkedVariable = new Variable();
                string LsVariableName = PobjControl.Tag;
                if (!string.IsNullOrEmpty(LsVariableName))
                {
                    // Unlike GetFirstLevelLinkedMenuOneToMany, the variable is matched here
                    // case-insensitively.
                    lobjVariable = lobjVariables.FirstOrDefault(lobjVar => lobjVar.VariableName.Equals(LsVariableName, StringComparison.OrdinalIgnoreCase));
                    if (lobjVariable != null && !string.IsNullOrEmpty(lobjVariable.LinkedVariable))
                    {
                        // The linked variable is looked up only when LinkedVariable has a value,
                        // and the lookup skips entries with an empty name.
                        lobjLinkedVariable = lobjVariables.FirstOrDefault(lobjVar => !string.IsNullOrEmpty(lobjVar.VariableName) && lobjVar.VariableName.Equals(lobjVariable.LinkedVariable, StringComparison.OrdinalIgnoreCase));
                    }
                }
                // Submenus are built only when the linked variable allows multiple entries.
                // Otherwise the menu holds just the NoItems button.
                if (lobjLinkedVariable != null && lobjLinkedVariable.AllowMultiple)
                {
                    // Parent indexes must run 1, 2, 3 with one title detail per parent, because
                    // the counter advances on every entry. Example: parents 1, 2, 2 give two
                    // submenus, and the loop stops at the third entry because its parent 2 is not
                    // 3.
                    int iCurrentParentIndex = 1;
                    string sInstruction = string.Empty;
                    // These details are for the linked variable, so each of its entries becomes
                    // one submenu.
                    List<TitleDetails> lstLinkedVariableDetails = Utility.GetOrderedListOfTitleDetailsForVariable(lobjLinkedVariable.VariableName, true, null, null);
                    List<TitleDetails> lstCurrentVariableDetails = Utility.GetOrderedListOfTitleDetailsForVariable(lobjVariable.VariableName, true, null, null);
                    if (lstLinkedVariableDetails != null && lstLinkedVariableDetails.Count > 0)
                    {
                        foreach (TitleDetails sTitleDetail in lstLinkedVariableDetails)
                        {
                            if (sTitleDetail.ParentIndex != iCurrentParentIndex)
                            {
                                break;
                            }
                            // Each dynamicMenu loads its items from GetSecondLevelLinkedMenu. Its
                            // tag "VariableName::ContentControlTitle::ParentIndex" passes the base
                            // variable name, the linked entry's title and its parent index to that
                            // method. The label uses the linked variable's repeating section name
                            // plus the index.
                            _result.AppendFormat("<dynamicMenu id=\"SubMenuBtn_{0}\" tag=\"{1}::{2}::{3}\" label=\"{4} {5}\" getImage=\"GetMenuIcon\" getSupertip=\"GetSuperTip\" invalidateContentOnDrop=\"true\" description=\"{6}\" getContent=\"GetSecondLevelLinkedMenu\" />",
                                iCurrentParentIndex, System.Security.SecurityElement.Escape(lobjVariable.VariableName), System.Security.SecurityElement.Escape(sTitleDetail.ContentControlTitle), iCurrentParentIndex, System.Security.SecurityElement.Escape(lobjLinkedVariable.RepeatingSectionName), iCurrentParentIndex, sTitleDetail.PreviewText);
                            blnAddNew = true;
                            iCurrentParentIndex++;
                        }
                    }
                }
                if(!blnAddNew){
                    _result.AppendFormat("<button id=\"NoItems\" tag=\"NoItems\" enabled=\"false\" label=\"{0}\"/>", Resources.RibbonButton_AddVariable_NoItemsAvailable);
                }
                _result.Append("</menu>");
            }
            catch (System.Exception exception)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "GetFirstLevelLinkedMenu", exception.ToString(), LogLevel.Error, true);
            }
            return _result.ToString();
        }

        /// <summary>
        /// Gets the tag of the button.
        /// The tag of the button control identified in customUI. Because the second level menu will
        /// always have linked variables.
        /// Tag of the button is in the format "$Variable_Name$::$Base_Variable_Name$::$Parent_Index$
        /// </summary>
        /// <param name="PobjControl">Standard ribbon control</param>
        /// <returns>Button collection as string containing XML</returns>
        /// This function does not require user action.
        /// This function calls Utility.GetOrderedListOfTitleDetailsForVariable.
        /// This function does not generate audit trail entries directly.
        public string GetSecondLevelLinkedMenu(Microsoft.Office.Core.IRibbonControl PobjControl)
        {
            
            StringBuilder _result = new StringBuilder("<menu xmlns=\"http://schemas.microsoft.com/office/2006/01/customui\" itemSize=\"large\" >");
            try
            {
                Microsoft.Office.Interop.Word.Document activedocument = Globals.ThisAddIn.Application.ActiveDocument;
                List<Variable> lobjVariables = MobjVariables;
                Variable lobjVariable = new Variable();
                Variable lobjFirstLevelLinkedVariable = new Variable();
                string lsVariableName = string.Empty;
                string lsVariableTag = string.Empty;
                int liParentNodeIndex = 0;
                // The tag is split on "::" and empty parts are dropped. With fewer than three
                // parts, the name stays empty and only an empty menu is returned. A non-numeric
                // third part leaves the parent index at 0, which also yields an empty menu.
                string[] astrVariableDetails = PobjControl.Tag.Split(new string[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
                if (astrVariableDetails.Count() >= 3)
                {
                    lsVariableName = astrVariableDetails[0];
                    // The second part is the linked entry's content control title. It is kept as
                    // lsVariableTag and copied into every child and AddNew tag below.
                    lsVariableTag = astrVariableDetails[1];
                    int.TryParse(astrVariableDetails[2], out liParentNodeIndex);
                }
                if (!string.IsNullOrEmpty(lsVariableName))
                {
                    lobjVariable = lobjVariables.FirstOrDefault(lobjVar => lobjVar.VariableName.Equals(lsVariableName, StringComparison.OrdinalIgnoreCase));
                    // Here the linked variable name is compared case-sensitively, unlike in
                    // GetFirstLevelLinkedMenu.
                    lobjFirstLevelLinkedVariable = lobjVariables.FirstOrDefault(lobjVar =>
                        lobjVariable != null && lobjVariable.Linked && lobjVariable.LinkedVariable!=null && lobjVar.VariableName.Equals(lobjVariable.LinkedVariable));
                }
                if (lobjVariable != null && lobjFirstLevelLinkedVariable != null && liParentNodeIndex != 0)
                {

                    // Both branches list only the title details whose ParentIndex equals the one
                    // from the tag, with child indexes running 1, 2, 3. They differ in the label
                    // and in when an AddNew or NoItems entry appears.
                    if (lobjVariable.AllowMultiple)
                    {
                        bool blnAddNew = false;

                        int iCurrentChildIndex = 1;
                        // The next line repeats the same call and filter, so
                        // lstCurrentVariableDetails holds the same entries. The AddNew check below
                        // is therefore true only when this parent has no children.
                        List<TitleDetails> lstLinkedVariableDetails = Utility.GetOrderedListOfTitleDetailsForVariable(lobjVariable.VariableName, true, null, null).Where(LobjDetails => LobjDetails.ParentIndex == liParentNodeIndex).ToList();
                        List<TitleDetails> lstCurrentVariableDetails = Utility.GetOrderedListOfTitleDetailsForVariable(lobjVariable.VariableName, true, null, null).Where(LobjDetails => LobjDetails.ParentIndex == liParentNodeIndex).ToList();
                        if (lstLinkedVariableDetails != null && lstLinkedVariableDetails.Count > 0)
                        {
                            foreach (TitleDetails sTitleDetail in lstLinkedVariableDetails)
                            {
                                if (sTitleDetail.ParentIndex != liParentNodeIndex || sTitleDetail.ChildIndex != iCurrentChildIndex)
                                {
                                    break;
                                }
                                // The child tag is "VariableName::ChildTitle::ParentTitle", and
                                // the label is the repeating section name followed by the child
                                // number.
                                _result.AppendFormat("<button id=\"SubMenuBtn_{0}\" tag=\"{1}::{2}::{3}\" label=\"{4} {5}\" getImage=\"GetMenuIcon\" getSupertip=\"GetSuperTip\" onAction=\"AddContentControlOfBaseType\" description=\"{6}\" />",
                                    iCurrentChildIndex, lobjVariable.VariableName, sTitleDetail.ContentControlTitle, lsVariableTag, System.Security.SecurityElement.Escape(lobjVariable.RepeatingSectionName), iCurrentChildIndex, sTitleDetail.PreviewText);
                                blnAddNew = true;
                                iCurrentChildIndex++;
                            }
                        }

                        if (blnAddNew)
                        {
                            _result.AppendFormat("<menuSeparator id=\"SubmenuSeprator\" />");
                        }

                        // sTag names the next free slot under this parent. For example, it is
                        // "Var[2:1]" for parent 2 with no children yet.
                        string sTag = string.Format("{0}[{1}:{2}]", lobjVariable.VariableName, liParentNodeIndex, iCurrentChildIndex);
                        string sInstruction = string.Empty;
                        // When this parent has no children, AddNew is offered unless the variable
                        // is part of a wizard, in which case a disabled NoItems button is shown.
                        // When children exist, neither button is added.
                        if (lstCurrentVariableDetails.Count == 0 && !Utility.IsPartOfWizard(lobjVariable, out sInstruction))
                        {
                            // This AddNew tag puts the slot tag second and the parent title third,
                            // while the first-level AddNew tag puts the linked variable name
                            // second and the slot tag third.
                            _result.AppendFormat("<button id=\"AddNew\" tag=\"{0}::{1}::{2}\" label=\"{3}\" getImage=\"GetMenuIcon\" onAction=\"AddNodeAndContentControlForSecondLevelLinkedMenu\" />",
                                lobjVariable.VariableName, sTag, lsVariableTag, Resources.RibbonButton_AddVariable_AddNewMenuAction);
                        }
                        else if(lstCurrentVariableDetails.Count == 0 && Utility.IsPartOfWizard(lobjVariable, out sInstruction))
                        {
                            _result.AppendFormat("<button id=\"NoItems\" tag=\"NoItems\" enabled=\"false\" label=\"{0}\"/>", Resources.RibbonButton_AddVariable_NoItemsAvailable);
                        }
                    }
                    else if (!lobjVariable.AllowMultiple)
                    {
                        int iCurrentChildIndex = 1;
                        bool blnAddNew = false;
                        List<TitleDetails> lstVariableDetails = Utility.GetOrderedListOfTitleDetailsForVariable(lobjVariable.VariableName, true, null, null).Where(LobjDetails => LobjDetails.ParentIndex == liParentNodeIndex).ToList();
                        if (lstVariableDetails != null && lstVariableDetails.Count > 0)
                        {
                            foreach (TitleDetails sTitleDetail in lstVariableDetails)
                            {
                                if (sTitleDetail.ParentIndex != liParentNodeIndex || sTitleDetail.ChildIndex != iCurrentChildIndex)
                                {
                                    break;
                                }
                                _result.AppendFormat("<button id=\"SubMenuBtn_{0}\" tag=\"{1}::{2}::{3}\" label=\"{4}\" getImage=\"GetMenuIcon\" getSupertip=\"GetSuperTip\" onAction=\"AddContentControlOfBaseType\"  description=\"{5}\" />",
                                    iCurrentChildIndex, lobjVariable.VariableName, sTitleDetail.ContentControlTitle, lsVariableTag, sTitleDetail.ContentControlTitle, sTitleDetail.PreviewText);
                                blnAddNew = true;
                                iCurrentChildIndex++;
                            }
                        }
                        // AddNew or NoItems is considered only when no child button was written
                        // for this parent.
                        if(!blnAddNew)
                        {
                            string tag = string.Format("{0}[{1}:{2}]", lobjVariable.VariableName, liParentNodeIndex, iCurrentChildIndex);
                            string sInstruction = string.Empty;
                            if (lstVariableDetails.Count == 0 && !Utility.IsPartOfWizard(lobjVariable, out sInstruction))
                            {
                                _result.AppendFormat("<button id=\"AddNew\" tag=\"{0}::{1}::{2}\" label=\"{3}\" getImage=\"GetMenuIcon\" onAction=\"AddNodeAndContentControlForSecondLevelLinkedMenu\" />",
                                    lobjVariable.VariableName, tag, lsVariableTag, Resources.RibbonButton_AddVariable_AddNewMenuAction);
                            }
                            else if (lstVariableDetails.Count == 0 && Utility.IsPartOfWizard(lobjVariable, out sInstruction))
                            {
                                _result.AppendFormat("<button id=\"NoItems\" tag=\"NoItems\" enabled=\"false\" label=\"{0}\"/>", Resources.RibbonButton_AddVariable_NoItemsAvailable);
                            }
                        }
                    }

                }
                _result.Append("</menu>");
            }
            catch (System.Exception exception)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "GetSecondLevelLinkedMenu", exception.ToString(), LogLevel.Error, true);
            }
            return _result.ToString();
        }

        /// <summary>
        /// Adds the node and content control.
        /// </summary>
        /// <param name="PobjControl">Standard ribbon control</param>
        /// Does not require user action.
        /// This function calls Utility.AddContentControl.
        /// This function does not generate any audit trail entries directly.
        public string AddNodeAndContentControl(Microsoft.Office.Core.IRibbonControl PobjControl)
        {
            // This flag records whether this call opened the custom undo record, so that the
            // finally block ends only that record.
            bool isAuditTrialAddinScreenRevertStarted = false;
            try
            {
                Microsoft.Office.Interop.Word.Document LobjActiveDocument = Globals.ThisAddIn.Application.ActiveDocument;
                if (Utility.IsDocumentInCoAuthoring(LobjActiveDocument))
                {
                    MessageBox.Show(Resources.ICMAddIn_AlertMessage_CoAuthoredDocument, Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Co-authored documents are refused with a message box. The finally block
                    // still runs, and the method returns an empty string on every path.
                    return string.Empty;
                }
                if (!Globals.ThisAddIn.Application.Version.StartsWith(Resources.Addin_Version) && !Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord)
                {
                    // The undo record needs to be globally stopped in a catch block or finally block, not in this function. 
                    Globals.ThisAddIn.Application.UndoRecord.StartCustomRecord(Resources.CPTClipboardActionName);
                    isAuditTrialAddinScreenRevertStarted = true;
                }
                Globals.ThisAddIn.MbIsAddCCAllowed = true;
                string lsVariableName = string.Empty;
                string lsVarTag = string.Empty;
                if (!string.IsNullOrEmpty(PobjControl.Tag))
                {
                    // The tag must split into exactly two non-empty "::" parts: the variable name,
                    // then the slot tag. Any other shape leaves both strings empty.
                    string[] astrTag = PobjControl.Tag.Split(new string[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
                    if (astrTag.Count() == 2)
                    {
                        lsVariableName = astrTag[0];
                        lsVarTag = astrTag[1];
                    }
                }
                List<Variable> lstVariables = MobjVariables;
                Variable lobjVariables = new Variable();
                ContentControl lobjSelectedSCC = Utility.GetParentContentControlFromSelection(LobjActiveDocument.Application.Selection, false);
                if (!string.IsNullOrEmpty(lsVariableName))
                {
                    // The variable is matched to the tag's first part case-insensitively.
                    lobjVariables = lstVariables.FirstOrDefault(lobjVar => lobjVar.VariableName.Equals(lsVariableName, StringComparison.OrdinalIgnoreCase));
                }
                // A control is inserted only for a variable that was found and allows multiple
                // entries.
                if (lobjVariables != null && lobjVariables.AllowMultiple)
                {
                    // With MarkAllItemsAsKey, a "K" is appended before the tag is passed to
                    // Utility.AddContentControl. For example, "Amount[1:3]" becomes
                    // "Amount[1:3]K".
                    if (lobjVariables.MarkAllItemsAsKey)
                    {
                        lsVarTag = lsVarTag + "K";
                    }
                    Utility.AddContentControl(LobjActiveDocument, lobjVariables, lsVarTag, string.Empty, null, null);
                }
                LobjActiveDocument = null;
            }
            catch (System.Exception exception)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "AddNodeAndContentControl", exception.ToString(), LogLevel.Error, true);
            }
            finally
            {
                // The flag is cleared and the undo record is closed on every exit, including after
                // a logged exception.
                Globals.ThisAddIn.MbIsAddCCAllowed = false;
                if (isAuditTrialAddinScreenRevertStarted)
                {
                    // The undo record needs to be globally stopped in a catch block or finally block, not in this function.
                    Globals.ThisAddIn.Application.UndoRecord.EndCustomRecord();
                }
            }
            return string.Empty;
        }
    }
}
