/*
 * Helper routines for a Word add-in that work on the clipboard, table columns, tracked-change
 * views, paragraphs next to content controls, Open XML fragments, variable lookups and tree views.
 * SetClipBoardContent and GetClipboardContent use the same format names, so content read by one
 * can be written back by the other. UpdateOpenXML appends a paragraph holding the text "tEXt tO bE
 * Removed" to a fragment, and RemoveExtraParagraphInTable and RemoveExtraParagraphInTables both
 * treat a range starting with that text as removable. ChangeViewToCaptureTextFromFinalView can
 * leave the window in the final view without markup; ResetView then writes back the revision
 * settings the caller passes in. The rest are independent lookups on the active document, its
 * content controls and a tree.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using Word = Microsoft.Office.Interop.Word;
using System.Xml;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.ICM.Model;
using System.Windows.Forms;
using System.Data;
using PriteZo.WELVANIX.ICM.Properties;
using PriteZo.WELVANIX.Common.DataContracts;
using System.Xml.Linq;
using ICSharpCode.SharpZipLib.Zip;
using PriteZo.WELVANIX.Framework.Client;


namespace PriteZo.WELVANIX.ICM
{
    public static partial class Utility
    {
        /// <summary>
        /// Method to set data in clipboard, so that same can be pasted in word
        /// </summary>
        public static void SetClipBoardContent(string PsClipboardContent, string PsDataFormat)
        {
            // The custom undo record state and name are captured first so that, once the clipboard
            // has been set, a record that is no longer running can be restarted under the same
            // name.
            bool lbIsRecording = Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord;
            try
            {
                string LsUndoRecord = lbIsRecording ? Globals.ThisAddIn.Application.UndoRecord.CustomRecordName : string.Empty;
                // Null or empty content leaves the clipboard untouched. Any exception in the whole
                // method is swallowed, so a failure to reach the clipboard returns without notice.
                if (!string.IsNullOrEmpty(PsClipboardContent))
                {
                    DataObject LobjClipboard = new DataObject();
                    // The case labels match the TextDataFormat names that GetClipboardContent
                    // returns in its out parameter. An unknown name clears the clipboard, and the
                    // empty DataObject is still placed on it below.
                    switch (PsDataFormat)
                    {
                        case "Text":
                            // The autoConvert argument is true, so the data can also be requested
                            // in formats convertible from this one.
                            LobjClipboard.SetData(DataFormats.Text, true, PsClipboardContent);
                            break;
                        case "Rtf":
                            // RTF is loaded into a RichTextBox only to pull out its plain text, so
                            // the clipboard holds both a Text and an Rtf version of the same
                            // content.
                            RichTextBox LobjRichTextBox = new RichTextBox();
                            LobjRichTextBox.Rtf = PsClipboardContent;
                            LobjClipboard.SetData(DataFormats.Text, LobjRichTextBox.Text);
                            LobjClipboard.SetData(DataFormats.Rtf, true, PsClipboardContent);
                            break;
                        case "UnicodeText":
                            LobjClipboard.SetData(DataFormats.UnicodeText, true, PsClipboardContent);
                            break;
                        case "CommaSeparatedValue":
                            LobjClipboard.SetData(DataFormats.CommaSeparatedValue, true, PsClipboardContent);
                            break;
                        case "Html":
                            LobjClipboard.SetData(DataFormats.Html, true, PsClipboardContent);
                            break;
                        default:
                            Clipboard.Clear();
                            break;
                    }
                    // The arguments copy the data so it stays after the process ends, and retry up
                    // to 10 times 100 ms apart while another process holds the clipboard.
                    Clipboard.SetDataObject(LobjClipboard, true, 10, 100);
                    // The record is restarted only when one was running before, Word's version
                    // string does not start with Resources.Addin_Version, and the record has
                    // stopped during the clipboard work.
                    if (lbIsRecording && !Globals.ThisAddIn.Application.Version.StartsWith(Resources.Addin_Version) && !Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord)
                    {
                        Globals.ThisAddIn.Application.UndoRecord.StartCustomRecord(LsUndoRecord);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Method to get date from clipboard
        /// </summary>
        public static string GetClipboardContent(out string PsDataFormat)
        {
            // Formats are tried in a fixed order: RTF, Text, UnicodeText, CSV, HTML. The first one
            // present wins, so content offering both RTF and text comes back as RTF. PsDataFormat
            // gets the TextDataFormat name, such as "Rtf", which matches the case labels
            // SetClipBoardContent accepts. With no match, both the result and PsDataFormat are
            // empty.
            // Mono gives null for an empty clipboard, where Windows gives an empty data object.
            IDataObject LobjClipItems = Clipboard.GetDataObject() ?? new DataObject();
            // Both outputs start empty, so a clipboard with none of the five formats gives an
            // empty string and an empty format.
            PsDataFormat = string.Empty;
            string LsClipItem = string.Empty;
            if (LobjClipItems.GetDataPresent(DataFormats.Rtf))
            {
                LsClipItem = Clipboard.GetText(TextDataFormat.Rtf);
                PsDataFormat = TextDataFormat.Rtf.ToString();
            }
            else if (LobjClipItems.GetDataPresent(DataFormats.Text))
            {
                LsClipItem = Clipboard.GetText(TextDataFormat.Text);
                PsDataFormat = TextDataFormat.Text.ToString();
            }
            else if (LobjClipItems.GetDataPresent(DataFormats.UnicodeText))
            {
                LsClipItem = Clipboard.GetText(TextDataFormat.UnicodeText);
                PsDataFormat = TextDataFormat.UnicodeText.ToString();
            }
            else if (LobjClipItems.GetDataPresent(DataFormats.CommaSeparatedValue))
            {
                LsClipItem = Clipboard.GetText();
                LsClipItem = Clipboard.GetText(TextDataFormat.CommaSeparatedValue);
                PsDataFormat = TextDataFormat.CommaSeparatedValue.ToString();
            }
            else if (LobjClipItems.GetDataPresent(DataFormats.Html))
            {
                LsClipItem = Clipboard.GetText(TextDataFormat.Html);
                PsDataFormat = TextDataFormat.Html.ToString();
            }
            // For RTF content the raw RTF markup is returned, not its plain text.
            return LsClipItem;
        }

        /// <summary>
        /// Method to delete column from table
        /// </summary>
        public static void DeleteColumn(Table PobjTable, Row PobjRow, Column PobjColumn, int PiRowIndex, DialogResult dialogResult = DialogResult.None)
        {
            // The column may be deleted only if every cell passes both checks below. The first
            // cell that fails ends the scan.
            bool lbIsDeleteable = true;
            foreach (Cell LobjCell in PobjColumn.Cells)
            {
                // Only the first content control in the cell is tested, and the cell is blocked
                // when that control lies wholly inside the cell range.
                if (LobjCell.Range.ContentControls.Count > 0 && LobjCell.Range.ContentControls.OfType<ContentControl>().FirstOrDefault().Range.InRange(LobjCell.Range))
                {
                    lbIsDeleteable = false;
                    break;
                }
                else if (!string.IsNullOrEmpty(LobjCell.Range.Text) && !string.IsNullOrEmpty(LobjCell.Range.Text.Replace("\r" + '\a', string.Empty).Replace(" ", string.Empty)) && !string.IsNullOrEmpty(LobjCell.Range.Text.Replace("" + '\a', string.Empty)))
                {
                    lbIsDeleteable = false;
                    break;
                }
            }
            if (lbIsDeleteable)
            {
                // The two dictionaries hold, by control ID, the original delete lock and edit lock
                // of each content control in the given row, so both can be cleared for the delete
                // and put back afterwards.
                Dictionary<string, bool> LobjLockForDeleteControls = new Dictionary<string, bool>();
                Dictionary<string, bool> LobjLockForEditControls = new Dictionary<string, bool>();
                if (PobjRow.Range.ContentControls.Count != 0)
                {
                    // Each control ID is added once per dictionary. Both locks are cleared before
                    // Column.Delete so they cannot block removing the cells in this row.
                    PobjRow.Range.ContentControls.OfType<ContentControl>().ToList().ForEach(LobjCC =>
                    {
                        LobjLockForDeleteControls.Add(LobjCC.ID, LobjCC.LockContentControl);
                        LobjCC.LockContentControl = false;
                    });
                    PobjRow.Range.ContentControls.OfType<ContentControl>().ToList().ForEach(LobjCC =>
                    {
                        LobjLockForEditControls.Add(LobjCC.ID, LobjCC.LockContents);
                        LobjCC.LockContents = false;
                    });
                }
                PobjColumn.Delete();
                // After a column is removed, the table is set to autofit to the window width so
                // the remaining columns fill the space.
                PobjTable.AllowAutoFit = true;
                PobjTable.AutoFitBehavior(WdAutoFitBehavior.wdAutoFitWindow);
                if (LobjLockForDeleteControls.Count != 0 || LobjLockForEditControls.Count != 0)
                {
                    // The row is fetched again by PiRowIndex after the delete, so the index must
                    // be Word's 1-based position of the same row. Controls not found in a
                    // dictionary keep their current lock state.
                    PobjRow = PobjTable.Rows[PiRowIndex];
                    foreach (ContentControl LobjCC in PobjRow.Range.ContentControls.OfType<Word.ContentControl>().ToList())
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
        }

        /// <summary>
        /// Method to reset actual view of Document based on according to PbIsWord2010OrOlder bool.
        /// </summary>
        /// <param name="PobjActiveWindow"></param>
        /// <param name="PbShowRevisionsAndComments"></param>
        /// <param name="PbIsWord2010OrOlder"></param>
        /// <param name="PobjRevisionsView"></param>
        /// <param name="PobjMarkupForWD2013Onward"></param>
        public static void ResetView(Microsoft.Office.Interop.Word.Window PobjActiveWindow, bool PbShowRevisionsAndComments, bool PbIsWord2010OrOlder, Microsoft.Office.Interop.Word.WdRevisionsView PobjRevisionsView, Microsoft.Office.Interop.Word.WdRevisionsMarkup PobjMarkupForWD2013Onward)
        {
            // Word 2010 and older expose the view through Document.ShowRevisions and
            // View.RevisionsView. Newer versions use View.RevisionsFilter.
            // PbShowRevisionsAndComments is used only in the first branch and
            // PobjMarkupForWD2013Onward only in the second.
            if (PbIsWord2010OrOlder)
            {
                PobjActiveWindow.Document.ShowRevisions = PbShowRevisionsAndComments;
                PobjActiveWindow.View.RevisionsView = PobjRevisionsView;
            }
            else
            {
                PobjActiveWindow.View.RevisionsFilter.View = PobjRevisionsView;
                PobjActiveWindow.View.RevisionsFilter.Markup = PobjMarkupForWD2013Onward;
            }
        }

        /// <summary>
        /// Reset actual view of the document based on version
        /// </summary>
        /// <param name="PobjActiveWindow"></param>
        /// <param name="PobjContentControl"></param>
        public static bool ChangeViewToCaptureTextFromFinalView(Word.Window PobjActiveWindow, Word.ContentControl PobjContentControl, bool PbIsWord2010OrOlder)
        {
            // True means the window was left in the final view with markup hidden, so the caller
            // should restore its own saved settings through ResetView. False means the helper
            // already restored the original view itself.
            bool lbIsViewReset = false;
            if (PbIsWord2010OrOlder)
            {
                lbIsViewReset = IsResetViewForWord2010(PobjActiveWindow, PobjContentControl);
            }
            else
            {
                lbIsViewReset = IsResetViewForWord2013Onward(PobjActiveWindow, PobjContentControl);
            }
            return lbIsViewReset;
        }

        /// <summary>
        /// Reset actual view of the document
        /// </summary>
        /// <param name="PobjActiveWindow"></param>
        /// <param name="PobjContentControl"></param>
        /// <returns></returns>
        private static bool IsResetViewForWord2010(Word.Window PobjActiveWindow, Word.ContentControl PobjContentControl)
        {
            // Both Word 2010 view settings are saved first so they can be put back when the
            // control's text turns out to be the same in every view.
            bool lbIsViewReset = false;

            WdRevisionsView LobjOriginalRevisionViewType = PobjActiveWindow.View.RevisionsView;
            bool ShowRevisions = PobjActiveWindow.Document.ShowRevisions;

            // Rich text and picture controls are not compared. The view is left alone and the
            // method returns false for them.
            if (PobjContentControl != null &&
                PobjContentControl.Type != Word.WdContentControlType.wdContentControlRichText &&
                PobjContentControl.Type != Word.WdContentControlType.wdContentControlPicture)
            {
                // The control is read twice in the final view, first with revisions shown and then
                // hidden. Any difference in placeholder state, emptiness or text means tracked
                // changes affect what the control shows.
                PobjActiveWindow.View.RevisionsView = Word.WdRevisionsView.wdRevisionsViewFinal;
                PobjActiveWindow.Document.ShowRevisions = true;

                bool ShowingPlaceHolderInFinalCase = PobjContentControl.ShowingPlaceholderText;
                string TextInFinalCase = PobjContentControl.Range.Text;

                PobjActiveWindow.Document.ShowRevisions = false;
                string TextInFinalCaseWithoutRevisionShow = PobjContentControl.Range.Text;
                bool ShowingPlaceHolderInFinalCaseWithoutRevisionShow = PobjContentControl.ShowingPlaceholderText;

                bool TrackChangeCaseIfNullOrEmpty = string.IsNullOrEmpty(TextInFinalCase);
                bool TextWithoutShowRevisionCaseIfNullOrEmpty = string.IsNullOrEmpty(TextInFinalCaseWithoutRevisionShow);

                if ((ShowingPlaceHolderInFinalCase != ShowingPlaceHolderInFinalCaseWithoutRevisionShow) || (TrackChangeCaseIfNullOrEmpty != TextWithoutShowRevisionCaseIfNullOrEmpty) || (TextInFinalCase == null || TextInFinalCaseWithoutRevisionShow == null || !TextInFinalCase.Equals(TextInFinalCaseWithoutRevisionShow)))
                {
                    lbIsViewReset = true;
                }
                else
                {
                    // When the final view gives the same result with and without markup, the
                    // original view is read as well. A different placeholder state or text there
                    // also marks the control as affected by revisions.
                    PobjActiveWindow.View.RevisionsView = Word.WdRevisionsView.wdRevisionsViewOriginal;

                    bool LbShowingPlaceHolderInOriginalView = PobjContentControl.ShowingPlaceholderText;
                    string LsOriginalViewText = PobjContentControl.Range.Text;

                    if ((ShowingPlaceHolderInFinalCaseWithoutRevisionShow != LbShowingPlaceHolderInOriginalView) ||
                          (LsOriginalViewText == null || !LsOriginalViewText.Equals(TextInFinalCaseWithoutRevisionShow)))
                    {
                        lbIsViewReset = true;
                    }
                    else if (!TextWithoutShowRevisionCaseIfNullOrEmpty)
                    {
                        if (LsOriginalViewText == null || !LsOriginalViewText.Equals(TextInFinalCaseWithoutRevisionShow))
                        {
                            lbIsViewReset = true;
                        }
                    }
                    // Set old revision settings
                    PobjActiveWindow.View.RevisionsView = Word.WdRevisionsView.wdRevisionsViewFinal;
                }
            }
            else if (PobjContentControl == null)
            {
                // With no content control, the whole window is switched to the final view without
                // markup and true is returned, so the caller restores the view later.
                lbIsViewReset = true;
                PobjActiveWindow.Document.ShowRevisions = false;
                PobjActiveWindow.View.RevisionsView = Word.WdRevisionsView.wdRevisionsViewFinal;
            }
            // Only the unaffected case restores the saved settings. In every true case the window
            // stays at the final view with revisions hidden.
            if (!lbIsViewReset)
            {
                PobjActiveWindow.Document.ShowRevisions = ShowRevisions;
                PobjActiveWindow.View.RevisionsView = LobjOriginalRevisionViewType;
            }
            return lbIsViewReset;
        }

        /// <summary>
        /// Reset actual view of the document
        /// </summary>
        /// <param name="PobjActiveWindow"></param>
        /// <param name="PobjContentControl"></param>
        /// <returns></returns>
        private static bool IsResetViewForWord2013Onward(Word.Window PobjActiveWindow, Word.ContentControl PobjContentControl)
        {
            bool lbIsViewReset = false;

            // Word 2013 and newer keep both the view and the markup level on RevisionsFilter, so
            // both are saved here for the restore at the end.
            WdRevisionsView LobjOriginalRevisionViewType = PobjActiveWindow.View.RevisionsFilter.View;
            WdRevisionsMarkup LobjOriginalRevisionMarkupType = PobjActiveWindow.View.RevisionsFilter.Markup;

            if (PobjContentControl != null &&
                PobjContentControl.Type != Word.WdContentControlType.wdContentControlRichText &&
                PobjContentControl.Type != Word.WdContentControlType.wdContentControlPicture)
            {
                // Showing all markup and then no markup in the final view plays the same role that
                // switching ShowRevisions plays in the Word 2010 routine.
                PobjActiveWindow.View.RevisionsFilter.View = Word.WdRevisionsView.wdRevisionsViewFinal;
                PobjActiveWindow.View.RevisionsFilter.Markup = Word.WdRevisionsMarkup.wdRevisionsMarkupAll;

                bool ShowingPlaceHolderInFinalCase = PobjContentControl.ShowingPlaceholderText;
                string TextInFinalCase = PobjContentControl.Range.Text;

                PobjActiveWindow.View.RevisionsFilter.Markup = Word.WdRevisionsMarkup.wdRevisionsMarkupNone;
                string TextInFinalCaseWithoutRevisionShow = PobjContentControl.Range.Text;
                bool ShowingPlaceHolderInFinalCaseWithoutRevisionShow = PobjContentControl.ShowingPlaceholderText;

                bool TrackChangeCaseIfNullOrEmpty = string.IsNullOrEmpty(TextInFinalCase);
                bool TextWithoutShowRevisionCaseIfNullOrEmpty = string.IsNullOrEmpty(TextInFinalCaseWithoutRevisionShow);

                if ((ShowingPlaceHolderInFinalCase != ShowingPlaceHolderInFinalCaseWithoutRevisionShow) ||
                        (TrackChangeCaseIfNullOrEmpty != TextWithoutShowRevisionCaseIfNullOrEmpty) ||
                        (TextInFinalCase == null || TextInFinalCaseWithoutRevisionShow == null || !TextInFinalCase.Equals(TextInFinalCaseWithoutRevisionShow)))
                {
                    lbIsViewReset = true;
                }
                else
                {
                    // The original view is compared against the final view without markup. Any
                    // difference in placeholder state or text sets the reset flag.
                    PobjActiveWindow.View.RevisionsFilter.View = Word.WdRevisionsView.wdRevisionsViewOriginal;

                    bool LbShowingPlaceHolderInOriginalView = PobjContentControl.ShowingPlaceholderText;
                    string LsOriginalViewText = PobjContentControl.Range.Text;

                    if ((ShowingPlaceHolderInFinalCaseWithoutRevisionShow != LbShowingPlaceHolderInOriginalView) ||
                          (LsOriginalViewText == null || !LsOriginalViewText.Equals(TextInFinalCaseWithoutRevisionShow)))
                    {
                        lbIsViewReset = true;
                    }
                    else if (!TextWithoutShowRevisionCaseIfNullOrEmpty)
                    {
                        if (LsOriginalViewText == null || !LsOriginalViewText.Equals(TextInFinalCaseWithoutRevisionShow))
                        {
                            lbIsViewReset = true;
                        }
                    }
                    // Set old revision settings
                    PobjActiveWindow.View.RevisionsFilter.View = Word.WdRevisionsView.wdRevisionsViewFinal;
                }
            }
            else if (PobjContentControl == null)
            {
                // With no content control, markup is turned off and the final view selected, and
                // the window stays that way for the caller to restore.
                lbIsViewReset = true;
                PobjActiveWindow.View.RevisionsFilter.Markup = Word.WdRevisionsMarkup.wdRevisionsMarkupNone;
                PobjActiveWindow.View.RevisionsFilter.View = Word.WdRevisionsView.wdRevisionsViewFinal;
            }
            if (!lbIsViewReset)
            {
                // Markup is restored before the view, the reverse of the order in which they were
                // saved.
                PobjActiveWindow.View.RevisionsFilter.Markup = LobjOriginalRevisionMarkupType;
                PobjActiveWindow.View.RevisionsFilter.View = LobjOriginalRevisionViewType;
            }
            return lbIsViewReset;
        }

        /// <summary>
        /// Check if version is word 2010 or old
        /// </summary>
        /// <returns></returns>
        public static bool IsWord2010OrOlder()
        {
            // Only the major version before the first dot is used. "14.0" gives 14 and returns
            // true, "16.0" returns false, and text that does not parse gives 0, which also returns
            // false.
            int.TryParse(Globals.ThisAddIn.Application.Version.Split('.').FirstOrDefault(), out int LiVersion);
            return LiVersion > 0 && LiVersion <= 14;
        }

        /// <summary>
        /// Check if operation is allowed in editing state or track change mode or in CoAuthoring
        /// </summary>
        /// <returns></returns>
        public static bool CheckIsOperationAllowed(Word.Document PobjWordDocument, bool PbCheckTrackChanges = true, bool PbCheckCoAuthoring = true)
        {
            // A null document falls back to Word's active document.
            if (PobjWordDocument == null)
            {
                PobjWordDocument = Globals.ThisAddIn.Application.ActiveDocument;
            }
            // Co-authoring is checked before track changes. Each failed check shows one
            // information message and returns false, so at most one message appears per call.
            if (PbCheckCoAuthoring && IsDocumentInCoAuthoring(PobjWordDocument))
            {
                System.Windows.Forms.MessageBox.Show(Resources.ICMAddIn_AlertMessage_CoAuthoredDocument, Resources.ICM_AddIn_DialogCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }
            // The track-changes test comes from GetTrackRevisions, which is called without the
            // document passed to this method.
            if (PbCheckTrackChanges && GetTrackRevisions())
            {
                System.Windows.Forms.MessageBox.Show(Resources.ICMAddIn_AlertMessage_NotSupportedWhileTrackRevisions, Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Method to get total number of paragraphs in document after CC.
        /// </summary>
        /// <param name="PobjContentControl"></param>
        /// <returns></returns>
        public static int GetParagraphCount(Microsoft.Office.Interop.Word.ContentControl PobjContentControl, Microsoft.Office.Interop.Word.Document PobjDocument)
        {
            int iParagraphCount = 0;
            // The range starts one character past the control's end and runs to the document end.
            // For a control ending at 120 in a document ending at 300, the paragraphs in 121–300
            // are counted.
            Word.Range objRange = PobjDocument.Range(PobjContentControl.Range.End + 1, PobjDocument.Content.End);
            if (objRange != null)
            {
                iParagraphCount = objRange.Paragraphs.Count;
            }
            return iParagraphCount;
        }

        /// <summary>
        /// Method to remove extra paragraph added.
        /// </summary>
        /// <param name="PobjRange"></param>
        public static void RemoveParagraphsAddedOutsideRTCC(Microsoft.Office.Interop.Word.Range PobjRange, Microsoft.Office.Interop.Word.Document PobjDocument, int PiDiffrence)
        {
            try
            {
                var endPara = PobjDocument.Content.End;
                var checkRange = PobjRange.End;

                // The range looks at the single character just after PobjRange, where an extra
                // paragraph mark or cell marker would sit.
                Microsoft.Office.Interop.Word.Range range = PobjDocument.Range(PobjRange.End, PobjRange.End + 1);
                if (range != null)
                {

                    if (string.IsNullOrEmpty(range.Text) ||
                        range.Text.EndsWith("\r") ||
                        range.Text.Equals("\r") ||
                        range.Text.Equals("" + '\a') ||
                        range.Text.Equals("" + '\a'))
                    {
                        // A paragraph mark or marker that is outside any content control and has
                        // text is deleted directly.
                        if (range.ParentContentControl == null && !string.IsNullOrEmpty(range.Text))
                        {
                            range.Delete();
                        }
                        else
                        {
                            // If the character has no text or sits inside a content control, the
                            // range two steps further on through Range.Next is tested instead and
                            // deleted when it is empty or a paragraph mark.
                            Microsoft.Office.Interop.Word.Range parContentControlNextRange = range.Next().Next();
                            if (parContentControlNextRange != null)
                            {
                                if (string.IsNullOrEmpty(parContentControlNextRange.Text) ||
                                    parContentControlNextRange.Text.EndsWith("\r") ||
                                    parContentControlNextRange.Text.Equals("\r") ||
                                    parContentControlNextRange.Text.Equals("" + '\a') ||
                                    parContentControlNextRange.Text.Equals(""))
                                {
                                    parContentControlNextRange.Delete();
                                }
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Method that displays confirmation message for disabling track changes
        /// </summary>
        /// <param name="PobjWordDocument"></param>
        /// <param name="PbTrackRevisions"></param>
        /// <returns></returns>
        public static bool ConfirmDisableTrackChanges(Microsoft.Office.Interop.Word.Document PobjWordDocument, bool PbTrackRevisions)
        {
            bool lbIsHandleAllChange = false;
            // The prompt appears only when tracking is on. Yes turns tracking off and returns
            // true. No, or tracking already off, returns false and leaves the document unchanged.
            if (PbTrackRevisions)
            {
                if (MessageBox.Show(Resources.ICMAddIn_AlertMessage_ConfirmDisableTrackRevisions, Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    PobjWordDocument.TrackRevisions = false;
                    lbIsHandleAllChange = true;
                }
            }
            return lbIsHandleAllChange;

        }

        /// <summary>
        /// Method that removes extra spaces in table cells
        /// </summary>
        /// <param name="LobjParagraphRange"></param>
        public static void RemoveExtraParagraphInTable(Microsoft.Office.Interop.Word.Range LobjParagraphRange)
        {
            // Trim does not remove '\a', so a cell's "\r\a" needs its own comparison. The marker
            // text that UpdateOpenXML inserts also qualifies.
            if (string.IsNullOrEmpty(LobjParagraphRange.Text.Trim()) ||
                LobjParagraphRange.Text.Equals('\r') ||
                LobjParagraphRange.Text.Equals("\r") ||
                LobjParagraphRange.Text.Equals("\r" + '\a') ||
                LobjParagraphRange.Text.Equals('\a') ||
                LobjParagraphRange.Text.Equals("\a") ||
                LobjParagraphRange.Text.StartsWith("tEXt tO bE Removed"))
            {
                // The range is collapsed to its start and extended back one character, so it
                // covers the paragraph mark before this paragraph. For "A\r\r" with the empty
                // paragraph at 2–3, the range becomes 1–2. Clearing its text joins "A" onto the
                // empty paragraph.
                object LobjCollapse = WdCollapseDirection.wdCollapseStart;
                LobjParagraphRange.Collapse(ref LobjCollapse);
                object LobjCount = WdUnits.wdCharacter;
                object LobjExtend = -1;
                LobjParagraphRange.MoveStart(ref LobjCount, ref LobjExtend);
                LobjParagraphRange.Text = null;
            }
        }

        /// <summary>
        /// method to remove extra paragraph in table
        /// </summary>
        /// <param name="PobjParagraphRange"></param>
        public static bool RemoveExtraParagraphInTables(Microsoft.Office.Interop.Word.Range PobjParagraphRange)
        {
            bool LbRemoved = false;
            // Because of the EndsWith tests, any range ending in a paragraph mark or cell marker
            // qualifies, not only blank or marker paragraphs.
            if (string.IsNullOrEmpty(PobjParagraphRange.Text.Trim()) ||
                PobjParagraphRange.Text.Equals('\r') ||
                PobjParagraphRange.Text.Equals("\r") ||
                PobjParagraphRange.Text.EndsWith("\r") ||
                PobjParagraphRange.Text.Equals("\r" + '\a') ||
                PobjParagraphRange.Text.Equals('\a') ||
                PobjParagraphRange.Text.Equals("\a") ||
                PobjParagraphRange.Text.StartsWith("tEXt tO bE Removed") ||
                PobjParagraphRange.Text.EndsWith("\a") ||
                PobjParagraphRange.Text.EndsWith("\r" + '\a'))
            {
                // The range is collapsed to its end and its start moved back one character, so
                // only the last character is deleted. For "x\r" at 10–12, the range becomes 11–12
                // and the "\r" is removed, joining the paragraph to the next one.
                object LobjCollapse = WdCollapseDirection.wdCollapseEnd;
                PobjParagraphRange.Collapse(ref LobjCollapse);
                object LobjCount = WdUnits.wdCharacter;
                object LobjExtend = -1;
                PobjParagraphRange.MoveStart(ref LobjCount, ref LobjExtend);
                PobjParagraphRange.Delete();
                LbRemoved = true;
            }
            return LbRemoved;
        }

        /// <summary>
        /// Method to update openxml to add extra paragraph request by Word
        /// </summary>
        /// <param name="PsOpenXML"></param>
        /// <param name="PbAddExtraNode"></param>
        /// <returns></returns>
        public static string UpdateOpenXML(string PsOpenXML, out bool PbAddExtraNode)
        {
            // The flag is false unless a marker paragraph is actually added. Input that cannot be
            // parsed is returned unchanged with the flag false.
            PbAddExtraNode = false;
            const string LsWordNameSpace = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
            XmlDocument XmlDocument = null;
            XmlNamespaceManager LobjWordNameSpace = null;
            try
            {
                // The "w" prefix is bound to the WordprocessingML namespace so the XPath below can
                // find w:p elements anywhere in the fragment.
                NameTable LobjNameTable = new NameTable();
                LobjWordNameSpace = new XmlNamespaceManager(LobjNameTable);
                LobjWordNameSpace.AddNamespace("w", LsWordNameSpace);
                XmlDocument = new XmlDocument(LobjNameTable);
                XmlDocument.LoadXml(PsOpenXML);
            }
            catch
            {
                return PsOpenXML;
            }

            XmlNodeList LobjParagraph = XmlDocument.SelectNodes("//w:p", LobjWordNameSpace);
            // The new paragraph is built as w:p > w:r > w:t with the marker text that the
            // paragraph-removal helpers look for once the content is in Word.
            XmlNode LobjNewParagraph = XmlDocument.CreateNode(XmlNodeType.Element, "w", "p", LsWordNameSpace);
            XmlNode LobjNewParagraphChildNode = null;
            LobjNewParagraph.AppendChild(LobjNewParagraphChildNode = XmlDocument.CreateNode(XmlNodeType.Element, "w", "r", LsWordNameSpace));
            LobjNewParagraphChildNode.AppendChild(LobjNewParagraphChildNode = XmlDocument.CreateNode(XmlNodeType.Element, "w", "t", LsWordNameSpace));
            LobjNewParagraphChildNode.InnerText = "tEXt tO bE Removed";
            // The first paragraph in document order whose next sibling is not a paragraph is
            // chosen. With body children p, p, tbl, the second p is chosen. The marker is appended
            // as the last child of that paragraph's parent, not directly after the paragraph.
            XmlNode LobjLastParagraph = LobjParagraph.OfType<XmlNode>().FirstOrDefault(LobjPara => LobjPara.LocalName.Equals("p") && (LobjPara.NextSibling == null || !LobjPara.NextSibling.LocalName.Equals("p")));
            if (LobjLastParagraph != null)
            {
                PbAddExtraNode = true;
                LobjLastParagraph.ParentNode.AppendChild(LobjNewParagraph);
            }
            // The returned string is the whole re-serialised document, whether or not a marker was
            // added.
            return XmlDocument.InnerXml;
        }

        /// <summary>
        /// Method to update openxml to add extra paragraph request by Word
        /// </summary>
        /// <param name="PsOpenXML"></param>
        /// <param name="PsLastParagraphContent"></param>
        /// <returns></returns>
        public static string CheckAndUpdateOpenXMLStyles(string PsOpenXML, string PsLastParagraphContent = "")
        {
            XmlDocument XmlDocument = null;

            try
            {
                const string LsWordNameSpace = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
                XmlDocument LobjXmlDocumentLastPara = null;
                XmlNamespaceManager LobjWordNameSpace = null;
                XmlNodeList LobjParagraph;
                XmlNode LobjLastPara;
                try
                {
                    // Both documents share one NameTable so that the single namespace manager
                    // works for XPath on either of them.
                    NameTable LobjNameTable = new NameTable();
                    LobjWordNameSpace = new XmlNamespaceManager(LobjNameTable);
                    LobjWordNameSpace.AddNamespace("w", LsWordNameSpace);
                    XmlDocument = new XmlDocument(LobjNameTable);
                    if (!string.IsNullOrEmpty(PsLastParagraphContent))
                    {
                        LobjXmlDocumentLastPara = new XmlDocument(LobjNameTable);
                        LobjXmlDocumentLastPara.LoadXml(PsLastParagraphContent);
                    }
                    XmlDocument.LoadXml(PsOpenXML);
                }
                catch
                {
                    // A parse failure of either string returns the original Open XML unchanged.
                    return PsOpenXML;
                }
                LobjParagraph = XmlDocument.SelectNodes("//w:p", LobjWordNameSpace);
                // Only the last w:p in document order is examined, including one nested in a table
                // or content control.
                LobjLastPara = LobjParagraph.OfType<XmlNode>().LastOrDefault();
                if (LobjXmlDocumentLastPara != null)
                {
                    // When the reference paragraph wraps a content control, its children are
                    // replaced by the children of w:sdtContent. RemoveAll also drops the
                    // paragraph's own attributes.
                    XmlNode LobjPara = LobjXmlDocumentLastPara.SelectSingleNode("//w:p", LobjWordNameSpace);
                    XmlNode LobjTempCC = LobjPara.SelectSingleNode(".//w:sdtContent", LobjWordNameSpace);
                    if (LobjTempCC != null)
                    {
                        // The children are copied to a list first because AppendChild moves each
                        // node out of the sdtContent, which would change ChildNodes while it is
                        // being iterated.
                        List<XmlNode> LsNodes = LobjTempCC.ChildNodes.OfType<XmlNode>().ToList();
                        LobjPara.RemoveAll();
                        foreach (XmlNode LobjNode in LsNodes)
                        {
                            LobjPara.AppendChild(LobjNode);
                        }
                    }
                    // Text is compared through InnerText only. On a match, the last paragraph is
                    // replaced with a deep copy imported into this document, and the paragraph
                    // list is read again so later checks see the replacement.
                    if (LobjLastPara.InnerText.Equals(LobjPara.InnerText))
                    {
                        XmlNode ObjCC = XmlDocument.ImportNode(LobjPara, true);
                        var parent = LobjLastPara.ParentNode;
                        parent.InsertBefore(ObjCC, LobjLastPara);
                        parent.RemoveChild(LobjLastPara);
                        LobjParagraph = XmlDocument.SelectNodes("//w:p", LobjWordNameSpace);
                        LobjLastPara = LobjParagraph.OfType<XmlNode>().LastOrDefault();
                    }
                }
                // The numbering fix applies only to a last paragraph that has a paragraph style
                // but no w:t text elements.
                if (LobjLastPara.SelectNodes(".//w:pStyle", LobjWordNameSpace).Count != 0 && LobjLastPara.SelectNodes(".//w:t", LobjWordNameSpace).Count == 0)
                {
                    XmlNode LobjParaProperties = LobjLastPara.SelectSingleNode(".//w:pPr", LobjWordNameSpace);
                    // A w:numPr with ilvl 0 and numId 0 is added only when properties exist and
                    // hold no numbering. In WordprocessingML, numId 0 removes numbering, so an
                    // empty styled paragraph does not pick up list numbering from its style.
                    if (LobjParaProperties != null && LobjParaProperties.SelectNodes(".//w:numPr", LobjWordNameSpace).Count == 0)
                    {
                        XmlAttribute LobjAttributeiLvl = XmlDocument.CreateAttribute("w", "val", LsWordNameSpace);
                        LobjAttributeiLvl.Value = "0";
                        XmlAttribute LobjAttributenumId = XmlDocument.CreateAttribute("w", "val", LsWordNameSpace);
                        LobjAttributenumId.Value = "0";
                        XmlNode newXML = XmlDocument.CreateNode(XmlNodeType.Element, "w", "numPr", LsWordNameSpace);
                        XmlNode childNewXML = XmlDocument.CreateNode(XmlNodeType.Element, "w", "ilvl", LsWordNameSpace);
                        childNewXML.Attributes.Append(LobjAttributeiLvl);
                        newXML.AppendChild(childNewXML);
                        childNewXML = XmlDocument.CreateNode(XmlNodeType.Element, "w", "numId", LsWordNameSpace);
                        childNewXML.Attributes.Append(LobjAttributenumId);
                        newXML.AppendChild(childNewXML);
                        LobjParaProperties.AppendChild(newXML);
                    }
                }
            }
            catch
            {
                // Any failure during the edits returns the input unchanged, so the caller never
                // receives a half-edited fragment.
                return PsOpenXML;
            }
            if (XmlDocument == null)
            {
                return PsOpenXML;
            }
            return XmlDocument.InnerXml;
        }

        /// <summary>
        /// Method that checks if the given Variable is part of a VariableSet
        /// </summary>
        /// <param name="PobjCheckedVeriable">Variable to be checked</param>
        /// <param name="PsVariableSet">Name of the Vairable Set</param>
        /// <returns>Return true or false based on if the variable is part of a variable set or not</returns>
        public static bool IsVariablePartOfSet(Model.Variable PobjCheckedVeriable, out string PsVariableSet)
        {
            bool isPartOfVariableSet = false;
            PsVariableSet = string.Empty;

            // Variables are read from the active document with the "urn:cpt:variables" key, not
            // from any document tied to the variable passed in.
            var LobjVariables = GetVariables(Globals.ThisAddIn.Application.ActiveDocument, "urn:cpt:variables");
            // The loop does not stop at the first match. If the variable belongs to several sets,
            // PsVariableSet holds the name of the last one, and a null variable never matches.
            foreach (Model.VariableSet LobjVarSet in LobjVariables.VariableSet)
            {
                if (LobjVarSet != null)
                {
                    if (LobjVarSet.Variables.Any(LobjVar => PobjCheckedVeriable != null && LobjVar.ID == PobjCheckedVeriable.ID))
                    {
                        PsVariableSet = LobjVarSet.Name;
                        isPartOfVariableSet = true;
                    }
                }
            }
            return isPartOfVariableSet;
        }

        /// <summary>
        /// Method that checks if the given Variable is part of a VariableSet
        /// </summary>
        /// <param name="PobjVariable">Variable to be checked</param>
        /// <param name="PbWizardSet">Name of the Wizard</param>
        /// <returns>Return true or false based on if the variable is part of a Wizard</returns>
        public static bool IsPartOfWizard(Model.Variable PobjVariable, out string PbWizardSet)
        {
            bool isPartOfWizad = false;
            PbWizardSet = string.Empty;

            // As in IsVariablePartOfSet, every wizard is checked, so the name returned is the last
            // wizard whose references include the variable's ID.
            var LobjVariables = GetVariables(Globals.ThisAddIn.Application.ActiveDocument, "urn:cpt:variables");
            foreach (Wizard LobjVarSet in LobjVariables.Wizard)
            {
                if (LobjVarSet != null)
                {
                    if (LobjVarSet.VariableReferences.Any(LobjVariable => LobjVariable.ID == PobjVariable.ID))
                    {
                        PbWizardSet = LobjVarSet.Name;
                        isPartOfWizad = true;
                    }
                }
            }
            return isPartOfWizad;
        }

        /// <summary>
        /// Method to get Next Range to current cursor Range
        /// </summary>
        /// <param name="PobjContentControlRange"></param>
        /// <returns></returns>
        public static Microsoft.Office.Interop.Word.Range GetNextRange(Microsoft.Office.Interop.Word.Range PobjContentControlRange)
        {
            // The start point is just past the given range, or the start of the document when the
            // range ends at the document end.
            int integerValue = ContentcontrolRange(PobjContentControlRange);
            Microsoft.Office.Interop.Word.Range objRangeparagraph = Globals.ThisAddIn.Application.ActiveDocument.Range(integerValue, integerValue);
            // Only content controls whose title starts with Resources.frmAddVariable_lblCPT are
            // considered. If the point falls inside one, the search repeats from that control's
            // range. A control spanning 45–80 moves a point at 51 to 81.
            Microsoft.Office.Interop.Word.ContentControl ContentControl = IsRangeInCC(GetAllContentControlsFromDocument(Globals.ThisAddIn.Application.ActiveDocument).Where(LobjCC => !string.IsNullOrEmpty(LobjCC.Title) && LobjCC.Title.StartsWith(Resources.frmAddVariable_lblCPT)).ToList(), objRangeparagraph);
            if (ContentControl != null)
            {
                objRangeparagraph = GetNextRange(ContentControl.Range);
            }
            return objRangeparagraph;
        }

        /// <summary>
        /// Method to check if range is at end of document
        /// </summary>
        /// <param name="PobjRange"></param>
        /// <returns></returns>
        public static int ContentcontrolRange(Microsoft.Office.Interop.Word.Range PobjRange)
        {
            int iRange = 0;
            // A range ending at the document end wraps to the content start. Any other range gives
            // the position one past its end.
            if (PobjRange.End == Globals.ThisAddIn.Application.ActiveDocument.Content.End)
            {
                iRange = Globals.ThisAddIn.Application.ActiveDocument.Content.Start;
                iRange = Globals.ThisAddIn.Application.ActiveDocument.Content.Start;
            }
            else
            {
                iRange = PobjRange.End + 1;
                iRange = PobjRange.End + 1;
            }
            return iRange;
        }

        /// <summary>
        /// Method that checks if the range is inside a CC
        /// </summary>
        /// <param name="PobjContentControls">list of content controls</param>
        /// <param name="PobjRange">Range to be checked</param>
        /// <returns>Content controls</returns>
        public static Microsoft.Office.Interop.Word.ContentControl IsRangeInCC(List<Microsoft.Office.Interop.Word.ContentControl> PobjContentControls, Microsoft.Office.Interop.Word.Range PobjRange)
        {
            // Controls are checked in list order and the first one containing the range is
            // returned, so with nested controls the list order decides which one is found. An
            // empty list returns null.
            foreach (var LobjContentControl in PobjContentControls)
            {
                if (PobjRange.InRange(LobjContentControl.Range))
                {
                    return LobjContentControl;
                }
            }
            return null;
        }

        /// <summary>
        /// Method to get all checked nodes
        /// </summary>
        /// <param name="PobjNodes"></param>
        /// <param name="PobjStrings"></param>
        /// <param name="PbGetName"></param>
        /// <returns></returns>
        public static List<string> GetCheckedNodes(System.Windows.Forms.TreeNodeCollection PobjNodes, List<string> PobjStrings, bool PbGetName = false)
        {
            // The tree is walked depth first, adding a parent before its children. Children are
            // visited even when their parent is unchecked.
            foreach (System.Windows.Forms.TreeNode node in PobjNodes)
            {
                if (node.Checked)
                {
                    // PbGetName chooses whether each checked node's Name or its display Text is
                    // added.
                    if (!PbGetName)
                    {
                        PobjStrings.Add(node.Text);
                    }
                    else if (PbGetName)
                    {
                        PobjStrings.Add(node.Name);
                    }
                }

                if (node.Nodes.Count != 0)
                {
                    GetCheckedNodes(node.Nodes, PobjStrings, PbGetName);
                }
            }
            // The list passed in is filled and returned, so entries already in it are kept ahead
            // of the new ones.
            return PobjStrings;
        }
    }
}
