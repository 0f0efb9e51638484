/*
 * Writes the contents of a Word document into Excel worksheet cells during the export run of this
 * dialog. There are three kinds of content: values supplied by a remote add-in for a linked
 * variable, the text of a variable's content controls together with its related child variables,
 * and the text of the checked headings. The two variable methods take the next free row, write one
 * row per exported value and return the next free row, so a caller can chain them on one
 * worksheet. Every step reports a line through the shared MobjBackgroundWorker, and failures are
 * logged to MobjLog. The heading export runs on a separate thread and blocks until it is done.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.Excel;
using System.Threading;
using System.Xml.Linq;
using log4net;
using PriteZo.WELVANIX.Framework.Client;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Properties;
using PriteZo.WELVANIX.Common.DataContracts;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.Common.DataContracts.Utils;
using Variable = PriteZo.WELVANIX.ICM.Model.Variable;

namespace PriteZo.WELVANIX.ICM
{
    /// <summary>
    /// Indicates the ICM Export Protocol Template dialog
    /// </summary>
    public partial class frmExportProfiles : System.Windows.Forms.Form
    {
        #region Private Methods

        /// <summary>
        /// Adds the remote linked variable data in excel.
        /// </summary>
        /// <param name="PobjDocument">The pobj document.</param>
        /// <param name="LobjExcelWorkSheet">The lobj excel work sheet.</param>
        /// <param name="LiRowIndex">Index of the li row.</param>
        /// <param name="LobjCheckedVariable">The lobj checked variable.</param>
        /// <param name="PsRemoteAddinValue">The ps remote addin value.</param>
        /// <param name="LobjParentVariable">The lobj parent variable.</param>
        /// <param name="PobjXElement">The pobj x element.</param>
        /// <param name="PbIsSDTM">if set to <c>true</c> [pb is SDTM].</param>
        /// <param name="PiParentIndex">Index of the pi parent.</param>
        /// <returns></returns>
        private int AddRemoteLinkedVariableDataInExcel(Document PobjDocument, Microsoft.Office.Interop.Excel.Worksheet LobjExcelWorkSheet, int LiRowIndex, Variable LobjCheckedVariable, string PsRemoteAddinValue, Variable LobjParentVariable, XElement PobjXElement, bool PbIsSDTM, int PiParentIndex = -1)
        {
            // The loading message is sent before the add-in lookup, so every outcome below follows
            // it in the result details.
            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Resources.TextResultDetails, string.Format(Resources.frmExportProfile_Variable_Addin_Loading, LobjCheckedVariable.VariableName)));
            try
            {
                // The add-in is resolved from the Word application by PsRemoteAddinValue. A null
                // result leads to the not-found message at the end, and no rows are written.
                ICPTRemoteAddin RemoteAddinObject = ICPTRemoteAddinUtility.GetAddinInterfaceObject(MobjWordTopicApplication, PsRemoteAddinValue);
                if (RemoteAddinObject != null)
                {
                    // Add-ins that fail the version check for 6 write no rows. The user gets the
                    // add-in's Name in a not-compatible message.
                    if (ICPTRemoteAddinUtility.IsRemoteAddinVersionCompatible(RemoteAddinObject, 6))
                    {
                        object lobjAddinData;
                        // -1 is the default and means there is no parent instance. In that case
                        // the three-argument overload is called and no index is passed.
                        if (PiParentIndex != -1)
                            lobjAddinData = RemoteAddinObject.GetDataForExport(PobjDocument.FullName, LobjCheckedVariable.VariableName, false, PiParentIndex);
                        else
                            lobjAddinData = RemoteAddinObject.GetDataForExport(PobjDocument.FullName, LobjCheckedVariable.VariableName, false);

                        // This try catches only InvalidOperationException, which the type check
                        // below raises. Other failures, such as errors writing a cell, go to the
                        // outer catch.
                        try
                        {
                            // Only a string or a List<string> is accepted. A null result matches
                            // neither `is` test and so reaches the throw.
                            if (lobjAddinData is string)
                            {
                                // When no parent index is given, 1 is used. For example, parent
                                // "Arm", index 2 and child "Dose" give the label "Arm 2: Dose".
                                if (PiParentIndex != -1)
                                    LobjExcelWorkSheet.Cells[LiRowIndex, 1] = string.Format("{0} {1}: {2}", LobjParentVariable.DisplayName, PiParentIndex, LobjCheckedVariable.DisplayName);
                                else
                                    LobjExcelWorkSheet.Cells[LiRowIndex, 1] = string.Format("{0} {1}: {2}", LobjParentVariable.DisplayName, 1, LobjCheckedVariable.DisplayName);

                                // The SDTM name goes in column 2 only when an element is passed; a
                                // missing SDTM_Name attribute writes an empty string. The value is
                                // written to column 3 in both branches.
                                if (PbIsSDTM)
                                {
                                    if (PobjXElement != null)
                                        LobjExcelWorkSheet.Cells[LiRowIndex, 2] = PobjXElement.Attribute("SDTM_Name") == null ? "" : PobjXElement.Attribute("SDTM_Name").Value;

                                    LobjExcelWorkSheet.Cells[LiRowIndex, 3] = lobjAddinData;
                                }
                                else
                                    LobjExcelWorkSheet.Cells[LiRowIndex, 3] = lobjAddinData;
                                // A string result always takes exactly one row.
                                LiRowIndex++;

                                // The progress key has the form "Dose[2:1]", with the child part
                                // fixed at 1. An empty string is reported as no data and names the
                                // add-in.
                                if (string.IsNullOrEmpty(lobjAddinData as string))
                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Resources.TextResultDetails, string.Format(Resources.frmExportProfile_Variable_Addin_No_Data, LobjCheckedVariable.VariableName + "[" + (PiParentIndex != -1 ? PiParentIndex : 1) + ":" + "1" + "]", PsRemoteAddinValue)));
                                else
                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Resources.TextResultDetails, string.Format(Resources.frmExportProfile_Variable_Exported, LobjCheckedVariable.VariableName + "[" + (PiParentIndex != -1 ? PiParentIndex : 1) + ":" + "1" + "]")));
                            }
                            else if (lobjAddinData is List<string>)
                            {
                                //Excel export of multiple Linked Variable Data
                                int liChildIndex = 1;
                                // An empty list writes no rows and sends no message, so the row
                                // index comes back unchanged.
                                if ((lobjAddinData as List<string>).Count > 0)
                                {
                                    foreach (string lobjAddin in lobjAddinData as List<string>)
                                    {
                                        // The child counter is appended to the label. For example,
                                        // the third item with no parent index gives "Arm 1: Dose
                                        // 3".
                                        if (PiParentIndex != -1)
                                            LobjExcelWorkSheet.Cells[LiRowIndex, 1] = string.Format("{0} {1}: {2} {3}", LobjParentVariable.DisplayName, PiParentIndex, LobjCheckedVariable.DisplayName, liChildIndex);
                                        else
                                            LobjExcelWorkSheet.Cells[LiRowIndex, 1] = string.Format("{0} {1}: {2} {3}", LobjParentVariable.DisplayName, 1, LobjCheckedVariable.DisplayName, liChildIndex);

                                        // This uses the same SDTM column rules as the
                                        // single-string case.
                                        if (PbIsSDTM)
                                        {
                                            if (PobjXElement != null)
                                                LobjExcelWorkSheet.Cells[LiRowIndex, 2] = PobjXElement.Attribute("SDTM_Name") == null ? "" : PobjXElement.Attribute("SDTM_Name").Value;

                                            LobjExcelWorkSheet.Cells[LiRowIndex, 3] = lobjAddin;
                                        }
                                        else
                                            LobjExcelWorkSheet.Cells[LiRowIndex, 3] = lobjAddin;
                                        // Each list item gets its own row, in list order.
                                        LiRowIndex++;

                                        // The key carries the child counter, so the third item
                                        // under parent 1 is reported as "Dose[1:3]".
                                        if (string.IsNullOrEmpty(lobjAddin))
                                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Resources.TextResultDetails, string.Format(Resources.frmExportProfile_Variable_Addin_No_Data, LobjCheckedVariable.VariableName + "[" + (PiParentIndex != -1 ? PiParentIndex : 1) + ":" + liChildIndex + "]", PsRemoteAddinValue)));
                                        else
                                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Resources.TextResultDetails, string.Format(Resources.frmExportProfile_Variable_Exported, LobjCheckedVariable.VariableName + "[" + (PiParentIndex != -1 ? PiParentIndex : 1) + ":" + liChildIndex + "]")));

                                        // The counter advances for empty items too, so labels and
                                        // keys always match the item's position in the list.
                                        liChildIndex++;
                                    }
                                }
                            }
                            else
                                throw new InvalidOperationException(string.Format(Resources.frmExportProfile_Variable_Addin_String_Or_List_Of_String_Expected, LobjCheckedVariable.VariableName));
                        }
                        catch (InvalidOperationException ex)
                        {
                            // This exception is thrown only by the type check, before any row is
                            // written. The user sees the message, the full exception is logged,
                            // and the row index is untouched.
                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Resources.TextResultDetails, ex.Message));
                            Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.Add_Remote_Linked_Variable_Data_In_Excel, ex.ToString(), LogLevel.Error, false);
                        }
                    }
                    else
                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Resources.TextResultDetails, string.Format(Resources.ICMAddIn_AlertMessage_RemoteAddin_Not_Compatible, RemoteAddinObject.Name)));
                }
                else
                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Resources.TextResultDetails, string.Format(Resources.frmExportProfile_Variable_Addin_Not_Found, PsRemoteAddinValue)));
            }
            catch (Exception ex)
            {
                // Any other failure (the lookup, the version check, the export call or a cell
                // write) gives a generic add-in error. LiRowIndex is incremented in place, so rows
                // written before the failure still count in the returned value.
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Resources.TextResultDetails, string.Format(Resources.frmExportProfile_Variable_Addin_Error, PsRemoteAddinValue)));
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.Add_Remote_Linked_Variable_Data_In_Excel, ex.ToString(), LogLevel.Error, false);
            }
            // The return value is the next free row, which the caller uses as the start row for
            // its next write.
            return LiRowIndex;
        }

        /// <summary>
        /// Adds the related variable content in excel.
        /// </summary>
        /// <param name="PobjCheckedVariables">The pobj checked variables.</param>
        /// <param name="PobjDocument">The pobj document.</param>
        /// <param name="LobjExcelWorkSheet">The lobj excel work sheet.</param>
        /// <param name="LiRowIndex">Index of the li row.</param>
        /// <param name="LobjCheckedVariable">The lobj checked variable.</param>
        /// <param name="PobjXElement">The pobj x element.</param>
        /// <param name="PbIsSDTM">if set to <c>true</c> [pb is SDTM].</param>
        /// <returns></returns>
        private int AddRelatedVariableContentInExcel(List<Variable> PobjCheckedVariables, Document PobjDocument, Microsoft.Office.Interop.Excel.Worksheet LobjExcelWorkSheet, int LiRowIndex, Variable LobjCheckedVariable, XElement PobjXElement, bool PbIsSDTM)
        {
            // Each distinct title produces one parent row, followed by that parent's related child
            // rows, in ascending title order.
            List<string> lobjDistinctControlTitlesInAscendingOrder = Utility.GetDistinctContentControlTitlesInAscendingOrder(LobjCheckedVariable.VariableName);

            // When the variable has no titles, a single missing-content message is sent and no row
            // is written.
            if (lobjDistinctControlTitlesInAscendingOrder.Count() > 0)
            {
                foreach (string lsContentControlTitle in lobjDistinctControlTitlesInAscendingOrder)
                {
                    // Only the first control with this title is used, even if several share it.
                    ContentControl lobjVariableContentControl = Utility.GetContentControlsByTitle(PobjDocument, lsContentControlTitle).FirstOrDefault();
                    if (lobjVariableContentControl != null)
                    {
                        // A control that shows its placeholder or holds a picture yields an empty
                        // string. That leads to an empty-content message rather than extracted
                        // text.
                        string lsContentControlText = lobjVariableContentControl.ShowingPlaceholderText || lobjVariableContentControl.Type == WdContentControlType.wdContentControlPicture ? "" : GetDATAFromContentControl(PobjDocument, lobjVariableContentControl);
                        
                        //Writing Variable content in Excel
                        LobjExcelWorkSheet.Cells[LiRowIndex, 1] = LobjCheckedVariable.DisplayName;
                        // The column layout depends on the SDTM flag. With it, column 2 holds the
                        // SDTM name and column 3 the text; without it, column 2 holds the text.
                        if (PbIsSDTM)
                        {
                            if (PobjXElement != null)
                                LobjExcelWorkSheet.Cells[LiRowIndex, 2] = PobjXElement.Attribute("SDTM_Name") == null ? "" : PobjXElement.Attribute("SDTM_Name").Value;

                            LobjExcelWorkSheet.Cells[LiRowIndex, 3] = lsContentControlText;
                        }
                        else
                            LobjExcelWorkSheet.Cells[LiRowIndex, 2] = lsContentControlText;
                        LiRowIndex++;

                        // The parent row's message uses the plain variable name, with no index
                        // suffix.
                        if (string.IsNullOrEmpty(lsContentControlText))
                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Resources.TextResultDetails, string.Format(Resources.frmExportProfile_Variable_EmptyContent, LobjCheckedVariable.VariableName)));
                        else
                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Resources.TextResultDetails, string.Format(Resources.frmExportProfile_Variable_Exported, LobjCheckedVariable.VariableName)));

                        //Get related variable list
                        List<Variable> lobjRelatedVariables = Utility.GetRelatedVariable(PobjCheckedVariables, LobjCheckedVariable);
                        // Related variables are fetched again for each parent title. A null or
                        // empty result leaves only the parent row.
                        if (lobjRelatedVariables != null && lobjRelatedVariables.Count > 0)
                        {
                            //Iterate through each of the related variable
                            foreach (Variable lobjRelatedVariable in lobjRelatedVariables)
                            {
                                //Get all the content controls for this variable in ascending order
                                List<TitleDetails> lobjRelatedVariableTitleDetails = Utility.GetOrderedListOfTitleDetailsForVariable(lobjRelatedVariable.VariableName);
                                // A related variable with no title details adds nothing under this
                                // parent.
                                if (lobjRelatedVariableTitleDetails != null && lobjRelatedVariableTitleDetails.Count > 0)
                                {
                                    //Iterate through each of the content controls of the related variable and get their text
                                    List<TitleDetails> lobjRelatedVariableDetailsUnique = lobjRelatedVariableTitleDetails.ToList();
                                    // The counter restarts for each related variable under each
                                    // parent title.
                                    int liChildIndex = 1;
                                    // The loop runs over a copy made by ToList, not over the list
                                    // the helper returned.
                                    foreach (TitleDetails lobjRelatedContentControl in lobjRelatedVariableDetailsUnique)
                                    {
                                        // The parent title is rebuilt from the entry's ParentIndex
                                        // and the checked variable's AllowMultiple flag. Comparing
                                        // it with the current title keeps each child under the row
                                        // of its own parent instance.
                                        string lsRelatedParentVariableNameTitle = Utility.GetParentContentControlTitle(LobjCheckedVariable.VariableName, lobjRelatedContentControl.ParentIndex, LobjCheckedVariable.AllowMultiple);
                                        // Entries whose parent title is empty, not present in
                                        // the document or not the current title are skipped
                                        // without a message and do not advance the child counter.
                                        if (!string.IsNullOrEmpty(lsRelatedParentVariableNameTitle) && string.Equals(lsRelatedParentVariableNameTitle, lsContentControlTitle) && Utility.GetContentControlsByTitle(PobjDocument, lsRelatedParentVariableNameTitle).FirstOrDefault() != null)
                                        {
                                            // The counter runs over the entries of the current
                                            // parent only, so an entry is exported only while its
                                            // ChildIndex equals the number of entries already
                                            // accepted plus one. The first mismatch ends this
                                            // related variable for this parent: with child
                                            // indexes 1, 2, 4 under one parent, only 1 and 2 are
                                            // written.
                                            if (lobjRelatedContentControl.ChildIndex != liChildIndex)
                                                break;
                                            // The child's own control is looked up by the child's
                                            // title, not by the parent's title.
                                            ContentControl lobjRelatedContentControlFromDocument = Utility.GetContentControlsByTitle(PobjDocument, lobjRelatedContentControl.ContentControlTitle).FirstOrDefault();
                                            // A missing control writes no row and sends a
                                            // missing-content message. The counter still advances
                                            // further down, so the next ChildIndex in sequence is
                                            // still accepted.
                                            if (lobjRelatedContentControlFromDocument != null)
                                            {
                                                // lsContentControlText is reused here; the parent's
                                                // text has already been written to its row.
                                                lsContentControlText = lobjRelatedContentControlFromDocument.ShowingPlaceholderText || lobjRelatedContentControlFromDocument.Type == WdContentControlType.wdContentControlPicture ? "" : GetDATAFromContentControl(PobjDocument, lobjRelatedContentControlFromDocument);

                                                // The label combines both indexes. For example,
                                                // parent "Visit" 2 with child "Dose" 1 gives "Visit
                                                // 2: Dose 1".
                                                LobjExcelWorkSheet.Cells[LiRowIndex, 1] = string.Format("{0} {1}: {2} {3}", LobjCheckedVariable.DisplayName, lobjRelatedContentControl.ParentIndex, lobjRelatedVariable.DisplayName, lobjRelatedContentControl.ChildIndex);
                                                // Child rows use the same SDTM-dependent layout as
                                                // the parent row.
                                                if (PbIsSDTM)
                                                {
                                                    if (PobjXElement != null)
                                                        LobjExcelWorkSheet.Cells[LiRowIndex, 2] = PobjXElement.Attribute("SDTM_Name") == null ? "" : PobjXElement.Attribute("SDTM_Name").Value;

                                                    LobjExcelWorkSheet.Cells[LiRowIndex, 3] = lsContentControlText;
                                                }
                                                else
                                                    LobjExcelWorkSheet.Cells[LiRowIndex, 2] = lsContentControlText;
                                                // Each child that is found takes one row.
                                                LiRowIndex++;

                                                // Child messages carry both indexes, such as
                                                // "Dose[2:1]".
                                                if (string.IsNullOrEmpty(lsContentControlText))
                                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Resources.TextResultDetails, string.Format(Resources.frmExportProfile_Variable_EmptyContent, lobjRelatedVariable.VariableName + "[" + lobjRelatedContentControl.ParentIndex + ":" + lobjRelatedContentControl.ChildIndex + "]")));
                                                else
                                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Resources.TextResultDetails, string.Format(Resources.frmExportProfile_Variable_Exported, lobjRelatedVariable.VariableName + "[" + lobjRelatedContentControl.ParentIndex + ":" + lobjRelatedContentControl.ChildIndex + "]")));
                                            }
                                            else
                                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Resources.TextResultDetails, string.Format(Resources.frmExportProfile_Variable_MissingContent, lobjRelatedVariable.VariableName + "[" + lobjRelatedContentControl.ParentIndex + ":" + lobjRelatedContentControl.ChildIndex + "]")));

                                            // This increment also runs for controls missing from
                                            // the document, which keeps the ChildIndex check
                                            // aligned with the details list.
                                            liChildIndex++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Resources.TextResultDetails, string.Format(Resources.frmExportProfile_Variable_MissingContent, LobjCheckedVariable.VariableName)));
                }
            }
            else
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Resources.TextResultDetails, string.Format(Resources.frmExportProfile_Variable_MissingContent, LobjCheckedVariable.VariableName)));

            // The method returns the next free row after the parent and child rows written for
            // every title.
            return LiRowIndex;
        }

        /// <summary>
        /// Exports Profile Content to Excel file
        /// </summary>
        /// <param name="PobjDocument">Document which is being generated</param>
        /// <param name="LobjWorksheets">Output of Get Worksheets </param>
        private void ExportContentToExcel(Document PobjDocument, Sheets LobjWorksheets)
        {
            // The target sheet is taken by the name "Content". Nothing is exported when the lookup
            // yields null.
            Microsoft.Office.Interop.Excel.Worksheet lobjExcelWorkSheet = LobjWorksheets["Content"];

            if (lobjExcelWorkSheet != null)
            {
                // Type.Missing fills the optional argument of the Interop Select call.
                lobjExcelWorkSheet.Select(Type.Missing);
                // Writing starts at row 2; this method writes nothing to row 1.
                int liRowIndex = 2;

                List<TreeNode> lobjCheckedNodes = new List<TreeNode>();
                string lsHeadings = string.Empty;
                // The checked nodes of tvHeadings are collected into the list passed in. Their
                // order sets the row order.
                lobjCheckedNodes = Utility.GetCheckedTreeNodes(tvHeadings.Nodes, lobjCheckedNodes, out lsHeadings);

                // These shared fields feed the progress text. With 5 checked nodes it reads 1 of 5
                // through 5 of 5.
                MiCurrentSelectedOptionIndex = 1;
                MiSelectedOptionCount = lobjCheckedNodes.Count;

                //Export main content information using a new thread since clipboard accessing and paste special won't work in background thread (used by background worker).
                Thread lobjExportThread = new Thread(new ThreadStart(() =>
                {
                    // Both strings start empty, so the finally block can test them even if saving
                    // the clipboard throws.
                    string lsClipboardData = string.Empty;
                    string lsOldClipboardData = string.Empty;
                    try
                    {

                        // The current clipboard content is saved into two strings, which the
                        // finally block hands back to restore it.
                        lsClipboardData = Utility.GetClipboardContent(out lsOldClipboardData);

                        //Read and export all the heading contents
                        foreach (TreeNode lobjTreeNode in lobjCheckedNodes)
                        {
                            UpdateProgress(string.Format(Resources.frmExportProfile_Export_Content_ProgressBar, MiCurrentSelectedOptionIndex, MiSelectedOptionCount), true, true);
                            // The heading text goes to column 1; its extracted content goes to
                            // column 2.
                            lobjExcelWorkSheet.Cells[liRowIndex, 1] = lobjTreeNode.Text;

                            // Tag holds the boundaries as "start;end". For example, "120;450"
                            // gives start 120 and end 450.
                            string[] lsRangeValues = lobjTreeNode.Tag.ToString().Split(';').ToArray();
                            if (lsRangeValues.Count() > 0)
                            {
                                //Range list always contains two values, ie, first value will be the start boundary of the heading and second value will be the final boundary of the heading
                                int liStartRange = 0, liEndRange = 0;
                                liStartRange = Convert.ToInt32(lsRangeValues[0]);
                                liEndRange = Convert.ToInt32(lsRangeValues[1]);

                                // The text between the two boundaries is obtained through the
                                // clipboard helper.
                                string data = GetTextDataFromClipboardWithGivenRange(liStartRange, liEndRange);
                                lobjExcelWorkSheet.Cells[liRowIndex, 2] = data;
                                // An empty result is reported as missing content under the heading
                                // text.
                                if (string.IsNullOrEmpty(data))
                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Resources.TextResultDetails, string.Format(Resources.frmExportProfile_Variable_MissingContent, lobjTreeNode.Text)));
                                else
                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Resources.TextResultDetails, string.Format(Resources.frmExportProfile_Content_Exported, lobjTreeNode.Text)));
                            }
                            // Both the row and the progress counter advance once per node.
                            liRowIndex++;
                            MiCurrentSelectedOptionIndex++;
                        }

                    }
                    catch (Exception ex)
                    {
                        // The first exception ends the loop, so later headings are not exported.
                        // It is logged with the final flag set to true.
                        Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.Export_Content_To_Excel, ex.ToString(), LogLevel.Error, true);
                    }
                    finally
                    {
                        //Restore the clipboard content.
                        if (!string.IsNullOrEmpty(lsClipboardData))
                        {
                            // When clipboard content was saved, it is put back.
                            Utility.SetClipBoardContent(lsClipboardData, lsOldClipboardData);
                        }
                        else
                        {
                            // When nothing was saved, the clipboard is cleared instead, so no
                            // copied heading text remains in it.
                            System.Windows.Forms.Clipboard.Clear();
                        }
                    }
                }));
                // The apartment state has to be set before Start; the Windows Forms Clipboard
                // class requires a single-threaded apartment.
                lobjExportThread.SetApartmentState(ApartmentState.STA);
                lobjExportThread.Start();
                // Join blocks the calling thread until every heading is written. The sheet is
                // therefore complete when this method returns, and liRowIndex and the shared
                // counters are no longer being changed.
                lobjExportThread.Join();
            }
        }
        #endregion
    }
}
