/*
 * Ribbon handlers for a Word add-in, chiefly for clearing import indicators: content controls
 * drawn with Tags appearance and a non-automatic colour, which are reset to a bounding box with
 * automatic colour. Either the first such control from the caret onward is cleared, or all of them
 * in the body and in primary headers and footers. The removal paths share one sequence: confirm
 * through Utility.ConfirmDisableTrackChanges, turn off screen updating, open a custom undo record
 * when the Word version does not start with Resources.Addin_Version, and close that record in a
 * finally block. FindContentControlsFromHeaderFooter fills the list, and
 * RemoveImportIndicatorFromContentControls performs the reset. Other handlers open a wizard form,
 * show readability statistics taken from a hidden scratch document, update fields, and start a
 * background worker.
 */
#region Reference

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Linq;
using log4net;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Practices.ObjectBuilder2;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.Framework.ClientControls;
using PriteZo.WELVANIX.ICM.Forms;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.ICM.Properties;
using System.ComponentModel;
#endregion

namespace PriteZo.WELVANIX.ICM.Ribbon
{
    /// <summary>
    /// This is to map the Ribbons and its events
    /// </summary>
    public partial class CPTSCMRibbon : IRibbonExtensibility,IDisposable
    {
        #region Variables


        #endregion
        /// <summary>
        /// Clears the first indicator found in the body from the caret onward through
        /// ConvertContentControlIndicators, then clears every indicator in the primary headers and
        /// footers. The three bool parameters are passed by value, so the caller never sees what
        /// this method assigns to them.
        /// </summary>
        private void RemoveSelectedVisualIndicatorAndMoveNext(Document PobjWordDocument, bool PbDisabledTrackRevisions, bool PbTrackRevision, bool PbIsRecordingCustomRecord)
        {
            try
            {
                // Whatever the confirmation returns, the check below forces the flag to true, so
                // declining does not stop the removal.
                PbDisabledTrackRevisions = Utility.ConfirmDisableTrackChanges(Globals.ThisAddIn.Application.ActiveDocument, PbTrackRevision);
                if (!PbDisabledTrackRevisions)
                {
                    PbDisabledTrackRevisions = true;
                }

                // Screen updating is switched off here, and this method does not switch it back
                // on.
                Globals.ThisAddIn.Application.ScreenUpdating = false;
                // The undo record is only started when the running Word version does not start
                // with the resource prefix. If a record is already open it is reused and left
                // alone, and the flag then stays as the caller passed it.
                if (!Globals.ThisAddIn.Application.Version.StartsWith(Resources.Addin_Version))
                {
                    if (!Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord)
                    {
                        Globals.ThisAddIn.Application.UndoRecord.StartCustomRecord(Resources.Ms_UndoStackRemoveImportIndicator);
                        PbIsRecordingCustomRecord = true;
                    }
                }

                // The range runs from the selection start to the end of the main text, so
                // indicators before the caret are not considered. For example, a caret at 120 in a
                // body ending at 900 gives the range 120..900.
                var objRange = PobjWordDocument.Range(PobjWordDocument.Application.Selection.Range.Start, PobjWordDocument.Content.End);
                if (objRange != null)
                {
                    ConvertContentControlIndicators(PobjWordDocument, objRange);
                }

                List<ContentControl> LobjContentControls = new List<ContentControl>();
                // The list starts empty, so it holds only header and footer indicators. The body
                // indicator was already handled by the call above.
                FindContentControlsFromHeaderFooter(PobjWordDocument, LobjContentControls);
                if (LobjContentControls.Count > 0)
                {
                    // The helper receives the recording flag by ref, so a record it opens is seen
                    // and closed by the finally block below.
                    PbDisabledTrackRevisions = RemoveImportIndicatorFromContentControls(PbTrackRevision, ref PbIsRecordingCustomRecord, LobjContentControls);
                }
            }
            catch (Exception exception)
            {
                // Any failure is logged, and the finally block still closes an undo record that
                // this method or the helper marked as started.
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.Ms_RemoveImportIndicatorNextButtonName, exception.ToString(), LogLevel.Error, true);
            }
            finally
            {
                // Ends the record only when the flag shows it was started during this call, or
                // when the caller passed true.
                if (PbIsRecordingCustomRecord)
                {
                    Globals.ThisAddIn.Application.UndoRecord.EndCustomRecord();
                }
            }
        }

        /// <summary>
        /// Resets the first indicator in LobjRange, together with every other control sharing its
        /// Title, and selects it. When the setting is on, the selection then moves to the next
        /// indicator, and the user may be offered a second search from the top of the body. If the
        /// range holds no indicator, a warning is shown and nothing changes.
        /// </summary>
        private static void ConvertContentControlIndicators(Document PobjWordDocument, Range LobjRange)
        {
            bool blFlag = false;
            // Takes the first matching control in the range's collection order. A control counts
            // as an indicator only if its appearance is Tags and its colour is not automatic.
            ContentControl LobjIndicator = LobjRange.ContentControls.OfType<ContentControl>().Where(x => x != null && x.Appearance.Equals(WdContentControlAppearance.wdContentControlTags) && !x.Color.Equals(WdColor.wdColorAutomatic)).FirstOrDefault();
            if (LobjIndicator != null)
            {
                // The linked controls are fetched by Title before the indicator is reset. The loop
                // below skips the indicator itself by comparing IDs.
                var LobjLinkedContentControl = Utility.GetContentControlsByTitle(PobjWordDocument, LobjIndicator.Title);
                LobjIndicator.Appearance = WdContentControlAppearance.wdContentControlBoundingBox;
                LobjIndicator.Color = WdColor.wdColorAutomatic;
                if (LobjLinkedContentControl.Count > 0)
                {
                    foreach (ContentControl linkedCC in LobjLinkedContentControl)
                    {
                        if (LobjIndicator.ID != linkedCC.ID)
                        {
                            linkedCC.Appearance = WdContentControlAppearance.wdContentControlBoundingBox;
                            linkedCC.Color = WdColor.wdColorAutomatic;
                        }
                    }
                }
                // When the move-next setting is off, the selection stays on the indicator that was
                // just cleared.
                LobjIndicator.Range.Select();

                if (Settings.Default.frmAbout_CONVERT_REMOVE_MOVE_NEXT)
                {
                    // The new range starts at the cleared indicator, so that indicator lies inside
                    // it. The Start comparison excludes it and any control that begins at the same
                    // position.
                    LobjRange = PobjWordDocument.Range(LobjIndicator.Range.Start, PobjWordDocument.Content.End);
                    foreach (ContentControl objCC in LobjRange.ContentControls)
                    {
                        if (objCC.Range.Start > LobjIndicator.Range.Start)
                        {
                            WdContentControlAppearance LobjWdContentControlAppearance = objCC.Appearance;
                            if (LobjWdContentControlAppearance.Equals(WdContentControlAppearance.wdContentControlTags))
                            {
                                WdColor LobjWdColor = objCC.Color;
                                if (!LobjWdColor.Equals(WdColor.wdColorAutomatic))
                                {
                                    // Selects the first remaining indicator after the cleared one
                                    // and stops searching, so at most one is selected.
                                    blFlag = true;
                                    objCC.Range.Select();
                                    break;
                                }
                            }
                        }
                    }
                    // The question is asked only when no later indicator was found, because the &&
                    // skips the MessageBox call once blFlag is true.
                    if (!blFlag && MessageBox.Show(Resources.Ms_MessageReFinding, Resources.Ms_Visual_Import_Indicators_MessageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Searches the whole body from position 0, so indicators before the
                        // cleared one can now be reached. The cleared one has automatic colour and
                        // cannot be picked again.
                        LobjRange = PobjWordDocument.Range(0, PobjWordDocument.Content.End);
                        bool blIndicatorFound = false;
                        foreach (ContentControl objCC in LobjRange.ContentControls)
                        {
                            WdContentControlAppearance LobjWdContentControlAppearance = objCC.Appearance;
                            if (LobjWdContentControlAppearance.Equals(WdContentControlAppearance.wdContentControlTags))
                            {
                                WdColor LobjWdColor = objCC.Color;
                                if (!LobjWdColor.Equals(WdColor.wdColorAutomatic))
                                {
                                    objCC.Range.Select();
                                    blIndicatorFound = true;
                                    break;
                                }
                            }
                        }
                        // Warns only when the search from the top also found no indicator.
                        if (!blIndicatorFound)
                        {
                            MessageBox.Show(Resources.Ms_MessageNoIndicator,
                            Resources.Ms_Visual_Import_Indicators_MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            else
            {
                // Reached when the range from the caret holds no indicator. Indicators earlier in
                // the document are not searched in this case.
                MessageBox.Show(Resources.Ms_MessageNoIndicator,
                            Resources.Ms_Visual_Import_Indicators_MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Gathers every indicator in the document's content controls and in each section's primary
        /// header and footer, clears them all at once, and reports how many were cleared. As in the
        /// single-step path, the bool parameters are by-value copies.
        /// </summary>
        private void RemoveAllVisualIndicators(Document PobjWordDocument, bool PbDisabledTrackRevisions, bool PbTrackRevision, bool PbIsRecordingCustomRecord)
        {
            try
            {
                // Start finding all Content Controls from Start//
                var LobjContentControls = PobjWordDocument.ContentControls.OfType<ContentControl>().Where(x => x != null && x.Appearance.Equals(WdContentControlAppearance.wdContentControlTags) && !x.Color.Equals(WdColor.wdColorAutomatic)).ToList();
                // Appends header and footer indicators to the body list, skipping any control the
                // list already holds.
                FindContentControlsFromHeaderFooter(PobjWordDocument, LobjContentControls);

                if (LobjContentControls.Count > 0)
                {
                    // The count below comes from the same list that was just reset, so the message
                    // reports how many controls changed.
                    PbDisabledTrackRevisions = RemoveImportIndicatorFromContentControls(PbTrackRevision, ref PbIsRecordingCustomRecord, LobjContentControls);

                    var LstrMessage = string.Empty;
                    if (LobjContentControls.Count == 1)
                    {
                        // For a count of one, the second-to-last character of the resource text is
                        // removed and the last one is kept. With a 30-character text, index 28 is
                        // cut before the text is formatted with the count.
                        string LstrMessageOne = Resources.Ms_Remove_Indicator_Message.Remove(Resources.Ms_Remove_Indicator_Message.Length - 2, 1);
                        LstrMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture, LstrMessageOne, LobjContentControls.Count);
                    }
                    else if (LobjContentControls.Count > 1)
                    {
                        LstrMessage = string.Format(Resources.Ms_Remove_Indicator_Message, LobjContentControls.Count);
                    }

                    MessageBox.Show(LstrMessage, Resources.Ms_Remove_Indicator_Message_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // When no indicator exists anywhere, a warning is shown and no undo record is
                    // opened.
                    MessageBox.Show(Resources.Ms_Indicator_Not_Present_Message, Resources.Ms_Remove_Indicator_Message_Title, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                }
            }
            catch (Exception exception)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.Ms_RemoveImportIndicatorsAllButtonName, exception.ToString(), LogLevel.Error, true);
            }
            finally
            {
                if (PbIsRecordingCustomRecord)
                {
                    Globals.ThisAddIn.Application.UndoRecord.EndCustomRecord();
                }
            }
        }

        /// <summary>
        /// This method is used to Remove import indicator from Content controls
        /// </summary>
        /// <param name="PbTrackRevision"></param>
        /// <param name="PbIsRecordingCustomRecord"></param>
        /// <param name="LobjContentControls"></param>
        /// <returns></returns>
        private static bool RemoveImportIndicatorFromContentControls(bool PbTrackRevision, ref bool PbIsRecordingCustomRecord, List<ContentControl> LobjContentControls)
        {
            // Asks about track changes, but any false answer is replaced by true, so this method
            // always returns true.
            var PbDisabledTrackRevisions = Utility.ConfirmDisableTrackChanges(Globals.ThisAddIn.Application.ActiveDocument, PbTrackRevision);
            if (!PbDisabledTrackRevisions)
            {
                PbDisabledTrackRevisions = true;
            }

            // Disable screen updating for previous window
            Globals.ThisAddIn.Application.ScreenUpdating = false;
            // Uses the same version test as its callers. Because of the IsRecordingCustomRecord
            // check, a record the caller already opened is not nested. Only a newly started record
            // sets the ref flag.
            if (!Globals.ThisAddIn.Application.Version.StartsWith(Resources.Addin_Version))
            {
                if (!Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord)
                {
                    Globals.ThisAddIn.Application.UndoRecord.StartCustomRecord(Resources.Ms_UndoStackRemoveImportIndicators.ToString());
                    PbIsRecordingCustomRecord = true;
                }
            }

            if (LobjContentControls.Count > 0)
            {
                // Resets every control in the list to a bounding box with automatic colour, which
                // is the state that no longer counts as an indicator.
                foreach (ContentControl objCC in LobjContentControls)
                {
                    objCC.Appearance = WdContentControlAppearance.wdContentControlBoundingBox;
                    objCC.Color = WdColor.wdColorAutomatic;
                }
            }

            return PbDisabledTrackRevisions;
        }

        /// <summary>
        /// Only the primary header and primary footer of each section are searched. First-page and
        /// even-page headers and footers are not searched. Matches are appended to the caller's
        /// list, and Except drops controls that compare equal to ones already gathered, by the
        /// wrappers' default equality.
        /// </summary>
        private static void FindContentControlsFromHeaderFooter(Document wordDocument, List<ContentControl> contentControls)
        {
            wordDocument.Sections.Cast<Section>().ForEach(documentSection =>
            {
                //// Finding all content control's from Header//
                contentControls.AddRange(documentSection.Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.ContentControls.OfType<ContentControl>().Where(x => x != null && x.Appearance.Equals(WdContentControlAppearance.wdContentControlTags) && !x.Color.Equals(WdColor.wdColorAutomatic)).ToList().Except(contentControls));

                //// Finding all content control's from Footer//
                contentControls.AddRange(documentSection.Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.ContentControls.OfType<ContentControl>().Where(x => x != null && x.Appearance.Equals(WdContentControlAppearance.wdContentControlTags) && !x.Color.Equals(WdColor.wdColorAutomatic)).ToList().Except(contentControls));
            });
        }

        /// <summary>
        /// Menu to launch Wizard feature.
        /// </summary>
        /// <param name="PobjRibbonControl"></param>
        public void AddWizard(IRibbonControl PobjRibbonControl)
        {
            // Screen updating and track revisions are captured at entry so that the finally block
            // can restore them.
            bool PbScreenUpdate = Globals.ThisAddIn.Application.ScreenUpdating;
            bool PbIsCustomUndoRecordStarted = false;
            bool PbDisabledTrackRevisions = Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions;
            bool blTrackRevision = false;
            try
            {
                Document LobjCurrentDocument = Globals.ThisAddIn.Application.ActiveDocument;
                // Co-authored documents are refused before any state changes. The finally block
                // still runs on this return.
                if (Utility.IsDocumentInCoAuthoring(LobjCurrentDocument))
                {
                    MessageBox.Show(Resources.ICMAddIn_AlertMessage_CoAuthoredDocument
                                , Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                    return;
                }

                // Confirmation is only asked when track revisions are on. If the user declines,
                // the method returns before the wizard opens.
                if (PbDisabledTrackRevisions)
                {
                    blTrackRevision = Utility.ConfirmDisableTrackChanges(Globals.ThisAddIn.Application.ActiveDocument, PbDisabledTrackRevisions);
                    if (!blTrackRevision)
                        return;
                }
                // Raised for the life of the wizard and lowered again in the finally block,
                // whatever the outcome.
                Globals.ThisAddIn.MbIsAddCCAllowed = true;
                if (Utility.HasActiveDocument(LobjCurrentDocument.Application))
                {
                    // Picks the wizard whose Name matches the ribbon control's Tag, ignoring case,
                    // from the variables read under "urn:cpt:variables".
                    Wizard wizardobj = Utility.GetVariables(LobjCurrentDocument, "urn:cpt:variables").Wizard.Where(x => x.Name.Equals(PobjRibbonControl.Tag, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();

                    using (frmWizard frmwizard = new frmWizard())
                    {
                        frmwizard.StartPosition = FormStartPosition.CenterScreen;
                        // The heading and title texts act as format strings, with the wizard name
                        // filling placeholder {0}.
                        frmwizard.ucHeaddingBar.lblTitle.Text = string.Format(frmwizard.ucHeaddingBar.lblTitle.Text, wizardobj.WizardName);
                        frmwizard.ucTitleBar.Title.Text = string.Format(frmwizard.ucTitleBar.Title.Text, wizardobj.WizardName);
                        frmwizard.Text = Properties.Resources.frmWizardTitle_lblTitle;

                        frmwizard.ucTitleBar.IconImageBox.Image = Properties.Resources.ASCube_16xLG;
                        frmwizard.ucHeaddingBar.IconImageBox.Image = Properties.Resources.OEWizard32xLG;
                        frmwizard.ucHeaddingBar.lblStepDesc.Visible = true;
                        frmwizard.Wizard = wizardobj;
                        // Falls back to the default description text when the wizard has none.
                        frmwizard.ucHeaddingBar.lblStepDesc.Text = !string.IsNullOrEmpty(wizardobj.WizardDescription) ? wizardobj.WizardDescription :
                            Properties.Resources.frmWizardDec_lblDescription;

                        frmwizard.WindowState = FormWindowState.Maximized;
                        frmwizard.ShowDialog();

                        // MsParentContentControl is static on frmWizard and is read after the
                        // dialog closes. When it names an ID, the control with that ID is selected
                        // and scrolled into view.
                        if (!string.IsNullOrEmpty(frmWizard.MsParentContentControl))
                        {
                            var parentContentControl = LobjCurrentDocument.ContentControls.OfType<ContentControl>().FirstOrDefault(x => !string.IsNullOrEmpty(x.ID) && x.ID.Equals(frmWizard.MsParentContentControl));
                            if (parentContentControl != null)
                            {
                                parentContentControl.Range.Select();
                                Globals.ThisAddIn.Application.ActiveWindow.ScrollIntoView(parentContentControl.Range);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "AddVariableSet", exception.ToString(), LogLevel.Error, true);
            }
            finally
            {
                Globals.ThisAddIn.MbIsAddCCAllowed = false;
                // Turns track revisions back on only if the user agreed to disable them and the
                // setting now differs from its value at entry.
                if (blTrackRevision && PbDisabledTrackRevisions != Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions)
                {
                    Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions = true;
                }
                if (PbIsCustomUndoRecordStarted)
                {
                    Globals.ThisAddIn.Application.UndoRecord.EndCustomRecord();
                }

                // Screen updating is turned back on only if it was on when the handler started.
                if (PbScreenUpdate)
                {
                    Globals.ThisAddIn.Application.ScreenUpdating = true;
                }
            }
        }

        #region "Readability Statistic"

        /// <summary>
        /// Gets the Readability Statistic
        /// </summary>
        /// <param name="PobjRibbonControl"></param>
        public void ReadabilityStatistic_Clicked(IRibbonControl PobjRibbonControl)
        {
            // Uses the selected text. If the selection is empty but lies in a content control, the
            // whole control's text is used. Placeholder text and an empty selection outside any
            // control are both rejected with a warning.
            string text = string.Empty;
            // Determine the range to check the grammar in.
            ContentControl LobjContentControl = null;
            // The wait cursor is set before the checks below. The finally block that restores the
            // normal cursor covers only the part from the try onward.
            Globals.ThisAddIn.Application.System.Cursor = WdCursorType.wdCursorWait;
            text = Globals.ThisAddIn.Application.Selection.Range.Text;
            LobjContentControl = Globals.ThisAddIn.Application.Selection.Range.ParentContentControl;
            if (LobjContentControl != null)
            {
                if (LobjContentControl.ShowingPlaceholderText == true)
                {
                    MessageBox.Show("You must select content or place the cursor in a content control to get readability statistics.", "WELVANIX Readability Statistics", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Inside a control, a non-empty selection takes priority over the control's full
                // text.
                if (String.IsNullOrEmpty(text))
                {
                    text = LobjContentControl.Range.Text;
                }
            }
            else if (String.IsNullOrEmpty(text))
            {
                MessageBox.Show("You must select content or place the cursor in a content control to get readability statistics.", "WELVANIX Readability Statistics", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Add a new document and run a readability statistics on it.
            Document readabilityDoc = null;
            try
            {
                // Statistics are computed on a hidden new document that holds only the chosen
                // text, so the rest of the active document does not affect the figures.
                readabilityDoc = Globals.ThisAddIn.Application.Documents.Add(Visible: false);
                readabilityDoc.Content.Paragraphs.Add().Range.Text = text;

                using (frmReadabilityStatistic frmReadability = new frmReadabilityStatistic())
                {
                    frmReadability.StartPosition = FormStartPosition.CenterScreen;
                    frmReadability.Text = Properties.Resources.frmReadability_lblDescription;
                    frmReadability.ucTitleBar.IconImageBox.Image = Properties.Resources.readability_icon_16;
                    frmReadability.ucPageHead.IconImageBox.Image = Properties.Resources.readability_icon_32;
                    frmReadability.ucPageHead.lblStepDesc.Visible = true;
                    frmReadability.ucPageHead.pbHelp.Visible = false;
                    frmReadability.ucPageHead.lblStepDesc.Text = Properties.Resources.ReadabilityStatistics_Description;
                    // The statistics come from the hidden document, which stays open until the
                    // finally block, so they remain readable while the dialog is shown.
                    frmReadability.ReadabilityStatistics = readabilityDoc.ReadabilityStatistics;
                    frmReadability.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "ReadabilityStatistic_Clicked", ex.ToString(), LogLevel.Error, true);

            }
            finally
            {
                if (readabilityDoc != null)
                {
                    // Closes the scratch document without saving, even when the dialog or setup
                    // throws.
                    readabilityDoc.Close(WdSaveOptions.wdDoNotSaveChanges);
                }

                Globals.ThisAddIn.Application.System.Cursor = WdCursorType.wdCursorNormal;
            }
        }
        #endregion

        #region " Document Update "

        /// <summary>
        /// To update the fields inside the document.
        /// </summary>
        /// <param name="PobjRibbonControl"></param>
        public void DocumentUpdate_Clicked(IRibbonControl PobjRibbonControl)
        {
            try
            {
                // A null result from the protection or read-only check ends the handler without
                // updating anything.
                if (ThisAddIn.IsProtectedOrReadOnlyDocument(true) == null)
                {
                    return;
                }

                Document LobjCurrentDocument = Globals.ThisAddIn.Application.ActiveDocument;
                if (LobjCurrentDocument != null)
                {
                    // Updates the fields in the document's Fields collection and then shows the
                    // confirmation message.
                    LobjCurrentDocument.Fields.Update();
                    MessageBox.Show(Resources.RibbonButton_DocumentUpdate_MessageAfterUpdate, Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                }
            }
            catch (Exception exception)
            {
                // Failures are logged. Unlike the other handlers here, it passes false as the last
                // logging argument.
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "DocumentUpdate_Clicked", exception.ToString(), LogLevel.Error, false);
            }
        }
        #endregion

        /// <summary>
        /// Creates a new worker on each click and stores it in the shared MobjBackgroundWorker
        /// field, replacing the earlier reference. DoWork runs off the UI thread, with progress
        /// reporting and cancellation enabled. The handler returns at once without waiting for the
        /// work to finish.
        /// </summary>
        public void RegistryTool_Clicked(IRibbonControl PobjRibbonControl)
        {
            MobjBackgroundWorker = new BackgroundWorker();
            MobjBackgroundWorker.DoWork += MobjBackgroundWorker_DoWork;
            MobjBackgroundWorker.WorkerReportsProgress = true;
            MobjBackgroundWorker.WorkerSupportsCancellation = true;
            MobjBackgroundWorker.RunWorkerAsync();

        }
    }
}
