/*
 * Copies the content of each selected variable mapping from a source Word document into a target
 * document, working through the mappings in import order. For each mapping it picks one path: the
 * target variable's kind (single, allow-multiple or linked), together with whether each side is
 * served by a remote addin or by content controls, decides between addin reads and writes and
 * content-control copying. It relies on the fields MobjAllSourceDocumentVariables and
 * MobjAllTargetDocumentVariables being loaded first, reports through MobjBackgroundWorker and sets
 * MbErrorOccured. Where Word supports it, the whole run is wrapped in one custom undo record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Deployment.Application;
using System.IO.Compression;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using PriteZo.WELVANIX.Common.DataContracts.Utils;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Model;
using Word = Microsoft.Office.Interop.Word;
using static PriteZo.WELVANIX.ICM.Utility;
using Font = System.Drawing.Font;

namespace PriteZo.WELVANIX.ICM
{
    public partial class frmImportProfiles : Form
    {
        /// <summary>
        /// This method is used to Write data into Target Document 
        /// </summary>
        /// <param name="PobjTargetDocument">Holds Object of Target Document Word</param>
        /// <param name="PobjSourceDocument">Holds Object of Soultion Word</param>
        private void ImportDataFromWordDocument(Word.Document PobjTargetDocument, Word.Document PobjSourceDocument, ImportVariablesInfo PobjSelectedVariables)
        {

            // The view type is read from the MobjTargetDocument field, not from the
            // PobjTargetDocument parameter, and is written back to that field's pane after the try
            // statement. Any view change made while controls are selected or added during the
            // import therefore does not outlive the call. Because every exception is caught below,
            // the restore also runs when the import fails.
            Word.WdViewType LobjOriginalView = MobjTargetDocument.ActiveWindow.ActivePane.View.Type;
            // Set to true only when this method itself starts a custom undo record. The finally
            // block ends the record only in that case, so a record that was already open is left
            // running.
            bool LbMacroMode = false;
            try
            {
                // The percent argument is always 0 here. The key of each pair names the result
                // resource the message belongs to, TextResult for the summary and
                // TextResultDetails for per-variable detail, so the start message is sent to both.
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResult, Properties.Resources.frmImportProfile_Import_Variable_Started));
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, Properties.Resources.frmImportProfile_Import_Variable_Started));
                // Mappings are processed by ascending ImportOrder. LINQ OrderBy is stable, so
                // mappings with equal ImportOrder keep the order in which they appear in the
                // selection.
                List<Model.ImportVariableInfo> LstOrderedVariables = PobjSelectedVariables.Variable.OrderBy(x => x.ImportOrder).ToList();

                // Narrows the full source variable list to those named as a source in any selected
                // mapping. The match uses string.Equals, which is ordinal and case-sensitive,
                // unlike the linked-variable lookups further down, which ignore case.
                List<Model.Variable> LstSourceVariables = MobjAllSourceDocumentVariables.Variable.Where(LobjSourceVariable => PobjSelectedVariables.Variable.Any(LobjCheckedVariable => LobjCheckedVariable.SourceVariable.Equals(LobjSourceVariable.VariableName))).ToList();
                // Same narrowing for the target side. These two filtered lists are what the
                // per-mapping and linked-variable lookups search, so a variable outside the
                // selection is never found there.
                List<Model.Variable> LstTargetVariables = MobjAllTargetDocumentVariables.Variable.Where(LobjTargetVariable => PobjSelectedVariables.Variable.Any(LobjCheckedVariable => LobjCheckedVariable.TargetVariable.Equals(LobjTargetVariable.VariableName))).ToList();
                // Runs on the source document and the filtered source variables before any data is
                // read from them, so every read in the loop happens after this step.
                Utility.UpdateOlderCPTDocumentVariablesForRemoteAddin(PobjSourceDocument, LstSourceVariables);

                // Word 2007 reports a version starting with 12 and has no UndoRecord object, so a
                // custom undo record is only attempted on later versions. Grouping the import into
                // one custom record lets the user undo the whole import as a single step.
                if (!Globals.ThisAddIn.Application.Version.StartsWith("12"))
                {
                    // A custom record that is already running is reused rather than nested, and
                    // LbMacroMode stays false so this method does not end it.
                    if (!(Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord))
                    {
                        Globals.ThisAddIn.Application.UndoRecord.StartCustomRecord(Properties.Resources.CPTClipboardActionName);
                        LbMacroMode = true;
                    }
                }
                // The total shown in the progress text counts every selected mapping, including
                // mappings that are later skipped as missing.
                int liCount = PobjSelectedVariables.Variable.Count;
                // One-based position for the progress text. It only advances when an iteration
                // finishes its body, so an iteration left by continue or by an exception does not
                // advance it and the next mapping shows the same position. Example: with three
                // mappings and the first source variable missing, the second mapping is also shown
                // as 1 of 3.
                int liProgressCount = 1;
                foreach (Model.ImportVariableInfo LobjVariable in LstOrderedVariables)
                {
                    this.UpdateProgress(string.Format(Properties.Resources.frmImportProfile_Import_Variable_ProgressBar, liProgressCount, liCount), true, true);
                    try
                    {
                        // Repeats the undo-record start for each mapping, this time compared
                        // against the Addin_Version resource. If the outer check did not open a
                        // record this check can still open one; once a record is open, the
                        // IsRecordingCustomRecord test prevents a second start.
                        if (!Globals.ThisAddIn.Application.Version.StartsWith(Properties.Resources.Addin_Version))
                        {
                            if (!(Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord))
                            {
                                Globals.ThisAddIn.Application.UndoRecord.StartCustomRecord(Properties.Resources.CPTClipboardActionName);
                                LbMacroMode = true;
                            }
                        }
                        // Both lookups return null when a name is not in the filtered lists, and
                        // the two guards below stop the iteration before any member is read. The
                        // filtered lists were built from the same full lists with the same name
                        // comparison, so passing both guards means both lookups found a variable.
                        Model.Variable LobjSourceVariable = LstSourceVariables.FirstOrDefault(x => x.VariableName.Equals(LobjVariable.SourceVariable));
                        Model.Variable LobjTargetVariable = LstTargetVariables.FirstOrDefault(x => x.VariableName.Equals(LobjVariable.TargetVariable));

                        // A missing source variable is reported to the detail channel and the
                        // mapping is skipped without setting MbErrorOccured, so on its own it does
                        // not make the final summary report errors.
                        if (!MobjAllSourceDocumentVariables.Variable.Any(x => x.VariableName.Equals(LobjVariable.SourceVariable)))
                        {
                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Variable_Missing_From_ImportDocument, LobjVariable.SourceVariable)));
                            continue;
                        }
                        // Same check for the target variable. The source check runs first, so a
                        // mapping missing on both sides reports only the source message. After
                        // both guards, three blocks keyed on the target variable handle the
                        // mapping: single (neither AllowMultiple nor Linked), allow-multiple
                        // (AllowMultiple but not Linked) and linked. Their conditions do not
                        // overlap, so at most one block runs per mapping.
                        if (!MobjAllTargetDocumentVariables.Variable.Any(x => x.VariableName.Equals(LobjVariable.TargetVariable)))
                        {
                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Variable_Missing_From_Document, LobjVariable.TargetVariable)));
                            continue;
                        }
                        // 1. check whether the Variables is allow multiple or not
                        if (LobjTargetVariable.AllowMultiple == false && LobjTargetVariable.Linked == false)
                        {
                            // 2. If Not Allow multiple
                            if (!string.IsNullOrEmpty(LobjSourceVariable.RemoteAddin))
                            {
                                // Source is from addin
                                PriteZo.WELVANIX.Common.DataContracts.Utils.ICPTRemoteAddin LobjRemoteAddIn = ICPTRemoteAddinUtility.GetAddinInterfaceObject(this.MobjWordTopicApplication, LobjSourceVariable.RemoteAddin);
                                // Here the source data comes from the source variable's remote
                                // addin, not from content controls. A null interface means the
                                // named addin could not be obtained. That case is reported but
                                // does not set MbErrorOccured.
                                if (LobjRemoteAddIn != null)
                                {
                                    // Every remote addin call in this method is gated by the same
                                    // IsRemoteAddinVersionCompatible check with argument 6. An
                                    // incompatible addin is only reported and does not set
                                    // MbErrorOccured.
                                    if (ICPTRemoteAddinUtility.IsRemoteAddinVersionCompatible(LobjRemoteAddIn, 6))
                                    {
                                        // The trailing -1 is passed wherever no parent group
                                        // applies; the linked branch further down passes a group
                                        // key in the same position of WriteDataForImport. For a
                                        // single variable the returned object must be a string.
                                        // Any other result, including null, is turned into an
                                        // InvalidOperationException below.
                                        object LobjData = LobjRemoteAddIn.GetDataForExport(PobjSourceDocument.FullName, LobjSourceVariable.VariableName, false, -1);
                                        try
                                        {
                                            // A null result fails this test and both type tests in
                                            // the else branch, so it ends with the general
                                            // string-or-list message.
                                            if (LobjData is string)
                                            {
                                                // When the target is also addin-backed, the string
                                                // is handed to the target's addin. LobjRemoteAddIn
                                                // is reassigned here, so from this point it refers
                                                // to the target addin, and the incompatibility
                                                // message below names the target addin.
                                                if (!string.IsNullOrEmpty(LobjTargetVariable.RemoteAddin))
                                                {
                                                    LobjRemoteAddIn = ICPTRemoteAddinUtility.GetAddinInterfaceObject(this.MobjWordTopicApplication, LobjTargetVariable.RemoteAddin);
                                                    if (LobjRemoteAddIn != null)
                                                    {
                                                        if (ICPTRemoteAddinUtility.IsRemoteAddinVersionCompatible(LobjRemoteAddIn, 6))
                                                        {
                                                            // WriteDataForImport signals success with a null or
                                                            // empty string. Any other text is treated as failure
                                                            // detail: it is logged at Information level, shown
                                                            // in the detail channel and marks the run as having
                                                            // errors.
                                                            string LsFailureDetails = LobjRemoteAddIn.WriteDataForImport(PobjTargetDocument.FullName, LobjData.ToString(), LobjTargetVariable.VariableName, LobjVariable.Action, -1);
                                                            if (string.IsNullOrEmpty(LsFailureDetails))
                                                            {
                                                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Source_Variable_Content_Imported, LobjVariable.TargetVariable)));
                                                            }
                                                            else
                                                            {
                                                                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.Simple_Regular_Variable_Import, Properties.Resources.Import_Message + LsFailureDetails, LogLevel.Information, false);
                                                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Variable_Import_Fail, LobjVariable.TargetVariable, LsFailureDetails)));
                                                                MbErrorOccured = true;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.ICMAddIn_AlertMessage_RemoteAddin_Not_Compatible, LobjRemoteAddIn.Name)));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Unlike a failed write, a target addin that cannot
                                                        // be obtained is only reported and does not set
                                                        // MbErrorOccured.
                                                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Target_Variable_Remote_Addin_Not_Loaded, LobjTargetVariable.VariableName, LobjTargetVariable.RemoteAddin)));
                                                    }
                                                }
                                                else
                                                {
                                                    // source code for simple variable vile 
                                                    string LsFailureDetails = CopyDataToTargetForSingleVariableContentControl(PobjTargetDocument, PobjSourceDocument, LobjVariable, LobjSourceVariable, LobjTargetVariable, LobjData.ToString());

                                                    // Unlike the call made for a document-backed source,
                                                    // this call passes the addin's string as the last
                                                    // argument. Whatever the helper returns is sent to
                                                    // the detail channel unchanged, with no empty check
                                                    // and no error flag, so the helper's text is the
                                                    // only record of how this path went.
                                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, LsFailureDetails));
                                                }
                                            }
                                            else
                                            {
                                                if (LobjData is List<string>)
                                                {
                                                    // A list is accepted only in the allow-multiple
                                                    // block, so here it gets its own message naming the
                                                    // source variable. Every other type gets the general
                                                    // message.
                                                    throw (new InvalidOperationException(string.Format(Properties.Resources.frmExportProfile_Variable_Addin_String_Expected, LobjSourceVariable.VariableName)));
                                                }
                                                else
                                                {
                                                    throw (new InvalidOperationException(string.Format(Properties.Resources.frmExportProfile_Variable_Addin_String_Or_List_Of_String_Expected, LobjSourceVariable.VariableName)));
                                                }
                                            }
                                        }
                                        catch (InvalidOperationException ex)
                                        {
                                            // Catches only the InvalidOperationExceptions thrown
                                            // above for a wrong result type. Other exceptions from
                                            // the addin calls go to the per-mapping catch at the
                                            // end of the loop body.
                                            this.MbErrorOccured = true;
                                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, ex.Message));
                                            Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.Import_Simple_Regular_Variables, ex.ToString(), LogLevel.Error, false);
                                        }
                                    }
                                    else
                                    {
                                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.ICMAddIn_AlertMessage_RemoteAddin_Not_Compatible, LobjRemoteAddIn.Name)));
                                    }
                                }
                                else
                                {
                                    // The message pairs the target variable's name with the name
                                    // of the source variable's addin.
                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Source_Variable_Remote_Addin_Not_Loaded, LobjTargetVariable.VariableName, LobjSourceVariable.RemoteAddin)));
                                }
                            }
                            else
                            {
                                // Both sides are document-backed. The helper copies between
                                // content controls and reads the source document itself, and its
                                // returned text is reported as it is.
                                if (string.IsNullOrEmpty(LobjTargetVariable.RemoteAddin))
                                {
                                    // source code for simple variable vile 
                                    string LsFailureDetails = CopyDataToTargetForSingleVariableContentControl(PobjTargetDocument, PobjSourceDocument, LobjVariable, LobjSourceVariable, LobjTargetVariable);

                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, LsFailureDetails));

                                }
                                else
                                {
                                    PriteZo.WELVANIX.Common.DataContracts.Utils.ICPTRemoteAddin LobjRemoteAddIn = ICPTRemoteAddinUtility.GetAddinInterfaceObject(this.MobjWordTopicApplication, LobjTargetVariable.RemoteAddin);
                                    if (LobjRemoteAddIn != null)
                                    {
                                        if (ICPTRemoteAddinUtility.IsRemoteAddinVersionCompatible(LobjRemoteAddIn, 6))
                                        {
                                            // Only the first content control titled with the
                                            // source variable name is used, and its whole
                                            // Range.Text becomes the single value written by the
                                            // target addin. If no such control exists, the mapping
                                            // is reported as missing content without flagging an
                                            // error.
                                            Word.ContentControl LobjCC = Utility.GetContentControlsByTitle(PobjSourceDocument, LobjVariable.SourceVariable).FirstOrDefault();
                                            if (LobjCC != null)
                                            {
                                                string LsFailureDetails = LobjRemoteAddIn.WriteDataForImport(PobjTargetDocument.FullName, LobjCC.Range.Text, LobjTargetVariable.VariableName, LobjVariable.Action, -1);
                                                if (string.IsNullOrEmpty(LsFailureDetails))
                                                {
                                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Variable_Imported, LobjVariable.TargetVariable)));
                                                }
                                                else
                                                {
                                                    Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.Simple_Regular_Variable_Import, Properties.Resources.Import_Message + LsFailureDetails, LogLevel.Information, false);
                                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Variable_Import_Fail, LobjVariable.TargetVariable, LsFailureDetails)));
                                                    MbErrorOccured = true;
                                                }
                                            }
                                            else
                                            {
                                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Source_Variable_MissingContent, LobjVariable.TargetVariable)));
                                            }

                                        }
                                        else
                                        {
                                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.ICMAddIn_AlertMessage_RemoteAddin_Not_Compatible, LobjRemoteAddIn.Name)));
                                        }
                                    }
                                    else
                                    {
                                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Target_Variable_Remote_Addin_Not_Loaded, LobjTargetVariable.VariableName, LobjTargetVariable.RemoteAddin)));
                                    }
                                }
                            }
                        }

                        // 2. If allow multiple
                        if (LobjTargetVariable.AllowMultiple == true && LobjTargetVariable.Linked == false)
                        {
                            // Same addin resolution as in the single case, but here the addin must
                            // return a List<string>. A plain string now gets the dedicated
                            // list-expected message.
                            if (!string.IsNullOrEmpty(LobjSourceVariable.RemoteAddin))
                            {
                                // Source is from addin
                                PriteZo.WELVANIX.Common.DataContracts.Utils.ICPTRemoteAddin LobjRemoteAddIn = ICPTRemoteAddinUtility.GetAddinInterfaceObject(this.MobjWordTopicApplication, LobjSourceVariable.RemoteAddin);
                                if (LobjRemoteAddIn != null)
                                {
                                    if (ICPTRemoteAddinUtility.IsRemoteAddinVersionCompatible(LobjRemoteAddIn, 6))
                                    {
                                        object LobjData = LobjRemoteAddIn.GetDataForExport(PobjSourceDocument.FullName, LobjSourceVariable.VariableName, false, -1);
                                        try
                                        {

                                            if (LobjData is List<string>)
                                            {

                                                List<string> LstData = LobjData as List<string>;
                                                // An empty list is reported as missing content and
                                                // does not set MbErrorOccured.
                                                if (LstData != null && LstData.Count() > 0)
                                                {
                                                    if (!string.IsNullOrEmpty(LobjTargetVariable.RemoteAddin))
                                                    {
                                                        LobjRemoteAddIn = ICPTRemoteAddinUtility.GetAddinInterfaceObject(this.MobjWordTopicApplication, LobjTargetVariable.RemoteAddin);
                                                        if (LobjRemoteAddIn != null)
                                                        {
                                                            if (ICPTRemoteAddinUtility.IsRemoteAddinVersionCompatible(LobjRemoteAddIn, 6))
                                                            {
                                                                // The whole list goes to the target addin in one
                                                                // call, through the list overload of
                                                                // WriteDataForImport.
                                                                string LsFailureDetails = LobjRemoteAddIn.WriteDataForImport(PobjTargetDocument.FullName, LstData, LobjTargetVariable.VariableName, LobjVariable.Action, -1);
                                                                if (string.IsNullOrEmpty(LsFailureDetails))
                                                                {
                                                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Source_Variable_Content_Imported, LobjVariable.TargetVariable)));
                                                                }
                                                                else
                                                                {
                                                                    Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.Allow_Multiple_Variable, string.Format(Properties.Resources.frmImportProfile_ErrorWhile_Importing_Variable, LobjVariable.SourceVariable, LobjVariable.TargetVariable, LsFailureDetails), LogLevel.Information, false);
                                                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Variable_Import_Fail, LobjVariable.TargetVariable, LsFailureDetails)));
                                                                    MbErrorOccured = true;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.ICMAddIn_AlertMessage_RemoteAddin_Not_Compatible, LobjRemoteAddIn.Name)));
                                                            }
                                                        }
                                                        else
                                                        {
                                                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Target_Variable_Remote_Addin_Not_Loaded, LobjTargetVariable.VariableName, LobjTargetVariable.RemoteAddin)));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // For a document-backed target, the target's
                                                        // content-control instances are first added or
                                                        // removed to follow the source list, starting from
                                                        // the range returned by GetStartRange, which is also
                                                        // made the selection. The data is copied after that
                                                        // step, so the copy works on the instance set the
                                                        // first step leaves. Both calls receive the addin
                                                        // list as the last argument and null for the title
                                                        // list.
                                                        Word.Range LobjStartRange = GetStartRange(PobjTargetDocument, null);
                                                        LobjStartRange.Select();
                                                        AddAndRemoveContentControlInstancesBasedOnSourceDocument(PobjTargetDocument, LobjVariable, LobjTargetVariable, LobjStartRange, null, LstData);
                                                        CopyDataToTargetForAllowMultipleContentControls(PobjTargetDocument, PobjSourceDocument, LobjVariable, LobjSourceVariable, LobjTargetVariable, null, LstData);
                                                    }
                                                }
                                                else
                                                {
                                                    // A list that is null or empty is reported as
                                                    // missing content without an error flag.
                                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Source_Variable_MissingContent, LobjVariable.TargetVariable)));
                                                }
                                            }
                                            else
                                            {
                                                if (LobjData is string)
                                                {
                                                    throw (new InvalidOperationException(string.Format(Properties.Resources.frmExportProfile_Variable_Addin_List_Of_String_Expected, LobjSourceVariable.VariableName)));
                                                }
                                                else
                                                {
                                                    throw (new InvalidOperationException(string.Format(Properties.Resources.frmExportProfile_Variable_Addin_String_Or_List_Of_String_Expected, LobjSourceVariable.VariableName)));
                                                }
                                            }
                                        }
                                        catch (InvalidOperationException ex)
                                        {
                                            this.MbErrorOccured = true;
                                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, ex.Message));
                                            Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.Import_Allow_Multiple_Variables, ex.ToString(), LogLevel.Error, false);
                                        }
                                    }
                                    else
                                    {
                                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.ICMAddIn_AlertMessage_RemoteAddin_Not_Compatible, LobjRemoteAddIn.Name)));
                                    }
                                }
                                else
                                {
                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Source_Variable_Remote_Addin_Not_Loaded, LobjTargetVariable.VariableName, LobjSourceVariable.RemoteAddin)));
                                }
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(LobjTargetVariable.RemoteAddin))
                                {
                                    // For a document-backed source, the distinct titles of the
                                    // source variable's content controls, in ascending order,
                                    // drive both steps, and the data argument is null. This
                                    // mirrors the addin path, which passes data and a null title
                                    // list.
                                    List<String> LstSourceContentControls = Utility.GetDistinctContentControlTitlesInAscendingOrder(LobjVariable.SourceVariable, PobjSourceDocument);
                                    if (LstSourceContentControls.Count > 0)
                                    {
                                        Word.Range LobjStartRange = GetStartRange(PobjTargetDocument, null);
                                        LobjStartRange.Select();
                                        // The instances are adjusted before the copy, as in the
                                        // addin path, so the copy sees the target after instances
                                        // have been added or removed.
                                        AddAndRemoveContentControlInstancesBasedOnSourceDocument(PobjTargetDocument, LobjVariable, LobjTargetVariable, LobjStartRange, LstSourceContentControls, null);
                                        CopyDataToTargetForAllowMultipleContentControls(PobjTargetDocument, PobjSourceDocument, LobjVariable, LobjSourceVariable, LobjTargetVariable, LstSourceContentControls, null);
                                    }
                                    else
                                    {
                                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Source_Variable_MissingContent, LobjVariable.TargetVariable)));
                                    }
                                }
                                else
                                {
                                    PriteZo.WELVANIX.Common.DataContracts.Utils.ICPTRemoteAddin LobjRemoteAddIn = ICPTRemoteAddinUtility.GetAddinInterfaceObject(this.MobjWordTopicApplication, LobjTargetVariable.RemoteAddin);
                                    if (LobjRemoteAddIn != null)
                                    {
                                        if (ICPTRemoteAddinUtility.IsRemoteAddinVersionCompatible(LobjRemoteAddIn, 6))
                                        {

                                            // Groups the source variable's content controls by
                                            // Title and keeps the first control of each title, so
                                            // repeated copies of one instance give a single value.
                                            // GroupBy keeps first-appearance order, so the values
                                            // follow the order the utility returned and are not
                                            // sorted like the document-to-document path above.
                                            List<Word.ContentControl> LstCC = Utility.GetContentControlsForVariable(PobjSourceDocument, LobjSourceVariable.VariableName).GroupBy(LobjCC => LobjCC.Title).Select(x => x.FirstOrDefault()).ToList();
                                            if (LstCC != null && LstCC.Count > 0)
                                            {
                                                List<string> LstData = LstCC.Select(x => x.Range.Text).ToList();
                                                // The list of texts goes to the target addin in one
                                                // call. A non-empty return is logged, reported and
                                                // flagged like the other addin writes.
                                                string LsFailureDetails = LobjRemoteAddIn.WriteDataForImport(PobjTargetDocument.FullName, LstData, LobjTargetVariable.VariableName, LobjVariable.Action, -1);
                                                if (string.IsNullOrEmpty(LsFailureDetails))
                                                {
                                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Variable_Imported, LobjVariable.TargetVariable)));
                                                }
                                                else
                                                {
                                                    Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.Allow_Multiple_Variable, Properties.Resources.Import_Message + LsFailureDetails, LogLevel.Information, false);
                                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Variable_Import_Fail, LobjVariable.TargetVariable, LsFailureDetails)));
                                                    MbErrorOccured = true;
                                                }
                                            }
                                            else
                                            {
                                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Source_Variable_MissingContent, LobjVariable.TargetVariable)));
                                            }

                                        }
                                        else
                                        {
                                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.ICMAddIn_AlertMessage_RemoteAddin_Not_Compatible, LobjRemoteAddIn.Name)));
                                        }
                                    }
                                    else
                                    {
                                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Target_Variable_Remote_Addin_Not_Loaded, LobjVariable.TargetVariable, LobjTargetVariable.RemoteAddin)));
                                    }
                                }
                            }
                        }
                        // 4. Linked Variables
                        if (LobjTargetVariable.Linked)
                        {
                            // Holds the failure text from the linked-variable helpers. It starts
                            // empty, and some messages below are built from whatever value it has
                            // at that point.
                            string LsFailureDetails = string.Empty;
                            // Both linked lookups ignore case but search only the filtered lists,
                            // so the linked variable must also be named in a selected mapping.
                            // Otherwise the result is null, reading its members below throws, and
                            // the per-mapping catch reports the mapping as failed.
                            Model.Variable LobjLinkedTargetVar = LstTargetVariables.Where(LobjVar => LobjVar.VariableName.Equals(LobjTargetVariable.LinkedVariable, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                            Model.Variable LobjLinkedSourceVar = LstSourceVariables.Where(LobjVar => LobjVar.VariableName.Equals(LobjSourceVariable.LinkedVariable, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();

                            // The branch is chosen by the linked source variable's addin, not by
                            // the addin of the mapped source variable.
                            if (!string.IsNullOrEmpty(LobjLinkedSourceVar.RemoteAddin))
                            {
                                PriteZo.WELVANIX.Common.DataContracts.Utils.ICPTRemoteAddin LobjRemoteAddIn = ICPTRemoteAddinUtility.GetAddinInterfaceObject(this.MobjWordTopicApplication, LobjLinkedSourceVar.RemoteAddin);
                                if (LobjRemoteAddIn != null)
                                {
                                    if (ICPTRemoteAddinUtility.IsRemoteAddinVersionCompatible(LobjRemoteAddIn, 6))
                                    {
                                        // Data is requested for the linked source variable, not
                                        // for the mapped one. The whole object is handed to
                                        // AddLinkedVariableData together with both mapped and both
                                        // linked variables.
                                        object LobjParentData = LobjRemoteAddIn.GetDataForExport(PobjSourceDocument.FullName, LobjLinkedSourceVar.VariableName, false, -1);

                                        // Only a null result reaches the else branch. The first
                                        // test accepts any non-null value, so an empty list or an
                                        // empty string is still passed on to
                                        // AddLinkedVariableData.
                                        if (LobjParentData != null || (LobjParentData is List<string> && (LobjParentData as List<string>).Count > 0) || (LobjParentData is string && string.IsNullOrEmpty(LobjParentData as string)))
                                        {
                                            // If the attribute AllowMultiple is false and
                                            // when the Attribute RemoteAddin in Variables.xml is not null and
                                            // Target Variable is from Other Remote Addin. So that we need to get the target variable's Data 
                                            // from LobjTargetMasterVariables
                                            try
                                            {
                                                // A non-empty return is logged and flags the run as
                                                // having errors. Unlike the other paths, it is not
                                                // written to the detail channel here.
                                                LsFailureDetails = AddLinkedVariableData(PobjTargetDocument, PobjSourceDocument, LobjVariable, LobjSourceVariable, LobjTargetVariable, LobjLinkedSourceVar, LobjLinkedTargetVar, LobjRemoteAddIn, LobjParentData);
                                                if (!string.IsNullOrEmpty(LsFailureDetails))
                                                {
                                                    this.MbErrorOccured = true;
                                                    Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.Linked_Variables, string.Format(Properties.Resources.frmImportProfile_ErrorWhile_Importing_Variable, LobjVariable.SourceVariable, LobjVariable.TargetVariable, LsFailureDetails), LogLevel.Error, false);
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // Any exception from the helper is contained to this
                                                // mapping: it is flagged, shown with its message and
                                                // logged with the full exception text.
                                                this.MbErrorOccured = true;
                                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Variable_Import_Fail, LobjVariable.TargetVariable, ex.Message)));
                                                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.Import_Data_From_WordDocument, string.Format(Properties.Resources.frmImportProfile_ErrorWhile_Importing_Variable, LobjVariable.SourceVariable, LobjVariable.TargetVariable, ex.ToString()), LogLevel.Error, false);
                                            }
                                        }
                                        else
                                        {
                                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Source_Variable_Parent_MissingContent, LobjVariable.TargetVariable)));
                                        }
                                    }
                                    else
                                    {
                                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.ICMAddIn_AlertMessage_RemoteAddin_Not_Compatible, LobjRemoteAddIn.Name)));
                                    }
                                }
                                else
                                {
                                    // This message names only the addin, and like the other cases
                                    // where an addin cannot be obtained, it does not flag an
                                    // error.
                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfile_Variable_Addin_Not_Found, LobjLinkedSourceVar.RemoteAddin)));
                                }
                            }

                            else
                            {
                                // For a document-backed linked source, the titles are taken for
                                // the mapped source variable, not for its linked variable. An
                                // empty list ends the mapping with a missing-content message.
                                List<String> LstSourceContentControls = Utility.GetDistinctContentControlTitlesInAscendingOrder(LobjVariable.SourceVariable, PobjSourceDocument);
                                if (LstSourceContentControls.Count > 0)
                                {
                                    // The linked target variable's addin decides the path: without
                                    // one, content is written into target content controls here;
                                    // with one, grouped data is sent to that addin further down.
                                    if (string.IsNullOrEmpty(LobjLinkedTargetVar.RemoteAddin))
                                    {
                                        // if the source and target variables are not at same level in the hierarchy parent and child are different
                                        // then parent need to be added in the target document before adding child which are present in the source document for that particular parent
                                        List<TitleDetails> LstTitleDetails = Utility.GetOrderedListOfTitleDetailsForVariable(PobjTargetDocument, LobjVariable.TargetVariable);
                                        // If DetectTable is empty or equals "Not Applicable"
                                        // (ignoring case), control creation is skipped, and the
                                        // copy below works only with the instances already in the
                                        // target.
                                        if (!string.IsNullOrEmpty(LobjTargetVariable.DetectTable) && !LobjTargetVariable.DetectTable.Equals("Not Applicable", StringComparison.OrdinalIgnoreCase))
                                        {
                                            // as per the latest requirement if Linked variable is Parent 
                                            // Content control should be added automatically whenever child variables have data for that parent variable)
                                            // This requirement is not applicable when parent variable is towards Top of the document
                                            if (GetContentControlsForVariable(PobjTargetDocument, LobjLinkedTargetVar.VariableName).Count > 0)
                                            {
                                                // Needs at least one target control of the linked
                                                // variable; otherwise the mapping is reported and
                                                // the loop moves on with continue, without advancing
                                                // the progress position. GetStartRange's result is
                                                // not used here, so only the effect of the call
                                                // matters.
                                                GetStartRange(PobjTargetDocument);
                                                string LsContentControlTitle = string.Empty;
                                                string LsContentCotrolTag = string.Empty;

                                                foreach (string LsSourceContentControl in LstSourceContentControls)
                                                {
                                                    // Each source title is parsed into a parent and a
                                                    // child index. A target control is added only when
                                                    // no existing target instance has the same pair. The
                                                    // source titles are distinct and the check uses the
                                                    // list read before this loop, so each missing pair
                                                    // is added once.
                                                    TitleDetails LobjTitleDetail = new TitleDetails(LsSourceContentControl);
                                                    if (!LstTitleDetails.Any(LobjParentChildIndex => (LobjParentChildIndex.ParentIndex.Equals(LobjTitleDetail.ParentIndex) && LobjParentChildIndex.ChildIndex.Equals(LobjTitleDetail.ChildIndex))))
                                                    {
                                                        // The title and tag for the new control are built
                                                        // from the source document and both target-side
                                                        // variables for the given indexes. They come back
                                                        // through the out parameters and go straight into
                                                        // AddContentControl.
                                                        GetParentChildContentControlTitle(PobjSourceDocument, LobjTargetVariable, LobjLinkedTargetVar, out LsContentControlTitle, out LsContentCotrolTag, LobjTitleDetail.ParentIndex, LobjTitleDetail.ChildIndex);

                                                        // adding Parent content control here
                                                        Utility.AddContentControl(PobjTargetDocument, LobjTargetVariable, LsContentControlTitle, LsContentCotrolTag);

                                                        // Called again after every added control, before the
                                                        // next source title is checked.
                                                        GetStartRange(PobjTargetDocument);
                                                    }

                                                }
                                            }
                                            else
                                            {
                                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Target_Variable_Parent_MissingContent, LobjVariable.TargetVariable)));
                                                continue;
                                            }
                                        }

                                        // Read again rather than reusing the earlier list, because
                                        // the loop above may have added controls that must now
                                        // take part in the copy.
                                        List<TitleDetails> LstTargetTitleDetails = Utility.GetOrderedListOfTitleDetailsForVariable(PobjTargetDocument, LobjVariable.TargetVariable);
                                        if (LstTargetTitleDetails.Count > 0)
                                        {
                                            // This will execute when the target variable do not has taget variable itself but only linked variables
                                            // when source variable is at one location and target variable is at different location 
                                            //  that time content for content control will not be added in this procedure
                                            // parent content control will be added automatically and also in earlier step and then chile content controls for all parent will be added as per the available index
                                            // and then only linked variable wil be imported
                                            if (LstTargetTitleDetails != null && LstTargetTitleDetails.Count > 0)
                                            {
                                                // Position counter that pairs the n-th target
                                                // instance with the n-th source title.
                                                int liIteration = 0;
                                                // importing linked simple variable to path defined in the xml
                                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Import_Variable_Name, LobjVariable.TargetVariable)));
                                                //for Linked Non Allow Multiple Target Variables, the Parent Content control will not exists so write data in place of the attribute Detect Table
                                                foreach (TitleDetails LobjTargetContentControl in LstTargetTitleDetails)
                                                {
                                                    // ElementAtOrDefault returns null past the end of
                                                    // the source list, so target instances beyond the
                                                    // number of source titles are skipped. Example:
                                                    // three target instances and two source titles copy
                                                    // into the first two and leave the third untouched.
                                                    // The source title only decides whether a copy
                                                    // happens; both lookups below use the target
                                                    // instance's own title.
                                                    string LsSourceContentControlTitle = LstSourceContentControls.ElementAtOrDefault(liIteration);

                                                    liIteration = liIteration + 1;
                                                    if (!string.IsNullOrEmpty(LsSourceContentControlTitle))
                                                    {
                                                        try
                                                        {
                                                            // Copies into every target control with that title,
                                                            // reading from the first source control with the
                                                            // same title. If the source has no such control,
                                                            // null is passed as the source control.
                                                            LsFailureDetails = Utility.CopyContentControlContents(PobjTargetDocument, Utility.GetContentControlsByTitle(PobjTargetDocument, LobjTargetContentControl.ContentControlTitle), LobjSourceVariable, LobjTargetVariable, LobjVariable.Action, string.Empty, null, string.Empty, PobjSourceDocument, Utility.GetContentControlsByTitle(PobjSourceDocument, LobjTargetContentControl.ContentControlTitle).FirstOrDefault());
                                                            // A non-empty return is shown as it is but does not
                                                            // set MbErrorOccured. An empty return produces the
                                                            // instance-imported message with an empty second
                                                            // argument.
                                                            if (!string.IsNullOrEmpty(LsFailureDetails))
                                                            {
                                                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, LsFailureDetails));
                                                            }
                                                            else
                                                            {
                                                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Import_AllowMultiple_Linked_Variable_Instance_Imported, LobjTargetContentControl.ContentControlTitle, string.Empty)));
                                                            }
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            // An exception here stops only this instance, and
                                                            // the loop continues with the next target instance.
                                                            this.MbErrorOccured = true;
                                                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Import_AllowMultiple_Linked_Variable_Instance_Error, LobjTargetContentControl.ContentControlTitle, string.Empty, LsFailureDetails)));
                                                            Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.Import_Data_From_WordDocument, string.Format(Properties.Resources.frmImportProfile_ErrorWhile_Importing_Variable, LobjVariable.SourceVariable, LobjVariable.TargetVariable, ex.ToString()), LogLevel.Error, false);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Target_Variable_MissingContent, LobjVariable.TargetVariable)));
                                        }
                                    }
                                    else
                                    {
                                        PriteZo.WELVANIX.Common.DataContracts.Utils.ICPTRemoteAddin LobjRemoteAddIn = ICPTRemoteAddinUtility.GetAddinInterfaceObject(this.MobjWordTopicApplication, LobjLinkedTargetVar.RemoteAddin);
                                        if (LobjRemoteAddIn != null)
                                        {
                                            if (ICPTRemoteAddinUtility.IsRemoteAddinVersionCompatible(LobjRemoteAddIn, 6))
                                            {
                                                // For an addin-backed linked target, the source
                                                // titles are grouped by parent index and each group
                                                // is sent in its own WriteDataForImport call, with
                                                // the group key in place of -1. Example: titles
                                                // whose parsed parent indexes are 1, 1 and 2 give
                                                // two calls, key 1 with two values and key 2 with
                                                // one.
                                                List<TitleDetails> LstContentControlTitles = new List<TitleDetails>();

                                                foreach (string LsTitle in LstSourceContentControls)
                                                {
                                                    LstContentControlTitles.Add(new TitleDetails(LsTitle));
                                                }

                                                // GroupBy keeps first-appearance order, so groups
                                                // follow the ascending order of the source titles.
                                                List<IGrouping<int, TitleDetails>> LstGrouedContentControls = LstContentControlTitles.GroupBy(x => x.ParentIndex).ToList();

                                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Import_Variable_Name, LobjVariable.TargetVariable)));

                                                foreach (IGrouping<int, TitleDetails> LgGroup in LstGrouedContentControls)
                                                {
                                                    List<string> LstData = new List<string>();
                                                    List<TitleDetails> LstKeyValuePair = LgGroup.ToList();
                                                    foreach (TitleDetails LobjKvp in LstKeyValuePair)
                                                    {
                                                        // A title with no matching control in the source
                                                        // document is left out, so a group's data list can
                                                        // be shorter than the group.
                                                        Word.ContentControl LobjContentControl = Utility.GetContentControlsByTitle(PobjSourceDocument, LobjKvp.ContentControlTitle).FirstOrDefault();
                                                        if (LobjContentControl != null)
                                                        {
                                                            LstData.Add(LobjContentControl.Range.Text);
                                                        }
                                                    }

                                                    // The data is written under the mapped target
                                                    // variable's name, even though the addin was
                                                    // resolved from the linked target variable.
                                                    LsFailureDetails = LobjRemoteAddIn.WriteDataForImport(PobjTargetDocument.FullName, LstData, LobjTargetVariable.VariableName, LobjVariable.Action, LgGroup.Key);
                                                    if (!string.IsNullOrEmpty(LsFailureDetails))
                                                    {
                                                        // A failure in one group is reported, flagged and
                                                        // logged, and the remaining groups are still sent.
                                                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Import_AllowMultiple_Linked_Variable_Instance_Error, LobjTargetVariable.VariableName, LgGroup.Key, LsFailureDetails)));
                                                        this.MbErrorOccured = true;
                                                        Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.Import_Data_From_WordDocument, string.Format(Properties.Resources.frmImportProfile_ErrorWhile_Importing_Variable, LobjVariable.SourceVariable, LobjVariable.TargetVariable, LsFailureDetails), LogLevel.Error, false);
                                                    }
                                                    else
                                                    {
                                                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Import_AllowMultiple_Linked_Variable_Instance_Imported, LobjTargetVariable.VariableName, LgGroup.Key)));
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.ICMAddIn_AlertMessage_RemoteAddin_Not_Compatible, LobjRemoteAddIn.Name)));
                                            }
                                        }
                                        else
                                        {
                                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Target_Variable_Remote_Addin_Not_Loaded, LobjVariable.TargetVariable, LobjTargetVariable.RemoteAddin)));
                                            // Unlike the other cases where an addin cannot be
                                            // obtained, this one is also logged as an error.
                                            // LsFailureDetails is still empty on this path, so the
                                            // logged details carry no failure text. MbErrorOccured
                                            // is not set.
                                            Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "Linked variables(Get data from Document)", string.Format(Properties.Resources.frmImportProfile_ErrorWhile_Importing_Variable, LobjVariable.SourceVariable, LobjVariable.TargetVariable, LsFailureDetails), LogLevel.Error, false);
                                        }
                                    }
                                }
                                else
                                {
                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Source_Variable_MissingContent, LobjVariable.TargetVariable)));
                                }
                            }
                        }
                        // Reached only when the body finishes without continue or an exception.
                        liProgressCount = liProgressCount + 1;
                    }
                    catch (Exception ex)
                    {
                        // Any exception not caught inside a branch ends only the current mapping,
                        // and the loop goes on with the next one.
                        this.MbErrorOccured = true;
                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmImportProfile_Variable_Import_Fail, LobjVariable.TargetVariable, ex.Message)));
                        Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.Import_Data_From_WordDocument, string.Format(Properties.Resources.frmImportProfile_ErrorWhile_Importing_Variable, LobjVariable.SourceVariable, LobjVariable.TargetVariable, ex.ToString()), LogLevel.Error, false);
                    }
                }

                // MbErrorOccured is a field that this method sets but never clears, so an error
                // flagged before this call also produces the completed-with-errors summary.
                if (this.MbErrorOccured)
                {
                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResult, Properties.Resources.frmImportProfile_Import_Completed_With_Errors));
                }
                else
                {
                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResult, Properties.Resources.frmImportProfile_Import_Success));
                }

                // A dashed separator closes this run's output in both channels, which keeps it
                // apart from later runs.
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResult, "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -"));
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -"));

                this.UpdateProgress(Properties.Resources.ProgressBarStatus_ImportCompleted, false, true);
            }
            catch (Exception ex)
            {
                // Reached only for failures outside the per-mapping catch, for example during
                // setup before the loop or in the summary reporting. No summary line is written
                // then, and this is the only log call in the method whose last argument is true.
                this.UpdateProgress(Properties.Resources.ProgressBarStatus_Error, false, true);
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.Import_Data_From_WordDocument, ex.ToString(), LogLevel.Error, true);
            }
            finally
            {
                // Ends the custom undo record only if this method started it, whether the import
                // finished normally or failed and was caught above.
                if (LbMacroMode == true)
                {
                    Globals.ThisAddIn.Application.UndoRecord.EndCustomRecord();
                }

            }
            // Placed after the try statement, it restores the view captured at the start,
            // including when the catch above has handled a failure.
            MobjTargetDocument.ActiveWindow.ActivePane.View.Type = LobjOriginalView;
        }


       
    }
}
