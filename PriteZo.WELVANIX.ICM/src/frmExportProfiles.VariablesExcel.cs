/*
 * Exports the checked variables of a Word document into the "Variables" sheet of an Excel
 * workbook, one row per exported value, filling rows from row 2 downward. Each non-linked variable
 * gets its value either from a remote add-in or from the document's content controls. Variables
 * related to it are written directly below it, through helper methods that take the next free row
 * and return the updated one. An XML template supplies the SDTM name column when the SDTM layout
 * is chosen, matched on its "Variable" attribute. Progress text and one result message per value
 * go through UpdateProgress and the background worker, and a failure on one variable is reported
 * and logged before the loop moves on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.Remoting.Lifetime;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Linq;
using PriteZo.WELVANIX.Common.DataContracts.Utils;
using PriteZo.WELVANIX.Framework.Client.Utils;
using Word = Microsoft.Office.Interop.Word;

using WordShape = Microsoft.Office.Interop.Word.Shape;
using System.Diagnostics.Eventing.Reader;
using System.Security.Policy;
using System.Drawing.Imaging;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.ICM.Properties;
using Shape = Microsoft.Office.Interop.Word.Shape;
using Variable = PriteZo.WELVANIX.ICM.Model.Variable;


namespace PriteZo.WELVANIX.ICM
{
    public partial class frmExportProfiles : Form
    {

        /// <summary>
        /// Writes one or more rows per checked variable. PbIsSDTM picks the layout: with it, column
        /// 1 holds the label, column 2 the SDTM name and column 3 the value; without it, column 2
        /// holds the value. Nothing is returned, so results reach the user only through the
        /// background worker's progress reports and the log.
        /// </summary>
        private void ExportVariableinExcel(List<Variable> PobjCheckedVariables, Word.Document PobjDocument, XDocument PobjTemplateDocument,
                                                                                       Microsoft.Office.Interop.Excel.Sheets LobjWorksheets, bool PbIsSDTM)
        {
            // The sheet is looked up by the name "Variables". When this yields null, the method
            // writes nothing and reports nothing.
            Microsoft.Office.Interop.Excel.Worksheet LobjWorksheet = LobjWorksheets["Variables"];

            if (LobjWorksheet != null)
            {
                // Called once with the document and the full checked list, linked variables
                // included, before any row is written or any add-in is queried.
                Utility.UpdateOlderCPTDocumentVariablesForRemoteAddin(PobjDocument, PobjCheckedVariables);
                // Next row to write. Each written row advances it by one. The helper calls return
                // the updated value, which has to be assigned back, or later rows would overwrite
                // the rows they wrote.
                int LiRowCount = 2;
                // Lookups run against a copy, so the caller's template is left as passed.
                XDocument LobjTemplateDocument = new XDocument(PobjTemplateDocument);
                // All elements are flattened once here. Each later lookup scans this list and
                // takes the first element whose "Variable" attribute equals the variable name,
                // ignoring case, or null when none does.
                List<XElement> LobjAllElementsList = LobjTemplateDocument.Descendants().ToList();
                // Linked variables are not exported on their own. They are reached only as related
                // variables of a checked parent, through Utility.GetRelatedVariable, which is
                // given the full checked list.
                List<Variable> PobjCheckedVariablesWithoutLinked = PobjCheckedVariables.Where(LobjVar => !LobjVar.Linked).ToList();
                // The progress index starts at 1, while the total counts every checked variable,
                // linked ones included, because related variables also advance the index as they
                // are written.
                MiCurrentSelectedOptionIndex = 1;
                MiSelectedOptionCount = PobjCheckedVariables.Count;

                foreach (var LobjCheckedVariable in PobjCheckedVariablesWithoutLinked)
                {
                    // Shows the current index against the total before each variable; with 5
                    // checked variables, the first pass shows 1 of 5.
                    UpdateProgress(string.Format(Properties.Resources.frmExportProfile_Export_Variable_ProgressBar, MiCurrentSelectedOptionIndex, MiSelectedOptionCount), true, true);
                    // Any exception in the body below is caught per variable, so one failing
                    // variable does not stop the rest of the export.
                    try
                    {
                        // Template element for this variable, used only for its SDTM_Name. It is
                        // null when the template has no matching element, and then the SDTM cell
                        // is left unwritten.
                        var LobjRootElement = LobjAllElementsList.Where(LobjAttribute => LobjAttribute.Attribute("Variable") != null && string.Equals(LobjAttribute.Attribute("Variable").Value, LobjCheckedVariable.VariableName, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();

                        // Assigned only in the branch that reads content controls for repeated
                        // variables.
                        string variablevalue;
                        // Single-occurrence variable: one value, one row. The !Linked test always
                        // holds here, since linked variables were filtered out above.
                        if ((!LobjCheckedVariable.AllowMultiple) && (!LobjCheckedVariable.Linked))
                        {
                            //If remote addin is present only then need to run code
                            if (LobjRootElement != null && LobjCheckedVariable.RemoteAddin != null && !string.IsNullOrEmpty(LobjCheckedVariable.RemoteAddin))
                            {
                                // This remote path is taken only when the template has an element
                                // for the variable and a remote add-in name is set; otherwise the
                                // else branch further down reads the document instead. The add-in
                                // object is resolved by that name from the Word application.
                                PriteZo.WELVANIX.Common.DataContracts.Utils.ICPTRemoteAddin LobjRemoteAddin = ICPTRemoteAddinUtility.GetAddinInterfaceObject(MobjWordTopicApplication, LobjCheckedVariable.RemoteAddin);

                                // When no add-in object is found, the add-in name is reported as
                                // not found and the variable gets no row.
                                if (LobjRemoteAddin != null)
                                {
                                    // Add-ins that fail the compatibility check against 6 are
                                    // reported as not compatible and skipped, and no data is
                                    // requested from them.
                                    if (ICPTRemoteAddinUtility.IsRemoteAddinVersionCompatible(LobjRemoteAddin, 6))
                                    {
                                        // Requested with the document's full path and the variable
                                        // name. This call sits outside the try below, so its
                                        // exceptions reach the outer per-variable handler with the
                                        // generic failure message.
                                        object LobjRemoteAddinData = LobjRemoteAddin.GetDataForExport(PobjDocument.FullName, LobjCheckedVariable.VariableName, false, -1);
                                        // Only InvalidOperationException is handled here, so a
                                        // result of the wrong type is reported with its own
                                        // specific message.
                                        try
                                        {
                                            //Check if response is of type string only. If not throw exception
                                            if (LobjRemoteAddinData is string)
                                            {
                                                // A string result yields a row even when it is
                                                // empty. Column 1 always takes the display name.
                                                LobjWorksheet.Cells[LiRowCount, 1] = LobjCheckedVariable.DisplayName;
                                                if (PbIsSDTM)
                                                {
                                                    // Writes an empty string when the element has no
                                                    // SDTM_Name attribute.
                                                    if (LobjRootElement != null)
                                                        LobjWorksheet.Cells[LiRowCount, 2] = LobjRootElement.Attribute("SDTM_Name") == null ? "" : LobjRootElement.Attribute("SDTM_Name").Value;

                                                    LobjWorksheet.Cells[LiRowCount, 3] = LobjRemoteAddinData;

                                                }
                                                else
                                                {
                                                    LobjWorksheet.Cells[LiRowCount, 2] = LobjRemoteAddinData;
                                                }
                                                // Advanced before the related variables are written,
                                                // so their rows land below this one.
                                                LiRowCount++;
                                                //Check if response is empty and logs error in Resultview
                                                if (string.IsNullOrEmpty(LobjRemoteAddinData as string))
                                                {
                                                    // An empty string keeps its row but is reported as
                                                    // "no data" from this add-in instead of as exported.
                                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfile_Variable_Addin_No_Data, LobjCheckedVariable.VariableName, LobjCheckedVariable.RemoteAddin)));
                                                }
                                                else
                                                {
                                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfile_Variable_Exported, LobjCheckedVariable.VariableName)));
                                                }

                                                // Related variables are written once, directly under
                                                // the parent's row, each through one of two helpers.
                                                List<Variable> LobjRelatedVariables = Utility.GetRelatedVariable(PobjCheckedVariables, LobjCheckedVariable);
                                                if (LobjRelatedVariables != null && LobjRelatedVariables.Count > 0)
                                                {
                                                    foreach (var LobjRelatedVariable in LobjRelatedVariables)
                                                    {
                                                        // Shown before each related variable. The index is
                                                        // advanced after each one, so related variables
                                                        // count toward the same total as checked ones.
                                                        UpdateProgress(string.Format(Properties.Resources.frmExportProfile_Export_Variable_ProgressBar, MiCurrentSelectedOptionIndex, MiSelectedOptionCount), true, true);
                                                        // LobjRootElement is reused for the related
                                                        // variable's template element. The parent's element
                                                        // is not read again after this point in the
                                                        // iteration.
                                                        LobjRootElement = LobjAllElementsList.Where(LobjAttribute => LobjAttribute.Attribute("Variable") != null && string.Equals(LobjAttribute.Attribute("Variable").Value, LobjRelatedVariable.VariableName, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();

                                                        // The related variable goes to the parent's add-in
                                                        // when the template knows it and the parent has an
                                                        // add-in name, with -1 passed as the last argument.
                                                        // Otherwise its content is read from the document.
                                                        if (LobjRootElement != null && !string.IsNullOrEmpty(LobjCheckedVariable.RemoteAddin))
                                                        {
                                                            LiRowCount = AddRemoteLinkedVariableDataInExcel(PobjDocument, LobjWorksheet, LiRowCount, LobjRelatedVariable, LobjCheckedVariable.RemoteAddin, LobjCheckedVariable, LobjRootElement, PbIsSDTM, -1);

                                                        }
                                                        else
                                                        {
                                                            // Receives the full checked list and returns the
                                                            // next free row.
                                                            LiRowCount = AddRelatedVariableContentInExcel(PobjCheckedVariables, PobjDocument, LobjWorksheet, LiRowCount, LobjRelatedVariable, LobjRootElement, PbIsSDTM);
                                                        }
                                                        MiCurrentSelectedOptionIndex++;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // A List<string> means the add-in answered with
                                                // several values, which this single-value path
                                                // rejects with a "string expected" message. Any
                                                // other type, null included, gets the generic
                                                // "string or list of string" message.
                                                if (LobjRemoteAddinData is List<string>)
                                                {
                                                    throw new InvalidOperationException(string.Format(Properties.Resources.frmExportProfile_Variable_Addin_String_Expected, LobjCheckedVariable.VariableName));
                                                }
                                                else
                                                {
                                                    throw new InvalidOperationException(string.Format(Properties.Resources.frmExportProfile_Variable_Addin_String_Or_List_Of_String_Expected, LobjCheckedVariable.VariableName));
                                                }
                                            }
                                        }
                                        catch (InvalidOperationException ex)
                                        {
                                            // The message goes to the result view and the full
                                            // exception to the log as an error. The variable
                                            // produces no row, and the loop continues with the
                                            // next one.
                                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, ex.Message));
                                            Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.Export_Variable_In_Excel, ex.ToString(), LogLevel.ERROR, false);

                                        }

                                    }
                                    else
                                    {
                                        // The message uses the add-in's own Name property.
                                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.ICMAddIn_AlertMessage_RemoteAddin_Not_Compatible,LobjRemoteAddin.Name)));
                                    }
                                }
                                else
                                {
                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfile_Variable_Addin_Not_Found, LobjCheckedVariable.RemoteAddin)));
                                }

                            }
                            else
                            {
                                // No add-in name or no template element: the helper reads the
                                // value from the document, writes the rows and returns the next
                                // free row. It is given the full checked list.
                                LiRowCount = AddRelatedVariableContentInExcel(PobjCheckedVariables, PobjDocument, LobjWorksheet, LiRowCount, LobjCheckedVariable, LobjRootElement, PbIsSDTM);

                                //Update rows count                         
                            }
                        }
                        else if ((LobjCheckedVariable.AllowMultiple) && (!LobjCheckedVariable.Linked))
                        {
                            // Ordered title list for the variable's content controls. It is
                            // fetched on both paths but read only by the document path below.
                            List<TitleDetails> LobjTitles = Utility.GetOrderedListOfTitleDetailsForVariable(LobjCheckedVariable.VariableName, false, null, null);
                            // Expected ParentIndex of the next title. Occurrences must be numbered
                            // 1, 2, 3 without gaps.
                            int LiTitleIndex = 1;
                            // Same gating as for single variables: both a template element and an
                            // add-in name are required.
                            if (LobjRootElement != null && !string.IsNullOrEmpty(LobjCheckedVariable.RemoteAddin))
                            {
                                PriteZo.WELVANIX.Common.DataContracts.Utils.ICPTRemoteAddin LobjRemoteAddin = ICPTRemoteAddinUtility.GetAddinInterfaceObject(MobjWordTopicApplication, LobjCheckedVariable.RemoteAddin);
                                if (LobjRemoteAddin != null)
                                {
                                    //If remote addin verion is less than 6 then display alert and abort the operation
                                    if (ICPTRemoteAddinUtility.IsRemoteAddinVersionCompatible(LobjRemoteAddin, 6))
                                    {
                                        // Same request as for single variables, but here the
                                        // add-in must answer with one string per occurrence.
                                        object LobjRemoteAddinData = LobjRemoteAddin.GetDataForExport(PobjDocument.FullName, LobjCheckedVariable.VariableName, false, -1);
                                        try
                                        {
                                            //Check if the response is of type list only else throw Invalid Operation Exception for invalid response
                                            if (LobjRemoteAddinData is List<string>)
                                            {
                                                // 1-based occurrence number, used in labels, in
                                                // messages and in the related-variable call.
                                                int LiReptitionCount = 1;
                                                foreach (var LbjAddUpTitles in LobjRemoteAddinData as List<string>)
                                                {
                                                    // A display name "Visit" with three returned strings
                                                    // gives rows labelled "Visit 1", "Visit 2" and
                                                    // "Visit 3".
                                                    LobjWorksheet.Cells[LiRowCount, 1] = string.Format("{0} {1}", LobjCheckedVariable.DisplayName, LiReptitionCount);
                                                    if (PbIsSDTM)
                                                    {
                                                        if (LobjRootElement != null)
                                                            LobjWorksheet.Cells[LiRowCount, 2] = LobjRootElement.Attribute("SDTM_Name") == null ? "" : LobjRootElement.Attribute("SDTM_Name").Value;

                                                        LobjWorksheet.Cells[LiRowCount, 3] = LbjAddUpTitles;

                                                    }
                                                    else
                                                    {
                                                        LobjWorksheet.Cells[LiRowCount, 2] = LbjAddUpTitles;
                                                    }
                                                    // Advanced per occurrence, so each occurrence's
                                                    // related rows follow directly under it.
                                                    LiRowCount++;
                                                    //Check if response is null or empty and log on result bar item
                                                    if (string.IsNullOrEmpty(LbjAddUpTitles as string))
                                                    {
                                                        // An empty item still gets its row. The message
                                                        // names the occurrence as VariableName[n].
                                                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfile_Variable_Addin_No_Data, LobjCheckedVariable.VariableName + "[" + LiReptitionCount.ToString() + "]", LobjCheckedVariable.RemoteAddin)));
                                                    }
                                                    else
                                                    {
                                                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfile_Variable_Exported, LobjCheckedVariable.VariableName + "[" + LiReptitionCount.ToString() + "]")));
                                                    }

                                                    // Related variables are looked up and written again
                                                    // for every occurrence, under that occurrence's row,
                                                    // so the progress index rises once per related
                                                    // variable per occurrence.
                                                    List<Variable> LobjRelatedVariables = Utility.GetRelatedVariable(PobjCheckedVariables, LobjCheckedVariable);
                                                    if (LobjRelatedVariables != null && LobjRelatedVariables.Count > 0)
                                                    {
                                                        foreach (var LobjRelatedVariable in LobjRelatedVariables)
                                                        {
                                                            UpdateProgress(string.Format(Properties.Resources.frmExportProfile_Export_Variable_ProgressBar, MiCurrentSelectedOptionIndex, MiSelectedOptionCount), true, true);
                                                            var LobjRelatedRootElement = LobjAllElementsList.Where(LobjAttribute => LobjAttribute.Attribute("Variable") != null && string.Equals(LobjAttribute.Attribute("Variable").Value, LobjRelatedVariable.VariableName, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();

                                                            if (LobjRelatedRootElement != null && !string.IsNullOrEmpty(LobjCheckedVariable.RemoteAddin))
                                                            {
                                                                // The occurrence number is passed here where the
                                                                // single-value path passes -1.
                                                                LiRowCount = AddRemoteLinkedVariableDataInExcel(PobjDocument, LobjWorksheet, LiRowCount, LobjRelatedVariable, LobjCheckedVariable.RemoteAddin, LobjCheckedVariable, LobjRelatedRootElement, PbIsSDTM, LiReptitionCount);
                                                            }
                                                            else
                                                            {
                                                                LiRowCount = AddRelatedVariableContentInExcel(PobjCheckedVariables, PobjDocument, LobjWorksheet, LiRowCount, LobjRelatedVariable, LobjRelatedRootElement, PbIsSDTM);
                                                            }
                                                            MiCurrentSelectedOptionIndex++;
                                                        }
                                                    }

                                                    LiReptitionCount++;
                                                }

                                            }
                                            else
                                            {
                                                // Here the roles flip: a plain string is rejected as
                                                // "list of string expected", and anything else gets
                                                // the generic message.
                                                if (LobjRemoteAddinData is string)
                                                {
                                                    throw new InvalidOperationException(string.Format(Properties.Resources.frmExportProfile_Variable_Addin_List_Of_String_Expected, LobjCheckedVariable.VariableName));
                                                }
                                                else
                                                {
                                                    throw new InvalidOperationException(string.Format(Properties.Resources.frmExportProfile_Variable_Addin_String_Or_List_Of_String_Expected, LobjCheckedVariable.VariableName));
                                                }
                                            }
                                        }
                                        catch (InvalidOperationException ex)
                                        {
                                            // Reported and logged as in the single-value case;
                                            // rows already written for earlier items of the list
                                            // stay in the sheet.
                                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, ex.Message));
                                            Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.Export_Variable_In_Excel, ex.ToString(), LogLevel.ERROR, false);
                                        }

                                    }
                                    else
                                    {
                                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.ICMAddIn_AlertMessage_RemoteAddin_Not_Compatible, LobjRemoteAddin.Name)));
                                    }
                                }
                                else
                                {
                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfile_Variable_Addin_Not_Found, LobjCheckedVariable.RemoteAddin)));
                                }
                            }
                            else
                            {
                                // Document path: rows are built from content controls found by
                                // their titles.
                                if (LobjTitles.Count > 0)
                                {


                                    foreach (var LobjTitle in LobjTitles)
                                    {
                                        // Stops at the first gap in numbering, so with ParentIndex
                                        // values 1, 2, 4 only occurrences 1 and 2 are exported.
                                        // The index advances even when an occurrence's control is
                                        // missing, so a missing control does not end the loop.
                                        if (LobjTitle.ParentIndex != LiTitleIndex) break;
                                        // First control carrying that title, or null when none
                                        // exists.
                                        ContentControl LobjParentContentControl = Utility.GetContentControlsByTitle(PobjDocument, LobjTitle.ContentControlTitle).FirstOrDefault();
                                        if (LobjParentContentControl != null)
                                        {
                                            // Controls showing placeholder text and picture
                                            // controls export as an empty string; all others are
                                            // read by GetDATAFromContentControl.
                                            variablevalue = (LobjParentContentControl.ShowingPlaceholderText || LobjParentContentControl.Type == WdContentControlType.wdContentControlPicture) ? "" : GetDATAFromContentControl(PobjDocument, LobjParentContentControl, false);
                                            // Labelled with the title's ParentIndex, which the
                                            // check above keeps equal to the running index.
                                            LobjWorksheet.Cells[LiRowCount, 1] = string.Format("{0} {1}", LobjCheckedVariable.DisplayName, LobjTitle.ParentIndex);
                                            if (PbIsSDTM)
                                            {
                                                if (LobjRootElement != null)
                                                    LobjWorksheet.Cells[LiRowCount, 2] = LobjRootElement.Attribute("SDTM_Name") == null ? "" : LobjRootElement.Attribute("SDTM_Name").Value;

                                                LobjWorksheet.Cells[LiRowCount, 3] = variablevalue;

                                            }
                                            else
                                            {
                                                LobjWorksheet.Cells[LiRowCount, 2] = variablevalue;
                                            }
                                            LiRowCount++;

                                            // An empty value keeps its row but is reported as
                                            // empty content instead of as exported.
                                            if (string.IsNullOrEmpty(variablevalue))
                                            {
                                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfile_Variable_EmptyContent, LobjCheckedVariable.VariableName + "[" + LobjTitle.ParentIndex.ToString() + "]")));

                                            }
                                            else
                                            {
                                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfile_Variable_Exported, LobjCheckedVariable.VariableName + "[" + LobjTitle.ParentIndex.ToString() + "]")));
                                            }

                                            // For each occurrence, every related variable
                                            // contributes its own occurrences that belong to this
                                            // parent.
                                            List<Variable> LobjRelatedVariables = Utility.GetRelatedVariable(PobjCheckedVariables, LobjCheckedVariable);
                                            if (LobjRelatedVariables != null && LobjRelatedVariables.Count > 0)
                                            {
                                                foreach (var LobjRelatedVariable in LobjRelatedVariables)
                                                {
                                                    // The related variable's titles and its template
                                                    // element are fetched again for each parent
                                                    // occurrence.
                                                    List<TitleDetails> LobjRelatedVariableTitles = Utility.GetOrderedListOfTitleDetailsForVariable(LobjRelatedVariable.VariableName, false, null, null);
                                                    var LobjRelatedRootElement = LobjAllElementsList.Where(LobjAttribute => LobjAttribute.Attribute("Variable") != null && string.Equals(LobjAttribute.Attribute("Variable").Value, LobjRelatedVariable.VariableName, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();

                                                    if (LobjRelatedVariableTitles != null && LobjRelatedVariableTitles.Count > 0)
                                                    {
                                                        // Keeps only child titles under the current parent
                                                        // occurrence; for occurrence 2, only titles with
                                                        // ParentIndex 2.
                                                        List<TitleDetails> LobjFilteredTitles = LobjRelatedVariableTitles.Where(LobjRelatedTitle => LobjRelatedTitle.ParentIndex == LobjTitle.ParentIndex).ToList();

                                                        // Expected ChildIndex. Children must also run 1, 2,
                                                        // 3 without gaps.
                                                        int LiChildTitleIndex = 1;

                                                        foreach (var LobjFilteredTitle in LobjFilteredTitles)
                                                        {
                                                            // The parent's control title is rebuilt from the
                                                            // variable name and occurrence. When no control has
                                                            // that title, the child is skipped without advancing
                                                            // the child index.
                                                            string LsParentTitle = Utility.GetParentContentControlTitle(LobjCheckedVariable.VariableName, LobjTitle.ParentIndex, LobjCheckedVariable.AllowMultiple);
                                                            ContentControl LobjParentTitleContentControl = !string.IsNullOrEmpty(LsParentTitle) ? Utility.GetContentControlsByTitle(PobjDocument, LsParentTitle).FirstOrDefault() : null;

                                                            if (LobjParentTitleContentControl != null)
                                                            {
                                                                // A gap in ChildIndex ends the children of this
                                                                // parent, so children numbered 1 and 3 export only
                                                                // child 1.
                                                                if (LobjFilteredTitle.ChildIndex != LiChildTitleIndex) break;
                                                                ContentControl LobjContentControl = Utility.GetContentControlsByTitle(PobjDocument, LobjFilteredTitle.ContentControlTitle).FirstOrDefault();

                                                                if (LobjContentControl != null)
                                                                {
                                                                    variablevalue = (LobjContentControl.ShowingPlaceholderText || LobjContentControl.Type == WdContentControlType.wdContentControlPicture) ? "" : GetDATAFromContentControl(PobjDocument, LobjContentControl, false);
                                                                    // The label combines both levels; child 1 of "Dose"
                                                                    // under occurrence 2 of "Visit" reads "Visit 2: Dose
                                                                    // 1".
                                                                    LobjWorksheet.Cells[LiRowCount, 1] = string.Format("{0} {1}: {2} {3}", LobjCheckedVariable.DisplayName, LobjTitle.ParentIndex, LobjRelatedVariable.DisplayName, LobjFilteredTitle.ChildIndex);
                                                                    if (PbIsSDTM)
                                                                    {
                                                                        // The SDTM name comes from the related variable's
                                                                        // template element, not the parent's.
                                                                        if (LobjRelatedRootElement != null)
                                                                            LobjWorksheet.Cells[LiRowCount, 2] = LobjRelatedRootElement.Attribute("SDTM_Name") == null ? "" : LobjRelatedRootElement.Attribute("SDTM_Name").Value;

                                                                        LobjWorksheet.Cells[LiRowCount, 3] = variablevalue;

                                                                    }
                                                                    else
                                                                    {
                                                                        LobjWorksheet.Cells[LiRowCount, 2] = variablevalue;
                                                                    }
                                                                    LiRowCount++;

                                                                    if (string.IsNullOrEmpty(variablevalue))
                                                                    {
                                                                        // Messages name the value as
                                                                        // RelatedVariableName[parent:child].
                                                                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfile_Variable_EmptyContent, LobjRelatedVariable.VariableName + "[" + LobjTitle.ParentIndex.ToString() + ":" + LobjFilteredTitle.ChildIndex.ToString() + "]")));
                                                                    }
                                                                    else
                                                                    {
                                                                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfile_Variable_Exported, LobjRelatedVariable.VariableName + "[" + LobjTitle.ParentIndex.ToString() + ":" + LobjFilteredTitle.ChildIndex.ToString() + "]")));
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // A missing child control is reported but writes no
                                                                    // row. The child index still advances, so the next
                                                                    // child is still checked.
                                                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfile_Variable_MissingContent, LobjRelatedVariable.VariableName + "[" + LobjTitle.ParentIndex.ToString() + ":" + LobjFilteredTitle.ChildIndex.ToString() + "]")));
                                                                }
                                                                LiChildTitleIndex++;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfile_Variable_MissingContent, LobjCheckedVariable.VariableName + "[" + LobjTitle.ParentIndex.ToString() + "]")));
                                        }
                                        LiTitleIndex++;
                                    }
                                }
                                // No titles at all: the variable is reported as missing content
                                // and no row is written.
                                if (LobjTitles.Count == 0)
                                {
                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfile_Variable_MissingContent, LobjCheckedVariable.VariableName)));

                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any other exception for this variable, including one from the add-in
                        // request, is reported with the variable name and message and then logged.
                        // Rows already written for it stay in the sheet.
                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfile_Variable_Export_Fail, LobjCheckedVariable.VariableName, ex.Message)));
                        Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.Export_Variable_In_Excel, ex.ToString(), LogLevel.ERROR, false);
                    }
                    // Advanced once per checked variable whatever the outcome, on top of any
                    // increments made for related variables above.
                    MiCurrentSelectedOptionIndex++;
                }
            }
        }
    }
}
