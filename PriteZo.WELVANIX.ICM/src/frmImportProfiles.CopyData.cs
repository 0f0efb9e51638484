/*
 * Copies variable contents from a source Word document into a target Word document during a
 * profile import, writing into content controls that are found by title. Single-instance variables
 * go through CopyDataToTargetForSingleVariableContentControl, which returns its messages as text.
 * Repeated instances are paired by position with source titles or remote data items in
 * CopyDataToTargetForAllowMultipleContentControls. Linked child variables go through
 * AddLinkedVariableData, which either hands the work to the parent variable's remote add-in or
 * calls AddLinkVariableBasedOnParent once per parent index to create and fill child controls.
 * GetParentChildContentControlTitle builds the indexed titles for those new controls, and most
 * methods report progress through the form's background worker and set the form-level
 * MbErrorOccured flag on failure.
 */
using log4net;
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PriteZo.WELVANIX.Common.DataContracts;
using PriteZo.WELVANIX.Common.DataContracts.Utils;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Model;
using Variable = PriteZo.WELVANIX.ICM.Model.Variable;
using ContentControl = Microsoft.Office.Interop.Word.ContentControl;

namespace PriteZo.WELVANIX.ICM
{
    public partial class frmImportProfiles : Form
    {
        #region Methods

        /// <summary>
        /// Copies content from source content control to target content control
        /// </summary>
        /// <param name="PobjTargetDocument">Current target document</param>
        /// <param name="PobjTargetVariable">Current Target variable info object</param>
        /// <param name="PobjSourceVariable">Current Source variable info object</param>
        private string CopyDataToTargetForSingleVariableContentControl(Document PobjTargetDocument, Document PobjSourceDocument,
                                                                       ImportVariableInfo PobjVariable, Variable PobjSourceVariable, Variable PobjTargetVariable,
                                                                       string PsRemoteData = null)
        {
            // Collects every message for this variable; the caller gets the whole outcome as one
            // string and nothing is reported through the background worker here.
            StringBuilder LstrMessages = new StringBuilder();
            // All target controls that carry the target variable's title are collected, so one
            // source value can be copied into several target instances in a single call.
            List<ContentControl> LobjTargetContentControlList = Utility.GetContentControlsByTitle(PobjTargetDocument, PobjVariable.TargetVariable);
            // A null list and an empty list are handled the same way, falling through to one of
            // the two missing-target messages below.
            if (LobjTargetContentControlList != null && LobjTargetContentControlList.Count > 0)
            {
                // The comparison is ordinal and case-sensitive, so an action of "replace" does not
                // trigger it. It runs before the source control is looked up, so it also happens
                // when the source later turns out to be missing.
                if (PobjVariable.Action.Equals("Replace"))
                {
                    // Logic to remove extra variabls from target document.
                    RemoveRelatedVariables(PobjTargetDocument, PobjTargetVariable);
                }

                // Only the first source control with the source variable's title is used, even if
                // the source document holds several.
                ContentControl LobjSourceContentControl = Utility.GetContentControlsByTitle(PobjSourceDocument, PobjVariable.SourceVariable).FirstOrDefault();
                // Remote data lets the copy go ahead without any source control. An empty but
                // non-null remote string also passes this test.
                if (LobjSourceContentControl != null || PsRemoteData != null)
                {
                    // The helper receives both the source control and the remote data, and its
                    // returned text is treated as problem messages. An empty return means the copy
                    // succeeded.
                    LstrMessages.Append(Utility.CopyContentControlContents(PobjTargetDocument, LobjTargetContentControlList,
                                              PobjSourceVariable, PobjTargetVariable, PobjVariable.Action, PsRemoteData,
                                              null, "", PobjSourceDocument, LobjSourceContentControl));
                    // A success message is added only when the copy produced no messages, so the
                    // result holds either the problems or one confirmation, never both.
                    if (string.IsNullOrEmpty(LstrMessages.ToString()))
                    {
                        // The confirmation wording depends on the data source. A null or empty
                        // remote string counts as a copy from the source document.
                        if (!string.IsNullOrEmpty(PsRemoteData))
                            LstrMessages.Append(string.Format(Properties.Resources.frmImportProfile_Source_Variable_Content_Imported, PobjVariable.TargetVariable));
                        else
                            LstrMessages.Append(string.Format(Properties.Resources.frmImportProfile_Variable_Imported, PobjVariable.TargetVariable));
                    }
                }
                else
                {
                    // The target exists but there is neither a source control nor remote data, so
                    // nothing was copied.
                    LstrMessages.Append(string.Format(Properties.Resources.frmImportProfile_Source_Variable_MissingContent, PobjVariable.TargetVariable));
                }
            }
            else if (!string.IsNullOrEmpty(PsRemoteData))
            {
                // Remote data was supplied but the current document has no control for the target
                // variable, which gets its own message to set it apart from an ordinary missing
                // target.
                LstrMessages.Append(string.Format(Properties.Resources.frmImportProfile_Source_Variable_Content_Missing_In_Current_Document, PobjVariable.TargetVariable));

            }
            else
            {
                // With no target control and no remote data there is nothing to write into.
                LstrMessages.Append(string.Format(Properties.Resources.frmImportProfile_Target_Variable_MissingContent, PobjVariable.TargetVariable));
            }

            // An empty string is returned only when nothing at all was appended. Every branch
            // above appends at least one message, so in practice the text is never empty.
            return LstrMessages.ToString();
        }

        /// <summary>
        /// Copies content from source variables allow multiple content controls to target variables allow multiple content controls
        /// </summary>
        /// <param name="PobjTargetDocument">Current target document</param>
        /// <param name="LobjVariable">Current Source and Target variable header</param>
        /// <param name="PobjVariablesAllowMultipleInstanceTitles">List source variable allow multiple content controls title</param>
        private bool CopyDataToTargetForAllowMultipleContentControls(Document PobjTargetDocument, Document PobjSourceDocument,
                                                                     ImportVariableInfo LobjVariable, Variable PobjSourceVariable,
                                                                     Variable PobjTargetVariable, List<string> PobjVariablesAllowMultipleInstanceTitles,
                                                                     List<string> PobjRemoteData = null)
        {
            // Starts as false, so the method reports failure when there are no target titles or
            // when every source title is empty.
            bool LbSucessStatus = false;
            // Target instances come back in document order, and that order is what pairs the nth
            // target with the nth source title or remote item.
            List<TitleDetails> LobjOrderedTargetTitleDetails = Utility.GetOrderedListOfTitleDetailsForVariable(PobjTargetDocument, LobjVariable.TargetVariable);
            // Shared position index into PobjVariablesAllowMultipleInstanceTitles or
            // PobjRemoteData. It advances once per target title whether that title succeeded, was
            // skipped or failed.
            int LiTargetAllowMultipleIndex = 0;
            if (LobjOrderedTargetTitleDetails.Count > 0)
            {
                // Announces the variable once before its instances are processed. Every progress
                // report in this file passes 0 as the percentage and sends a result-details
                // heading paired with a message.
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails,
                                                    string.Format(Properties.Resources.frmImportProfile_Import_Variable_Name,
                                                                  LobjVariable.TargetVariable)));
                // Each target title is handled in its own try block, so a failure on one instance
                // is logged and the loop moves on to the next.
                foreach (TitleDetails LobjTitle in LobjOrderedTargetTitleDetails)
                {
                    try
                    {
                        // Without remote data, content comes from source controls whose titles are
                        // supplied position by position by the caller.
                        if (PobjRemoteData == null)
                        {
                            // If the title list is shorter than the list of target titles, the
                            // List indexer throws ArgumentOutOfRangeException. The catch below
                            // then reports that target title as an error.
                            string LsSourceVariableTitle = PobjVariablesAllowMultipleInstanceTitles[LiTargetAllowMultipleIndex];
                            // An empty or null title at this position skips the target instance
                            // silently. For example, with titles "A[1]", "" and "A[3]" and three
                            // targets, the first and third are filled and the second is left as it
                            // was.
                            if (!string.IsNullOrEmpty(LsSourceVariableTitle))
                            {
                                string LsCopyContentControlContentMessages =
                                    Utility.CopyContentControlContents(PobjTargetDocument, Utility.GetContentControlsByTitle(PobjTargetDocument, LobjTitle.ContentControlTitle),
                                                                       PobjSourceVariable, PobjTargetVariable, LobjVariable.Action, "", null, "", PobjSourceDocument,
                                                                       Utility.GetContentControlsByTitle(PobjSourceDocument, LsSourceVariableTitle).FirstOrDefault());
                                if (!string.IsNullOrEmpty(LsCopyContentControlContentMessages))
                                {
                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, LsCopyContentControlContentMessages));
                                }
                                else
                                {
                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails,
                                                                        string.Format(Properties.Resources.frmImportProfile_Import_AllowMultiple_Linked_Variable_Instance_Imported,
                                                                                      LobjTitle.ContentControlTitle, string.Empty)));
                                }
                                // The status reflects the most recent instance that either copied
                                // or threw. For example, success, success, then an exception ends
                                // as false.
                                LbSucessStatus = true;
                            }
                        }
                        else if (PobjRemoteData != null)
                        {
                            // With remote data, the item at the same position is written into the
                            // target control and no source control is passed. A remote list
                            // shorter than the targets throws here and is caught as an error for
                            // that title.
                            string LsCopyContentControlContentMessages =
                                    Utility.CopyContentControlContents(PobjTargetDocument, Utility.GetContentControlsByTitle(PobjTargetDocument, LobjTitle.ContentControlTitle),
                                                                       PobjSourceVariable, PobjTargetVariable, LobjVariable.Action, PobjRemoteData[LiTargetAllowMultipleIndex], null, "", PobjSourceDocument);
                            if (!string.IsNullOrEmpty(LsCopyContentControlContentMessages))
                            {
                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, LsCopyContentControlContentMessages));
                            }
                            else
                            {
                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails,
                                                                        string.Format(Properties.Resources.frmImportProfile_Import_AllowMultiple_Linked_Variable_Instance_Imported,
                                                                                      LobjTitle.ContentControlTitle, string.Empty)));
                            }
                            // The copy counts as a success even when the helper returned messages,
                            // because it did not throw.
                            LbSucessStatus = true;
                        }
                    }
                    catch (Exception LobjEx)
                    {
                        // Marks the whole import as having had an error while the loop continues
                        // with the next target title.
                        MbErrorOccured = true;
                        LbSucessStatus = false;

                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails,
                                                                        string.Format(Properties.Resources.frmImportProfile_Import_AllowMultiple_Linked_Variable_Instance_Error,
                                                                                      LobjTitle.ContentControlTitle, string.Empty, LobjEx.Message)));
                        Framework.Client.Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.Import_Data_From_WordDocument,
                                                          string.Format(Properties.Resources.frmImportProfile_ErrorWhile_Importing_Variable, LobjVariable.SourceVariable, LobjTitle.ContentControlTitle, LobjEx.ToString()), LogLevel.Error, false);
                    }
                    // Advancing after the try/catch keeps target and source positions aligned even
                    // after a skipped or failed instance.
                    LiTargetAllowMultipleIndex += 1;
                }
            }
            else if (PobjRemoteData != null)
            {
                // Remote data exists but the target document has no instances of the variable to
                // receive it.
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails,
                                                    string.Format(Properties.Resources.frmImportProfile_Source_Variable_Content_Missing_In_Current_Document, LobjVariable.TargetVariable)));
            }
            else
            {
                // Neither target instances nor remote data are available, so the variable is
                // reported as missing in the target.
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails,
                                                    string.Format(Properties.Resources.frmImportProfile_Target_Variable_MissingContent, LobjVariable.TargetVariable)));
            }
            // The caller gets only a boolean; details of each instance have already been sent
            // through progress reports.
            return LbSucessStatus;
        }

        /// <summary>
        /// Adds content controls based on target linked parent variables
        /// Copy data contents to added content controls based on the target parent content controls index
        /// </summary>
        /// <param name="PobjTargetDocument">Current target document</param>
        /// <param name="PobjSourceDocument">Current source document</param>
        /// <param name="LobjVariable">Current source and target variable header</param>
        /// <param name="LobjSourceVariable">Current source variable information</param>
        /// <param name="LobjTargetVariable">Current target variable information</param>
        /// <param name="LobjTargetParentLinkedVariable">Current target parent variable information</param>
        /// <param name="LobjCPTRemoteAddin">Current target parent variable remote addin object</param>
        /// <param name="LobjRange">Current target parenmt variable content control range</param>
        /// <returns>String message results</returns>
        private string AddLinkVariableBasedOnParent(Document PobjTargetDocument, Document PobjSourceDocument,
                                                    ImportVariableInfo LobjVariable, Variable LobjSourceVariable, Variable LobjTargetVariable,
                                                    Variable LobjTargetParentLinkedVariable,
                                                    ICPTRemoteAddin LobjCPTRemoteAddin, Range LobjRange, int LiParentIndex)
        {
            // Holds only exception messages from the copy steps. Messages returned by the copy
            // helper go to the progress report instead.
            StringBuilder LstrMessages = new StringBuilder();

            string LsContentControlsTitle = string.Empty;
            string LsParentChildContentControlsTitle = string.Empty;
            // Asks the add-in for the source variable's data under one parent index. The result is
            // expected to be either a list of strings or a single string.
            object LobjRemoteData = LobjCPTRemoteAddin.GetDataForExport(PobjSourceDocument.FullName, LobjSourceVariable.VariableName, false, LiParentIndex);
            // A null result or any other type matches neither branch, so no control is created and
            // an empty string is returned.
            if (LobjRemoteData is List<string>)
            {
                List<string> LobjParentChildContentControlTitles = new List<string>();
                // One new target control is created per list item before any content is written.
                int LiItemsCount = (LobjRemoteData as List<string>).Count;
                // Child indexes are 1-based, to match the titles built in
                // GetParentChildContentControlTitle.
                for (int LiCount = 1; LiCount <= LiItemsCount; LiCount++)
                {
                    // Builds the indexed child title and the parent title for this position. For
                    // example, parent index 2 and three items give children "[2:1]", "[2:2]" and
                    // "[2:3]" under parent "[2]".
                    GetParentChildContentControlTitle(PobjSourceDocument, LobjTargetVariable, LobjTargetParentLinkedVariable,
                                                      out LsContentControlsTitle, out LsParentChildContentControlsTitle, LiParentIndex, LiCount);
                    // Inserts a new control for the target variable with the child title, linked
                    // to the parent title.
                    Utility.AddContentControl(PobjTargetDocument, LobjTargetVariable, LsContentControlsTitle,
                                              LsParentChildContentControlsTitle);
                    LobjRange = GetStartRange(PobjTargetDocument);
                    // Titles are remembered in creation order so the second loop can look each
                    // control up by the same position as its data item.
                    LobjParentChildContentControlTitles.Add(LsContentControlsTitle);
                }
                // Position into LobjParentChildContentControlTitles, kept in step with the data
                // items.
                int LiIndex = 0;
                // Every control was created in the first loop, so each data item has a matching
                // title at the same index.
                foreach (string LsRemoteData in LobjRemoteData as List<string>)
                {
                    try
                    {
                        // Writes the item into the control it was created for. The control is
                        // found again by title because the insertion step returned nothing.
                        string LsCopyContentControlContentMessages =
                                    Utility.CopyContentControlContents(PobjTargetDocument, Utility.GetContentControlsByTitle(PobjTargetDocument, LobjParentChildContentControlTitles[LiIndex]),
                                                                       LobjSourceVariable, LobjTargetVariable, LobjVariable.Action, LsRemoteData, null, "", PobjSourceDocument);
                        if (!string.IsNullOrEmpty(LsCopyContentControlContentMessages))
                        {
                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, LsCopyContentControlContentMessages));
                        }
                        else
                        {
                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails,
                                                                    string.Format(Properties.Resources.frmImportProfile_Import_AllowMultiple_Linked_Variable_Instance_Imported,
                                                                                  LobjParentChildContentControlTitles[LiIndex], string.Empty)));
                        }
                    }
                    catch (Exception LobjEx)
                    {
                        // The exception text is kept for the return value as well as reported and
                        // logged, and the loop continues with the next item.
                        LstrMessages.AppendLine(LobjEx.Message);
                        MbErrorOccured = true;
                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails,
                                                                    string.Format(Properties.Resources.frmImportProfile_Import_AllowMultiple_Linked_Variable_Instance_Error,
                                                                                  LobjParentChildContentControlTitles[LiIndex], string.Empty, LobjEx.Message)));
                        Framework.Client.Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.Import_Data_From_WordDocument,
                                                          string.Format(Properties.Resources.frmImportProfile_ErrorWhile_Importing_Variable, LobjVariable.SourceVariable, LobjVariable.TargetVariable, LobjEx.ToString()), LogLevel.Error, false);
                    }

                    // Incremented after the try/catch so a failed item does not shift the later
                    // items onto the wrong controls.
                    LiIndex += 1;
                }
            }
            else if (LobjRemoteData is string)
            {
                // A single string from the add-in is treated as exactly one child, with child
                // index 1 under this parent index.
                GetParentChildContentControlTitle(PobjSourceDocument, LobjTargetVariable, LobjTargetParentLinkedVariable,
                                                  out LsContentControlsTitle, out LsParentChildContentControlsTitle, LiParentIndex, 1);
                Utility.AddContentControl(PobjTargetDocument, LobjTargetVariable, LsContentControlsTitle,
                                              LsParentChildContentControlsTitle);
                // The start range of the target document is fetched again after the control has
                // been inserted.
                LobjRange = GetStartRange(PobjTargetDocument);

                try
                {
                    // The add-in value is written into the newly created control by title, and no
                    // source control is involved.
                    string LsCopyContentControlContentMessages =
                                    Utility.CopyContentControlContents(PobjTargetDocument, Utility.GetContentControlsByTitle(PobjTargetDocument, LsContentControlsTitle),
                                                                       LobjSourceVariable, LobjTargetVariable, LobjVariable.Action, LobjRemoteData.ToString(), null, "", PobjSourceDocument);
                    if (!string.IsNullOrEmpty(LsCopyContentControlContentMessages))
                    {
                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, LsCopyContentControlContentMessages));
                    }
                    else
                    {
                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails,
                                                                String.Format(Properties.Resources.frmImportProfile_Import_AllowMultiple_Linked_Variable_Instance_Imported,
                                                                              LsContentControlsTitle, string.Empty)));
                    }
                }
                catch (Exception LobjEx)
                {
                    // As in the list branch, the failure is kept in the returned text, reported to
                    // the progress view and logged.
                    LstrMessages.AppendLine(LobjEx.Message);
                    MbErrorOccured = true;
                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails,
                                                                String.Format(Properties.Resources.frmImportProfile_Import_AllowMultiple_Linked_Variable_Instance_Error,
                                                                              LsContentControlsTitle, string.Empty, LobjEx.Message)));
                    Framework.Client.Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.Import_Data_From_WordDocument,
                                                      string.Format(Properties.Resources.frmImportProfile_ErrorWhile_Importing_Variable, LobjVariable.SourceVariable, LobjVariable.TargetVariable, LobjEx.ToString()), LogLevel.Error, false);
                }
            }
            // The result is empty unless a copy step threw an exception.
            return LstrMessages.ToString();
        }

        /// <summary>
        /// Adds external data from source variable based on power addins to target document based for the current linked variable based on target parent variable power addins
        /// </summary>
        /// <param name="PobjTargetDocument">Current target document</param>
        /// <param name="PobjSourceDocument">Current source document</param>
        /// <param name="PobjVariable">Current source and target variables</param>
        /// <param name="PobjSourceVariable">Current source variable</param>
        /// <param name="PobjTargetVariable">Current target variable</param>
        /// <param name="PobjSourceParentLinkedVariable">Current source parent variable</param>
        /// <param name="PobjTargetParentLinkedVariable">Current target parent variable</param>
        /// <param name="PobjCPTRemoteAddin">Current source variable remote addins</param>
        /// <param name="PobjParentRemoteData">Parent variable data</param>
        /// <returns>String message results</returns>
        private string AddLinkedVariableData(Document PobjTargetDocument, Document PobjSourceDocument, ImportVariableInfo PobjVariable,
                                                    Variable PobjSourceVariable, Variable PobjTargetVariable, Variable PobjSourceParentLinkedVariable, Variable PobjTargetParentLinkedVariable,
                                                    ICPTRemoteAddin PobjCPTRemoteAddin, object PobjParentRemoteData)
        {
            // Collects only the results of add-in writes from the remote add-in branch; the
            // parent-based branch reports through progress messages.
            StringBuilder LstrMessages = new StringBuilder();
            string LsResult = string.Empty;


            // When the target parent variable names a remote add-in, that add-in writes the child
            // data itself. Otherwise child controls are built in the document from the parent's
            // data.
            if (!string.IsNullOrEmpty(PobjTargetParentLinkedVariable.RemoteAddin))
            {
                // The incoming PobjCPTRemoteAddin is replaced by the add-in named on the target
                // parent variable, so the argument passed by the caller is not used in this
                // branch.
                PobjCPTRemoteAddin = ICPTRemoteAddinUtility.GetAddinInterfaceObject(MobjWordTopicApplication, PobjTargetParentLinkedVariable.RemoteAddin);
                // A null interface means the named add-in could not be obtained, which is reported
                // with the variable and add-in name.
                if (PobjCPTRemoteAddin != null)
                {
                    //check version
                    if (ICPTRemoteAddinUtility.IsRemoteAddinVersionCompatible(PobjCPTRemoteAddin, 6))
                    {
                        // Parent indexes start at 1 and go up by one for each parent data item.
                        int LiParentIndex = 1;
                        // The parent data decides how many add-in writes happen: one for a
                        // non-empty string and one per item for a list.
                        if (PobjParentRemoteData is string)
                        {
                            // An empty parent string means the parent has no content, so the child
                            // is reported as missing parent content and nothing is written.
                            if (!string.IsNullOrEmpty(PobjParentRemoteData.ToString()))
                            {
                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails,
                                                                                        string.Format(Properties.Resources.frmImportProfile_Import_Variable_Name,
                                                                                                      PobjVariable.TargetVariable)));
                                //Add data for target variable from source variable returns string message

                                LsResult =
                                        PobjCPTRemoteAddin.WriteDataForImport(PobjTargetDocument.FullName, PobjCPTRemoteAddin.GetDataForExport(PobjSourceDocument.FullName, PobjSourceVariable.VariableName, false, -1),
                                                                              PobjTargetVariable.VariableName, PobjVariable.Action, LiParentIndex);

                                // Any non-empty text from WriteDataForImport is treated as an
                                // error message: it is kept, reported with the parent index and
                                // the error flag is set.
                                if (!string.IsNullOrEmpty(LsResult))
                                {
                                    LstrMessages.AppendLine(LsResult);
                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails,
                                                                                    string.Format(Properties.Resources.frmImportProfile_Import_AllowMultiple_Linked_Variable_Instance_Error,
                                                                                                  PobjTargetVariable.VariableName, LiParentIndex, LsResult)));
                                    MbErrorOccured = true;
                                }
                                else
                                {
                                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails,
                                                                                    string.Format(Properties.Resources.frmImportProfile_Import_AllowMultiple_Linked_Variable_Instance_Imported,
                                                                                                  PobjTargetVariable.VariableName, LiParentIndex)));
                                }
                            }
                            else
                            {
                                // The parent value was an empty string, so there is nothing to
                                // link the child variable to.
                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails,
                                                                                    string.Format(Properties.Resources.frmImportProfile_Source_Variable_Parent_MissingContent,
                                                                                                  PobjTargetVariable.VariableName)));
                            }
                        }
                        else if (PobjParentRemoteData is List<string>)
                        {
                            // An empty parent list is reported as missing parent content instead
                            // of being silently skipped.
                            if ((PobjParentRemoteData as List<string>).Count > 0)
                            {

                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails,
                                                                                        string.Format(Properties.Resources.frmImportProfile_Import_Variable_Name,
                                                                                                      PobjVariable.TargetVariable)));
                                // The number of parent items sets the number of iterations. On
                                // each pass the add-in is asked for the source data that belongs
                                // to the current parent index.
                                foreach (string item in PobjParentRemoteData as List<string>)
                                {
                                    // For each parent index the source data is exported and then
                                    // written to the target under the same index. For example,
                                    // with three parent items, indexes 1, 2 and 3 are each
                                    // exported and written in turn.
                                    string LsWriteDataForImportResult =
                                            PobjCPTRemoteAddin.WriteDataForImport(PobjTargetDocument.FullName, PobjCPTRemoteAddin.GetDataForExport(PobjSourceDocument.FullName, PobjSourceVariable.VariableName, false, LiParentIndex),
                                                                                                  PobjTargetVariable.VariableName, PobjVariable.Action, LiParentIndex);

                                    if (!string.IsNullOrEmpty(LsWriteDataForImportResult))
                                    {
                                        LstrMessages.AppendLine(LsWriteDataForImportResult);
                                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails,
                                                                                        string.Format(Properties.Resources.frmImportProfile_Import_AllowMultiple_Linked_Variable_Instance_Error,
                                                                                                      PobjTargetVariable.VariableName, LiParentIndex, LsWriteDataForImportResult)));
                                        MbErrorOccured = true;
                                    }
                                    else
                                    {
                                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails,
                                                                                        string.Format(Properties.Resources.frmImportProfile_Import_AllowMultiple_Linked_Variable_Instance_Imported,
                                                                                                      PobjTargetVariable.VariableName, LiParentIndex)));
                                    }

                                    // Keeps the parent index in step with the list position, so
                                    // the next export and write use the next parent.
                                    LiParentIndex += 1;
                                }
                            }
                            else
                            {
                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails,
                                                                                    string.Format(Properties.Resources.frmImportProfile_Source_Variable_Parent_MissingContent,
                                                                                                  PobjTargetVariable.VariableName)));
                            }
                        }
                        else
                        {
                            // The parent data was neither a string nor a list of strings, so the
                            // add-in path cannot decide how many parents exist.
                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails,
                                                                                    string.Format(Properties.Resources.frmExportProfile_Variable_Addin_String_Or_List_Of_String_Expected,
                                                                                                  PobjTargetVariable.VariableName)));
                        }
                    }
                    else
                    {
                        // A loaded add-in that fails the version check is reported by its own name
                        // and is not called.
                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails,
                                                                                    string.Format(Properties.Resources.ICMAddIn_AlertMessage_RemoteAddin_Not_Compatible,
                                                                                                  PobjCPTRemoteAddin.Name)));
                    }
                }
                else
                {
                    // The target parent names an add-in that could not be obtained, and both the
                    // variable and the add-in name are reported.
                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails,
                                                                                    string.Format(Properties.Resources.frmImportProfile_Target_Variable_Remote_Addin_Not_Loaded,
                                                                                                  PobjTargetVariable.VariableName, PobjTargetParentLinkedVariable.RemoteAddin)));
                }
            }
            else
            {
                // Counts the parent instances already in the target. Child controls are created
                // only when the target document holds at least one.
                int LiCurrentParentTitlesCount = Utility.GetOrderedListOfTitleDetailsForVariable(PobjTargetDocument, PobjTargetParentLinkedVariable.VariableName)
                                                                                                                                               .Count;
                if (LiCurrentParentTitlesCount > 0)
                {
                    // A list of parent data creates child controls only when the target variable
                    // has DetectTable set. Otherwise the list leads to no action and no progress
                    // message.
                    if (PobjParentRemoteData is List<string>)
                    {
                        // DetectTable counts only when it is set and is not "Not Applicable",
                        // compared case-insensitively.
                        if (!string.IsNullOrEmpty(PobjTargetVariable.DetectTable) && !PobjTargetVariable.DetectTable.Equals("Not Applicable", StringComparison.OrdinalIgnoreCase))
                        {
                            // This range is passed to AddLinkVariableBasedOnParent for each
                            // parent.
                            Range LobjRange = GetStartRange(PobjTargetDocument);

                            // Each parent item stands for one parent instance, so the item count
                            // sets how many parent indexes get child controls.
                            int liItemsCount = (PobjParentRemoteData as List<string>).Count;
                            if (liItemsCount > 0)
                            {
                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails,
                                                                                    string.Format(Properties.Resources.frmImportProfile_Import_Variable_Name,
                                                                                                  PobjVariable.TargetVariable)));
                                // Parent indexes run from 1 to the item count. For example, two
                                // parent items produce calls for parents 1 and 2, each adding its
                                // own children.
                                for (int liCount = 1; liCount <= liItemsCount; liCount++)
                                {
                                    // Each call fetches the child data for that parent index from
                                    // the add-in and creates the child controls. Its returned text
                                    // is held in LsResult and is overwritten on the next pass.
                                    LsResult = AddLinkVariableBasedOnParent(PobjTargetDocument, PobjSourceDocument, PobjVariable, PobjSourceVariable,
                                                                  PobjTargetVariable, PobjTargetParentLinkedVariable, PobjCPTRemoteAddin, LobjRange, liCount);
                                }
                            }
                            else
                            {
                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails,
                                                                                    string.Format(Properties.Resources.frmImportProfile_Source_Variable_Parent_MissingContent,
                                                                                                  PobjTargetVariable.VariableName)));
                            }
                        }
                    }
                    else if (PobjParentRemoteData is string)
                    {
                        // A non-empty single parent value means exactly one parent instance, so
                        // children are added only under parent index 1.
                        if (!string.IsNullOrEmpty(PobjParentRemoteData.ToString()))
                        {
                            Range LobjRange = GetStartRange(PobjTargetDocument);
                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails,
                                                                                    string.Format(Properties.Resources.frmImportProfile_Import_Variable_Name,
                                                                                                  PobjVariable.TargetVariable)));
                            // Same as one pass of the list loop, with the parent index fixed at 1.
                            LsResult = AddLinkVariableBasedOnParent(PobjTargetDocument, PobjSourceDocument, PobjVariable, PobjSourceVariable,
                                                                  PobjTargetVariable, PobjTargetParentLinkedVariable, PobjCPTRemoteAddin, LobjRange, 1);
                        }
                        else
                        {
                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails,
                                                                                    string.Format(Properties.Resources.frmImportProfile_Source_Variable_Parent_MissingContent,
                                                                                                  PobjTargetVariable.VariableName)));
                        }
                    }
                    else
                    {
                        // Parent data of any other type, including null, is reported as the wrong
                        // shape for add-in data.
                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails,
                                                                                    string.Format(Properties.Resources.frmExportProfile_Variable_Addin_String_Or_List_Of_String_Expected,
                                                                                                  PobjTargetVariable.VariableName)));
                    }
                }
                else
                {
                    // The target document holds no instances of the parent variable, so the linked
                    // child variable cannot be placed.
                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails,
                                                                                string.Format(Properties.Resources.frmImportProfile_Target_Variable_Parent_MissingContent,
                                                                                              PobjVariable.TargetVariable)));
                }
            }
            // Returns the add-in write messages gathered in the remote add-in branch; it stays
            // empty in the parent-based branch.
            return LstrMessages.ToString();
        }


        /// <summary>
        /// Builds titles of the form "Name[parent]" for the parent and "Name[parent:child]" for the
        /// child. For example, a parent named Items at index 2 and a child named Price at position
        /// 3 give "Items[2]" and "Price[2:3]", each of which may get a trailing "K".
        /// </summary>
        private static void GetParentChildContentControlTitle(Microsoft.Office.Interop.Word.Document PobjSourceDocument, Variable PobjTargetVariable, Variable PobjTargetParentLinkedVariable,
                                                              out string PsContentControlsTitle, out string PsParentControlsTitle, int PiParentIndex, int PiChildIndex)
        {
            PsParentControlsTitle = string.Format("{0}[{1}]", PobjTargetParentLinkedVariable.VariableName, PiParentIndex);

            // The parent gets the "K" suffix when its variable marks all items as key, or when the
            // source document already holds a control titled with the suffixed form, for example
            // "Items[2]K".
            if (PobjTargetParentLinkedVariable.MarkAllItemsAsKey || Utility.GetContentControlsByTitle(PobjSourceDocument, PsParentControlsTitle + "K").FirstOrDefault() != null)
                PsParentControlsTitle = PsParentControlsTitle + "K";

            // The child title carries both indexes, so children of different parents never share a
            // title.
            PsContentControlsTitle = string.Format("{0}[{1}:{2}]", PobjTargetVariable.VariableName, PiParentIndex, PiChildIndex);

            // A child becomes a key item when its own variable marks all items as key or when its
            // parent title ended up with "K". For example, parent "Items[2]K" turns child
            // "Price[2:3]" into "Price[2:3]K".
            if (PobjTargetVariable.MarkAllItemsAsKey || PsParentControlsTitle.EndsWith("K"))
                PsContentControlsTitle = PsContentControlsTitle + "K";
        }

        #endregion
    }
}
