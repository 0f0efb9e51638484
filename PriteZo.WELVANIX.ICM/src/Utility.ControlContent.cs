/*
 * Static helpers for a Word add-in that read, compare and copy the content of content controls
 * that share a variable's titles. They also edit custom XML attributes. The sync methods follow
 * one pattern: save the document's Track Changes state and each control's content lock, unlock and
 * write, then put both back in finally or catch blocks. Text, drop-down and check box controls are
 * written through Range.Text, list entries or Checked. Picture controls are wrapped as VSTO
 * picture controls, and their image is copied as a bitmap scaled to the source's size. Before a
 * control is wrapped again, any VSTO wrapper it already has in the import document or the active
 * document's Controls collection is removed, so the later Add call can register a new wrapper.
 */
using log4net;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM;
using PriteZo.WELVANIX.ICM.Properties;

namespace PriteZo.WELVANIX.ICM
{
    public static partial class Utility
    {
        #region Methods

        /// <summary>
        /// Builds one TitleDetails per distinct control title for the variable, sorted by
        /// ParentIndex and then ChildIndex. For each title, the first control in that title's group
        /// supplies the optional preview. Any exception is logged and whatever list was built so
        /// far is returned, which may be partial and unsorted.
        /// </summary>
        public static List<TitleDetails> GetOrderedListOfTitleDetailsForVariable(Document PobjDocument,
           string PsVariableName, bool PbIncludePreviewText = false)
        {
            // A null document means the active document is used for the lookup. The window and
            // view state are still read from the application's active window.
            if (PobjDocument == null)
            {
                PobjDocument = Globals.ThisAddIn.Application.ActiveDocument;
            }

            List<TitleDetails> LobjList = new();
            bool LbIsWord2010OrOlder = false;
            bool LbShowRevision = false;
            bool LbChangeDocView = false;
            WdRevisionsView LobjRevisionsView = WdRevisionsView.wdRevisionsViewFinal;
            WdRevisionsMarkup LobjMarkup = WdRevisionsMarkup.wdRevisionsMarkupNone;

            // Screen updating is captured here and restored in finally only if it was on, so a
            // caller that had turned it off keeps it off.
            bool LbActiveWindowScreenUpdatingSetting = (Globals.ThisAddIn.Application.ScreenUpdating);
            try
            {
                Window LobjActiveWindow = Globals.ThisAddIn.Application.ActiveWindow;
                LbIsWord2010OrOlder = IsWord2010OrOlder();

                // Word 2010 and older keep revision display on Document.ShowRevisions and
                // View.RevisionsView. Newer versions use View.ShowRevisionsAndComments and
                // View.RevisionsFilter. The markup setting is only read on newer versions, and
                // older versions keep the wdRevisionsMarkupNone default.
                LbShowRevision = LbIsWord2010OrOlder ? LobjActiveWindow.Document.ShowRevisions : LobjActiveWindow.View.ShowRevisionsAndComments;
                LobjRevisionsView = LbIsWord2010OrOlder ? LobjActiveWindow.View.RevisionsView : LobjActiveWindow.View.RevisionsFilter.View;
                LobjMarkup = LbIsWord2010OrOlder ? WdRevisionsMarkup.wdRevisionsMarkupNone : LobjActiveWindow.View.RevisionsFilter.Markup;

                // The view is switched only when preview text is wanted and the document has
                // revisions, because that is when the captured text depends on the view. Screen
                // updating is turned off first so the switch doesn't flicker.
                if (PbIncludePreviewText && PobjDocument.Revisions.Count > 0)
                {
                    if (LbActiveWindowScreenUpdatingSetting)
                    {
                        Globals.ThisAddIn.Application.ScreenUpdating = false;
                    }
                    LbChangeDocView = ChangeViewToCaptureTextFromFinalView(LobjActiveWindow, null, LbIsWord2010OrOlder);
                }

                // Controls are grouped by Title, so several controls with the same title give a
                // single entry, and only the first control of each group is read.
                foreach (var LobjCCGroup in GetContentControlsForVariable(PobjDocument, PsVariableName, null, null).GroupBy(LobjCC => LobjCC.Title))
                {
                    ContentControl LobjCC = LobjCCGroup.FirstOrDefault();
                    TitleDetails LobjDetails = new(LobjCC.Title);
                    if (PbIncludePreviewText)
                    {
                        LobjDetails.PreviewText = GetPreviewText(LobjCC);
                    }
                    LobjList.Add(LobjDetails);
                }

                // Example: titles that yield (ParentIndex, ChildIndex) of (2,1), (1,2) and (1,1)
                // come out in the order (1,1), (1,2), (2,1).
                LobjList = LobjList.OrderBy(LobjTitleDetails => LobjTitleDetails.ParentIndex).ThenBy(LobjTitleDetails => LobjTitleDetails.ChildIndex).ToList();
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "GetOrderedListOfTitleDetailsForVariable", ex.ToString(), LogLevel.ERROR);
            }
            finally
            {
                // The saved view settings are put back only when
                // ChangeViewToCaptureTextFromFinalView reported that it changed the view. This
                // runs even if the loop threw.
                if (LbChangeDocView)
                {
                    // revert to original mode
                    Window LobjActiveWindow = Globals.ThisAddIn.Application.ActiveWindow;
                    ResetView(LobjActiveWindow, LbShowRevision, LbIsWord2010OrOlder, LobjRevisionsView, LobjMarkup);
                }
                if (LbActiveWindowScreenUpdatingSetting)
                {
                    Globals.ThisAddIn.Application.ScreenUpdating = LbActiveWindowScreenUpdatingSetting;
                }
            }

            return LobjList;
        }

        /// <summary>
        /// Returns the empty string for a null control and a single space for a control with no
        /// usable text. Otherwise it returns the XML-escaped text, cut to 128 characters plus "..."
        /// when longer. Example: a 200-character escaped string becomes its first 128 characters
        /// plus "...", 131 characters in all.
        /// </summary>
        public static string GetPreviewText(ContentControl PobjContentControl)
        {
            string LsPreview = string.Empty;
            if (PobjContentControl != null)
            {
                LsPreview = GetPlainTextContentFromContentControl(PobjContentControl);
                if (!string.IsNullOrEmpty(LsPreview))
                {
                    // Escaping happens before truncation, so the 128-character limit counts
                    // escaped characters: an "&" in the text counts as the five characters of
                    // "&amp;".
                    LsPreview = GetEncodedString(LsPreview);

                    if (LsPreview.Length > 128)
                    {
                        LsPreview = LsPreview.Substring(0, 128);

                        LsPreview = LsPreview + "...";
                    }
                }
                // A control whose text is empty or placeholder-only gets one space rather than an
                // empty string.
                if (string.IsNullOrEmpty(LsPreview))
                {
                    LsPreview = " ";
                }
            }
            return LsPreview;
        }

        /// <summary>
        /// Escapes a string for XML by setting it as the text of a throw-away attribute and reading
        /// the markup back. Characters such as &amp; and &lt; become entities, and double quotes
        /// are then also replaced with &amp;quot;.
        /// </summary>
        public static string GetEncodedString(string PsString)
        {
            XmlDocument LobjXMLDoc = new();
            XmlAttribute LobjXMLNode = LobjXMLDoc.CreateAttribute(Resources.Temp);
            LobjXMLNode.InnerText = PsString;
            PsString = LobjXMLNode.InnerXml.Replace("\"", "&quot;");
            return PsString;
        }

        /// <summary>
        /// Returns an empty string for a null control, for text that is null, empty or whitespace
        /// only, and while the control shows its placeholder. Otherwise it returns the range text
        /// after the Regex.Replace call.
        /// </summary>
        public static string GetPlainTextContentFromContentControl(ContentControl PobjContentControl)
        {
            string LsContent = string.Empty;
            if (PobjContentControl != null)
            {
                LsContent = (string.IsNullOrEmpty(PobjContentControl.Range.Text) ||
                    string.IsNullOrWhiteSpace(PobjContentControl.Range.Text) || PobjContentControl.ShowingPlaceholderText)
                    ? ""
                    : Regex.Replace(PobjContentControl.Range.Text, "", "", RegexOptions.Compiled);
            }
            return LsContent;
        }

        /// <summary>
        /// Returns every control in the document with exactly this title, sorted by Range.Start so
        /// the list follows document order.
        /// </summary>
        public static List<ContentControl> GetContentControlsByTitle(Document PobjDocument, string PsTitle)
        {
            List<ContentControl> mListContentControl = new();


            return PobjDocument.SelectContentControlsByTitle(PsTitle).OfType<ContentControl>().OrderBy(x => x.Range.Start).ToList();
        }

        /// <summary>
        /// Writes one control from either an explicit string or a source control; PsContent wins
        /// when both are given. Nothing happens unless the target is non-null and at least one of
        /// the two sources is given. Track Changes and the target's content lock are turned off for
        /// the write and put back afterwards.
        /// </summary>
        public static void SetContentToControl(ContentControl PobjContentControl, ContentControl PobjContentControlToSyncWith, string PsContent = null)
        {
            bool lbTrackRevision = false;
            bool lbPrevLockContent = false;
            try
            {
                if (PobjContentControl != null && (PsContent != null || PobjContentControlToSyncWith != null))
                {
                    lbTrackRevision = Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions;
                    if (lbTrackRevision)
                    {
                        Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions = false;
                    }

                    lbPrevLockContent = PobjContentControl.LockContents;
                    PobjContentControl.LockContents = false;

                    string LsContent = string.Empty;
                    if (PsContent == null && PobjContentControlToSyncWith != null)
                    {
                        // A source that is showing its placeholder gives empty text, so the
                        // placeholder wording is never copied in as real content.
                        LsContent = PobjContentControlToSyncWith.ShowingPlaceholderText ? string.Empty : PobjContentControlToSyncWith.Range.Text;
                    }
                    else if (PsContent != null)
                    {
                        LsContent = PsContent;
                    }

                    if (PobjContentControl.Type == WdContentControlType.wdContentControlDropdownList)
                    {
                        // For drop-downs the text picks the list entry with the same value,
                        // compared case-insensitively; if no entry matches, the selection is left
                        // as it was.
                        SetDropDownEntry(PobjContentControl, LsContent);
                    }
                    else if (PobjContentControl.Type == WdContentControlType.wdContentControlCheckBox)
                    {
                        // Check boxes ignore PsContent: the state comes only from the source
                        // control, and with no source the box is cleared.
                        PobjContentControl.Checked = (PobjContentControlToSyncWith != null && PobjContentControlToSyncWith.Checked);
                    }
                    else
                    {
                        if ((Globals.ThisAddIn.MobjToolsImportWordDocument == null ? Globals.Factory.GetVstoObject(Globals.ThisAddIn.Application.ActiveDocument)
                                        : Globals.ThisAddIn.MobjToolsImportWordDocument).Controls.Contains(PobjContentControl))
                        {
                            (Globals.ThisAddIn.MobjToolsImportWordDocument == null ? Globals.Factory.GetVstoObject(Globals.ThisAddIn.Application.ActiveDocument)
                                        : Globals.ThisAddIn.MobjToolsImportWordDocument).Controls.Remove(PobjContentControl);
                        }
                        // The text is written only after the control's existing VSTO wrapper has
                        // been taken out of the Controls collection.
                        PobjContentControl.Range.Text = LsContent;
                    }

                    PobjContentControl.LockContents = lbPrevLockContent;

                    Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions = lbTrackRevision;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "SetContentToControl", ex.ToString(), LogLevel.ERROR);
                // On failure the lock and Track Changes are switched back on only if they were on
                // before; an unlocked control or tracking that was off is left unchanged.
                if (lbPrevLockContent)
                {
                    PobjContentControl.LockContents = true;
                }
                if (lbTrackRevision)
                {
                    Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions = true;
                }
            }
        }

        /// <summary>
        /// Wraps the control as a VSTO drop-down list control and selects the first entry whose
        /// Value equals the choice, ignoring case. Each call registers the wrapper under a new GUID
        /// name, so the name never clashes with a wrapper already in the Controls collection.
        /// </summary>
        public static void SetDropDownEntry(ContentControl PobjContentControl, string PsChoice)
        {
            foreach (ContentControlListEntry LobjEntry in (Globals.ThisAddIn.MobjToolsImportWordDocument == null ? Globals.Factory.GetVstoObject(Globals.ThisAddIn.Application.ActiveDocument)
                                        : Globals.ThisAddIn.MobjToolsImportWordDocument).Controls.AddDropDownListContentControl(PobjContentControl, Guid.NewGuid().ToString()).DropDownListEntries)
            {
                if (LobjEntry.Value.Equals(PsChoice, StringComparison.OrdinalIgnoreCase))
                {
                    LobjEntry.Select();
                    break;
                }
            }
        }

        /// <summary>
        /// Copies the source control's content to every control in the list, other than the source
        /// itself except during a Word import. The work is done only when syncing is allowed, the
        /// list is non-empty and the source is set. It also needs one of two cases: an import in
        /// progress, or at least two controls where either no check is asked for or
        /// IsContentUpdated finds the source differs from the first other control. Example: two
        /// controls with equal text and PbCheckForContentUpdated true leave the document untouched.
        /// </summary>
        public static void SetContentToContentControls(List<ContentControl> PobjContentControls, ContentControl PobjContentControlToSyncWith, bool PbCheckForContentUpdated)
        {
            bool lbIsCustomRecordingOpen = false;
            bool lbOriginalTrackChanges = GetTrackRevisions();
            try
            {
                if (!Globals.ThisAddIn.MbIsContentControlSyncAllowed)
                {
                    return;
                }
                if (PobjContentControls != null && PobjContentControls.Count > 0 && PobjContentControlToSyncWith != null &&
                    (Globals.ThisAddIn.MbIsWordImportInProgress || (PobjContentControls.Count > 1 && (!PbCheckForContentUpdated ||
                    IsContentUpdated(PobjContentControlToSyncWith, PobjContentControls.FirstOrDefault(LobjCC => !LobjCC.ID.Equals(PobjContentControlToSyncWith.ID)))))))
                {
                    // When the version test passes and no custom undo record is open, one is
                    // started so all the writes below undo as a single step. The flag makes sure
                    // finally closes only a record opened here.
                    if (!Globals.ThisAddIn.Application.Version.StartsWith(Resources.Addin_Version) && !Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord)
                    {
                        string LsRange = PobjContentControlToSyncWith.Range.Characters.First.WordOpenXML;
                        Globals.ThisAddIn.Application.UndoRecord.StartCustomRecord(Resources.CPTClipboardActionName);
                        lbIsCustomRecordingOpen = true;
                    }

                    Document LobjActiveDocument = Globals.ThisAddIn.Application.ActiveDocument;
                    bool lbShowingPlaceHolderText = PobjContentControlToSyncWith.ShowingPlaceholderText;
                    // An empty string stands in for the source's text while it shows its
                    // placeholder, and the placeholder itself is copied separately further down.
                    string LsContent = lbShowingPlaceHolderText ? string.Empty : PobjContentControlToSyncWith.Range.Text;

                    // The first control with Tags appearance is the model: its color and
                    // appearance are copied to every control in the list, the source included,
                    // before any content is written.
                    ContentControl LobjPlaceholderTextContentControl = PobjContentControls.Where(x => x.Appearance == WdContentControlAppearance.wdContentControlTags).FirstOrDefault();

                    foreach (ContentControl LobjContentControl in PobjContentControls)
                    {
                        bool lbForceContentUpdate = false;
                        bool lbPrevLockContent = false;
                        try
                        {
                            if (LobjPlaceholderTextContentControl != null)
                            {
                                LobjContentControl.Color = LobjPlaceholderTextContentControl.Color;
                                LobjContentControl.Appearance = LobjPlaceholderTextContentControl.Appearance;
                            }

                            // The source is skipped unless an import is in progress; during an
                            // import it is rewritten like every other control.
                            if (!(PobjContentControlToSyncWith.ID.Equals(LobjContentControl.ID, StringComparison.OrdinalIgnoreCase) && !Globals.ThisAddIn.MbIsWordImportInProgress))
                            {
                                lbPrevLockContent = LobjContentControl.LockContents;
                                LobjContentControl.LockContents = false;

                                if (LobjContentControl.Type == WdContentControlType.wdContentControlDropdownList)
                                {
                                    SetDropDownEntry(LobjContentControl, LsContent);
                                }
                                else if (LobjContentControl.Type == WdContentControlType.wdContentControlCheckBox)
                                {
                                    LobjContentControl.Checked = PobjContentControlToSyncWith.Checked;
                                }
                                else
                                {
                                    // In primary headers and footers, text is written with Track
                                    // Changes briefly off whenever it was on at the start, so the
                                    // copy there is not recorded as a revision.
                                    if (lbOriginalTrackChanges && (LobjContentControl.Range.StoryType == WdStoryType.wdPrimaryHeaderStory || LobjContentControl.Range.StoryType == WdStoryType.wdPrimaryFooterStory))
                                    {
                                        LobjActiveDocument.TrackRevisions = false;
                                        LobjContentControl.Range.Text = LsContent;
                                        LobjActiveDocument.TrackRevisions = true;
                                    }
                                    else
                                    {
                                        // When the source is only showing a placeholder and
                                        // tracking was on, the text is first written with tracking
                                        // off and then written again with tracking on. The flag
                                        // also makes finally switch tracking back on if this write
                                        // throws.
                                        if (lbShowingPlaceHolderText && lbOriginalTrackChanges)
                                        {
                                            LobjActiveDocument.TrackRevisions = false;
                                            lbForceContentUpdate = true;
                                        }

                                        if ((Globals.ThisAddIn.MobjToolsImportWordDocument == null ? Globals.Factory.GetVstoObject(Globals.ThisAddIn.Application.ActiveDocument)
                                            : Globals.ThisAddIn.MobjToolsImportWordDocument).Controls.Contains(LobjContentControl))
                                        {
                                            (Globals.ThisAddIn.MobjToolsImportWordDocument == null ? Globals.Factory.GetVstoObject(Globals.ThisAddIn.Application.ActiveDocument)
                                            : Globals.ThisAddIn.MobjToolsImportWordDocument).Controls.Remove(LobjContentControl);
                                        }
                                        LobjContentControl.Range.Text = LsContent;

                                        if (lbForceContentUpdate)
                                        {
                                            LobjActiveDocument.TrackRevisions = true;
                                            LobjContentControl.Range.Text = LsContent;
                                        }
                                        if (lbShowingPlaceHolderText)
                                        {
                                            // The placeholder wording comes from the source's
                                            // PlaceholderText building block when it has one.
                                            // Otherwise it is the source's visible range text with
                                            // trailing paragraph marks trimmed.
                                            string LsPlaceholderText = PobjContentControlToSyncWith.PlaceholderText != null ? PobjContentControlToSyncWith.PlaceholderText.Value : PobjContentControlToSyncWith.Range.Text.TrimEnd('\r');
                                            LobjContentControl.SetPlaceholderText(null, null, LsPlaceholderText);
                                        }
                                    }
                                }

                                LobjContentControl.LockContents = lbPrevLockContent;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure on one control is logged and the loop goes on to the next,
                            // so one bad control does not stop the rest from syncing.
                            Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "SetContentToContentControls", ex.ToString(), LogLevel.ERROR);
                            if (lbPrevLockContent)
                            {
                                LobjContentControl.LockContents = true;
                            }
                        }
                        finally
                        {
                            if (lbForceContentUpdate && !LobjActiveDocument.TrackRevisions)
                            {
                                LobjActiveDocument.TrackRevisions = true;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "SetContentToContentControls", ex.ToString(), LogLevel.ERROR);
            }
            finally
            {
                // Track Changes is put back to its value at entry whatever path was taken,
                // including the early return when syncing is not allowed.
                if (lbOriginalTrackChanges != Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions)
                {
                    Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions = lbOriginalTrackChanges;
                }
                if (lbIsCustomRecordingOpen)
                {
                    Globals.ThisAddIn.Application.UndoRecord.EndCustomRecord();
                }
            }
        }

        /// <summary>
        /// Copies the picture shown in the source control into one target control. If tracking is
        /// on, ConfirmDisableTrackChanges must return true, otherwise the method returns without
        /// changes. Tracking is then switched off for the copy and back on in finally.
        /// </summary>
        public static void SetImageToControl(Document PobjDocument, ContentControl PobjContentControl, ContentControl PobjContentControlToSyncWith)
        {
            bool lbIsRecordingCustomRecord = Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord;
            bool lbTrackChanges = Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions;
            bool lbShowRevisions = false;
            try
            {
                if (PobjContentControl != null && PobjContentControlToSyncWith != null)
                {
                    if (lbTrackChanges)
                    {
                        lbShowRevisions = ConfirmDisableTrackChanges(PobjDocument, lbTrackChanges);
                        if (!lbShowRevisions)
                        {
                            return;
                        }
                    }

                    Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions = false;

                    // When no import document exists, the active document is wrapped here and
                    // disposed at the end of the block. The import document is used as is, and
                    // because the expression gives null in that case it is not disposed.
                    using (Microsoft.Office.Tools.Word.Document LobjOwnedDocument = Globals.ThisAddIn.MobjToolsImportWordDocument == null ? Globals.Factory.GetVstoObject(PobjDocument)
                                    : null)
                    {
                        Microsoft.Office.Tools.Word.Document LobjDocument = LobjOwnedDocument ?? Globals.ThisAddIn.MobjToolsImportWordDocument;
                        if ((Globals.ThisAddIn.MobjToolsImportWordDocument == null ? Globals.Factory.GetVstoObject(Globals.ThisAddIn.Application.ActiveDocument)
                                        : Globals.ThisAddIn.MobjToolsImportWordDocument).Controls.Contains(PobjContentControlToSyncWith))
                        {
                            (Globals.ThisAddIn.MobjToolsImportWordDocument == null ? Globals.Factory.GetVstoObject(Globals.ThisAddIn.Application.ActiveDocument)
                                        : Globals.ThisAddIn.MobjToolsImportWordDocument).Controls.Remove(PobjContentControlToSyncWith);
                        }
                        try
                        {
                            // The source is wrapped as a picture control so its image can be read
                            // as an Image object.
                            Microsoft.Office.Tools.Word.PictureContentControl LobjPictureCC = LobjDocument.Controls.AddPictureContentControl(PobjContentControlToSyncWith, Guid.NewGuid().ToString());
                            Bitmap LobjBmp = null;
                            float lfHeight = 0;
                            float lfWidth = 0;
                            // A source showing its placeholder leaves the bitmap null, so the
                            // target gets a null image.
                            if (!PobjContentControlToSyncWith.ShowingPlaceholderText)
                            {
                                // The inline shape's size is divided by the zoom factor before the
                                // bitmap is made. Example: a 200 by 100 shape at 150% zoom gives a
                                // scale of 1.5 and a 133 by 66 bitmap (Convert.ToInt16 rounds
                                // 133.3 and 66.7). Sizes outside the Int16 range throw, and the
                                // empty catch below swallows that.
                                float lfScale = PobjDocument.Application.ActiveWindow.View.Zoom.Percentage / 100f;

                                // InlineShapes is 1-based, so index 1 is the first picture in the
                                // control.
                                InlineShape LobjInlineShape = PobjContentControlToSyncWith.Range.InlineShapes[1];
                                lfWidth = (LobjInlineShape.Width / lfScale);
                                lfHeight = (LobjInlineShape.Height / lfScale);
                                LobjBmp = new Bitmap(LobjPictureCC.Image, (int)Convert.ToInt16(lfWidth), (int)Convert.ToInt16(lfHeight));
                            }

                            if ((Globals.ThisAddIn.MobjToolsImportWordDocument == null ? Globals.Factory.GetVstoObject(Globals.ThisAddIn.Application.ActiveDocument)
                                        : Globals.ThisAddIn.MobjToolsImportWordDocument).Controls.Contains(PobjContentControl))
                            {
                                (Globals.ThisAddIn.MobjToolsImportWordDocument == null ? Globals.Factory.GetVstoObject(Globals.ThisAddIn.Application.ActiveDocument)
                                        : Globals.ThisAddIn.MobjToolsImportWordDocument).Controls.Remove(PobjContentControl);
                            }
                            Microsoft.Office.Tools.Word.PictureContentControl LobjPictureCC1 = LobjDocument.Controls.AddPictureContentControl(PobjContentControl, Guid.NewGuid().ToString());

                            if (!Globals.ThisAddIn.Application.Version.StartsWith(Resources.Addin_Version) && !Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord)
                            {
                                Globals.ThisAddIn.Application.UndoRecord.StartCustomRecord(Resources.CPTClipboardActionName);
                            }
                            LobjPictureCC1.Image = LobjBmp;

                            InlineShape LobjImage = LobjPictureCC1.Range.InlineShapes[1];
                            InlineShape LobjImage1 = LobjPictureCC.Range.InlineShapes[1];
                            // The bitmap's pixel size is not used for display: the target's
                            // picture is given the same width and height as the source's inline
                            // shape.
                            LobjImage.Width = LobjImage1.Width;
                            LobjImage.Height = LobjImage1.Height;
                        }
                        catch
                        {

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "SetImageToControl", ex.ToString(), LogLevel.ERROR);
            }
            finally
            {
                // Tracking is switched back on only if the user confirmed turning it off and it is
                // now off.
                if (lbShowRevisions && lbTrackChanges != Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions)
                {
                    Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions = true;
                }

                // The custom undo record is ended whenever none was open at entry, which also
                // closes the one started inside the try block.
                if (!lbIsRecordingCustomRecord)
                {
                    Globals.ThisAddIn.Application.UndoRecord.EndCustomRecord();
                }
            }
        }

        /// <summary>
        /// Copies the source's picture into every other control in the list and needs at least two
        /// controls. It uses the same confirm-and-disable handling for Track Changes, the same
        /// choice of VSTO document and the same zoom-scaled bitmap as SetImageToControl.
        /// </summary>
        public static void SetContentToImageContentControls(Document PobjDocument, List<ContentControl> PobjContentControls, ContentControl PobjContentControlToSyncWith)
        {
            bool lbIsRecordingCustomRecord = Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord;
            bool lbTrackChanges = Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions;
            bool lbShowRevisions = false;
            try
            {
                if (PobjContentControls != null && PobjContentControls.Count > 1 && PobjContentControlToSyncWith != null)
                {
                    if (lbTrackChanges)
                    {
                        lbShowRevisions = ConfirmDisableTrackChanges(PobjDocument, lbTrackChanges);
                        if (!lbShowRevisions)
                        {
                            return;
                        }
                    }
                    Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions = false;

                    using (Microsoft.Office.Tools.Word.Document LobjOwnedDocument = (Globals.ThisAddIn.MobjToolsImportWordDocument == null ? Globals.Factory.GetVstoObject(PobjDocument)
                                    : null))
                    {
                        Microsoft.Office.Tools.Word.Document LobjDocument = LobjOwnedDocument ?? Globals.ThisAddIn.MobjToolsImportWordDocument;
                        Microsoft.Office.Tools.Word.PictureContentControl LobjPictureCC = LobjDocument.Controls.AddPictureContentControl(PobjContentControlToSyncWith, Guid.NewGuid().ToString());
                        Bitmap LobjBmp = null;
                        float lfHeight = 0;
                        float lfWidth = 0;
                        if (!PobjContentControlToSyncWith.ShowingPlaceholderText)
                        {
                            float lfScale = PobjDocument.Application.ActiveWindow.View.Zoom.Percentage / 100f;

                            InlineShape LobjInlineShape = PobjContentControlToSyncWith.Range.InlineShapes[1];
                            lfWidth = (LobjInlineShape.Width / lfScale);
                            lfHeight = (LobjInlineShape.Height / lfScale);
                            LobjBmp = new Bitmap(LobjPictureCC.Image, (int)Convert.ToInt16(lfWidth), (int)Convert.ToInt16(lfHeight));
                        }

                        // During an import the whole source range is also copied to the clipboard,
                        // and each target pastes it below.
                        if (Globals.ThisAddIn.MbIsWordImportInProgress)
                        {
                            PobjContentControlToSyncWith.Range.Copy();
                        }

                        // A custom undo record is started unless the version starts with this
                        // prefix or a record is already open.
                        if (!Globals.ThisAddIn.Application.Version.StartsWith("12") && !Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord)
                        {
                            Globals.ThisAddIn.Application.UndoRecord.StartCustomRecord(Resources.CPTClipboardActionName);
                        }

                        foreach (ContentControl LobjContentControl in PobjContentControls)
                        {
                            // The source is skipped unless an import is in progress, as in
                            // SetContentToContentControls.
                            if (!(PobjContentControlToSyncWith.ID.Equals(LobjContentControl.ID, StringComparison.OrdinalIgnoreCase) && !Globals.ThisAddIn.MbIsWordImportInProgress))
                            {
                                if ((Globals.ThisAddIn.MobjToolsImportWordDocument == null ? Globals.Factory.GetVstoObject(Globals.ThisAddIn.Application.ActiveDocument)
                                        : Globals.ThisAddIn.MobjToolsImportWordDocument).Controls.Contains(LobjContentControl))
                                {
                                    (Globals.ThisAddIn.MobjToolsImportWordDocument == null ? Globals.Factory.GetVstoObject(Globals.ThisAddIn.Application.ActiveDocument)
                                        : Globals.ThisAddIn.MobjToolsImportWordDocument).Controls.Remove(LobjContentControl);
                                }
                                Microsoft.Office.Tools.Word.PictureContentControl LobjPictureCC1 = LobjDocument.Controls.AddPictureContentControl(LobjContentControl, Guid.NewGuid().ToString());
                                // The wrapper's content lock is saved and cleared for the write,
                                // and put back in finally even when the write throws.
                                bool lbContentLock = LobjPictureCC1.LockContents;
                                LobjPictureCC1.LockContents = false;
                                try
                                {
                                    // An existing picture is deleted before the new one is set; a
                                    // control that only shows its placeholder has no picture to
                                    // delete.
                                    if (!LobjContentControl.ShowingPlaceholderText)
                                    {
                                        LobjPictureCC1.Range.InlineShapes[1].Delete();
                                    }
                                    if (LobjBmp != null)
                                    {
                                        LobjPictureCC1.Image = LobjBmp;

                                        InlineShape LobjImage = LobjPictureCC1.Range.InlineShapes[1];
                                        // Unlike SetImageToControl, the target gets the
                                        // zoom-corrected width and height worked out above.
                                        LobjImage.Width = lfWidth;
                                        LobjImage.Height = lfHeight;

                                        // The target's first character takes the paragraph format
                                        // of the source's first paragraph, so alignment and
                                        // spacing match the source.
                                        LobjContentControl.Range.Characters.First.ParagraphFormat = PobjContentControlToSyncWith.Range.Paragraphs.First.Range.ParagraphFormat;
                                    }

                                    if (Globals.ThisAddIn.MbIsWordImportInProgress)
                                    {
                                        LobjContentControl.Range.Paste();
                                    }
                                }
                                catch
                                {

                                }
                                finally
                                {
                                    LobjPictureCC1.LockContents = lbContentLock;
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "SetContentToImageContentControls", ex.ToString(), LogLevel.ERROR);
            }
            finally
            {
                if (lbShowRevisions && lbTrackChanges != Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions)
                {
                    Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions = true;
                }

                if (!lbIsRecordingCustomRecord)
                {
                    Globals.ThisAddIn.Application.UndoRecord.EndCustomRecord();
                }
            }
        }

        /// <summary>
        /// True when GetChildControlsOfParentControl finds at least one child control.
        /// </summary>
        public static bool CheckIfChildControlsArePresent(Document PobjDocument,
            ICM.Model.Variable PobjVariable, string PsContentControlTitle, ICM.Model.Variable PobjLinkedVariable)
        {
            return GetChildControlsOfParentControl(PobjDocument, PsContentControlTitle, PobjLinkedVariable).Count > 0;
        }

        /// <summary>
        /// Finds the linked variable's controls whose titles begin with the linked variable's name,
        /// "[", this control's parent index and ":", compared case-insensitively. Example: variable
        /// "Amount" with parent index 2 gives the prefix "Amount[2:".
        /// </summary>
        public static List<ContentControl> GetChildControlsOfParentControl(Document PobjDocument,
            string PsContentControlTitle, ICM.Model.Variable PobjLinkedVariable)
        {

            GetNodeIndexFromTitle(PsContentControlTitle, out int LiParentIndex, out int _);
            // A parent index of 0 on a linked variable is treated as 1, so the first group's
            // children are still found.
            if (LiParentIndex == 0 && PobjLinkedVariable.Linked)
            {
                LiParentIndex = 1;
            }

            string LsControlTitleStartsWith = string.Format("{0}[{1}:", PobjLinkedVariable.VariableName, LiParentIndex);

            return GetContentControlsForVariable(PobjDocument, PobjLinkedVariable.VariableName, null, null).Where(LobjCC =>
                !string.IsNullOrEmpty(LobjCC.Title) && LobjCC.Title.StartsWith(LsControlTitleStartsWith, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        /// <summary>
        /// Returns true when the node has an attribute with this base name, matched
        /// case-sensitively, even if its value is empty. The value comes back as an empty string
        /// when the attribute is missing or empty.
        /// </summary>
        public static bool GetAttributeValue(CustomXMLNode PobjCustomXMLNode, string PsAttribute, out string PsValue)
        {
            bool lbRetVal = false;
            PsValue = string.Empty;
            if (PobjCustomXMLNode != null)
            {
                CustomXMLNode LobjCustomXMLNode = PobjCustomXMLNode.Attributes.OfType<CustomXMLNode>().
                    FirstOrDefault(LobjAttr => LobjAttr.BaseName.Equals(PsAttribute));

                if (LobjCustomXMLNode != null)
                {
                    lbRetVal = true;
                    if (!string.IsNullOrEmpty(LobjCustomXMLNode.NodeValue))
                    {
                        PsValue = LobjCustomXMLNode.NodeValue;
                    }
                }
            }
            return lbRetVal;
        }

        /// <summary>
        /// Deletes the first attribute with this base name, matched case-sensitively; if there is
        /// none, nothing happens.
        /// </summary>
        public static void DeleteAttribute(CustomXMLNode PobjCustomXMLNode, string PsAttribute)
        {
            if (PobjCustomXMLNode != null)
            {
                CustomXMLNode LobjCustomXMLNode = PobjCustomXMLNode.Attributes.OfType<CustomXMLNode>().
                    FirstOrDefault(LobjAttr => LobjAttr.BaseName.Equals(PsAttribute));

                if (LobjCustomXMLNode != null)
                {
                    LobjCustomXMLNode.Delete();
                }
            }
        }

        /// <summary>
        /// Updates the first attribute with this base name, or appends a new attribute with an
        /// empty namespace when there is none. A null node does nothing.
        /// </summary>
        public static bool SetAttributeValue(CustomXMLNode PobjCustomXMLNode, string PsAttribute, string PsValue)
        {
            bool lbRetVal = false;
            if (PobjCustomXMLNode != null)
            {
                CustomXMLNode LobjCustomXMLNode = PobjCustomXMLNode.Attributes.OfType<CustomXMLNode>().
                    FirstOrDefault(LobjAttr => LobjAttr.BaseName.Equals(PsAttribute));

                if (LobjCustomXMLNode != null)
                {
                    LobjCustomXMLNode.NodeValue = PsValue;
                }
                else
                {
                    PobjCustomXMLNode.AppendChildNode(PsAttribute, "", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, PsValue);
                }
            }
            return lbRetVal;
        }
        
        /// <summary>
        /// Deletes every table in the control's range with Track Changes off, so the deletions are
        /// not recorded as revisions. Tracking is switched back on in finally only if it was on at
        /// entry.
        /// </summary>
        public static void RemoveTables(ContentControl PobjContentControl)
        {
            bool lbTrackChangesAlreadyON = GetTrackRevisions();
            try
            {
                if (lbTrackChangesAlreadyON)
                {
                    Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions = false;
                }

                int count = PobjContentControl.Range.Tables.Count;
                // Tables are deleted from the last index down to 1. The collection is 1-based and
                // each deletion shifts the indexes of later tables, so going backwards keeps the
                // remaining indexes valid. A table that fails to delete is skipped.
                for (int LiCount = count; LiCount >= 1; LiCount--)
                {
                    try
                    {
                        PobjContentControl.Range.Tables[LiCount].Delete();
                    }
                    catch
                    {
                    }
                }
            }
            finally
            {
                if (lbTrackChangesAlreadyON)
                {
                    Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions = true;
                }
            }
        }

        /// <summary>
        /// For controls that are not rich text, only the revisions on the control's own range are
        /// counted. For rich text, the passed-in revisions are scanned, and the first one whose
        /// range lies within the control's range gives true.
        /// </summary>
        public static bool IsRevisionsMadeInControl(ContentControl PobjContentControl, Revisions PobjRevisions)
        {
            bool lbIsRevisionsMade = false;
            if (PobjContentControl.Type != WdContentControlType.wdContentControlRichText)
            {
                lbIsRevisionsMade = (PobjContentControl.Range.Revisions.Count > 0);
            }
            else
            {
                foreach (Revision LobjRevision in PobjRevisions)
                {
                    if (LobjRevision.Range.InRange(PobjContentControl.Range))
                    {
                        return true;
                    }
                }
            }
            return lbIsRevisionsMade;
        }

        /// <summary>
        /// Two controls differ when only one is showing its placeholder, when only one has empty
        /// text, or when both have text and the strings are not equal ordinally. Example: both
        /// showing the same placeholder gives false, while a placeholder against typed text gives
        /// true.
        /// </summary>
        public static bool IsContentUpdated(ContentControl PobjCurrContentControl, ContentControl PobjContentControl)
        {
            bool lbIsContentUpdated = false;
            bool lbIsCurrContentMissing = string.IsNullOrEmpty(PobjCurrContentControl.Range.Text);
            bool lbIsContentMissing = string.IsNullOrEmpty(PobjContentControl.Range.Text);
            if (PobjCurrContentControl.ShowingPlaceholderText != PobjContentControl.ShowingPlaceholderText)
            {
                lbIsContentUpdated = true;
            }
            else if (lbIsCurrContentMissing != lbIsContentMissing)
            {
                lbIsContentUpdated = true;
            }
            else if (!lbIsCurrContentMissing && !lbIsContentMissing && !PobjCurrContentControl.Range.Text.Equals(PobjContentControl.Range.Text))
            {
                lbIsContentUpdated = true;
            }

            return lbIsContentUpdated;
        }

        /// <summary>
        /// With PbAllowMultiple, returns the title of the first ordered entry whose ParentIndex
        /// equals PiNodeIndex; otherwise it returns the first ordered title whatever its index.
        /// Returns an empty string when there is no match.
        /// </summary>
        public static string GetParentContentControlTitle(string PsVariableName, int PiNodeIndex, bool PbAllowMultiple = true)
        {
            string LsParentContentControlTitle = string.Empty;
            TitleDetails LobjDetail = PbAllowMultiple ? GetOrderedListOfTitleDetailsForVariable(PsVariableName).FirstOrDefault(LobjDetail => LobjDetail.ParentIndex == PiNodeIndex) :
                GetOrderedListOfTitleDetailsForVariable(PsVariableName).FirstOrDefault();
            if (LobjDetail != null)
            {
                LsParentContentControlTitle = LobjDetail.ContentControlTitle;
            }
            return LsParentContentControlTitle;
        }
        
        #endregion Methods
    }
}
