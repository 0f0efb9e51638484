using ICSharpCode.SharpZipLib.Zip;
using log4net;
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Data;
using System.Deployment.Application;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Windows.Forms;
using PriteZo.WELVANIX.Common;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.ICM.Properties;
using log4net.Appender;
using Word = Microsoft.Office.Interop.Word;
using Variable = PriteZo.WELVANIX.ICM.Model.Variable;
using Variables = PriteZo.WELVANIX.ICM.Model.Variables;

namespace PriteZo.WELVANIX.ICM
{
    public static partial class Utility
    {
        /// <summary>
        /// Copies the source content control's range in target content control's location.
        /// This function also takes care of removal of extra paragraphs and table that are automatically created.
        /// Copies formatting also.
        /// </summary>
        /// <param name="PobjSourceDocumentContentControl">The source content control which we need to copy into target.</param>
        /// <param name="PobjTargetDocument">Target content control.</param>
        /// <param name="PobjSourceVariable">Source variable, variable present oin source document</param>
        /// <param name="PobjTargetVariable">Target variable, variable present oin target document</param>
        /// <param name="PsAction">Paste options to Paste ('Replace') or Paste Empty Paragraph ('PasteEmptyParagraph')</param>
        /// <param name="PsRemoteValue">Value of content control</param>
        /// <param name="LobjContentControl">Target content control in which we paste source.</param>
        /// <param name="LsContentControlTitle">The title of the new content control to be appliued.</param>
        /// <param name="LbIsRecordingCustomRecord">Indicates whether recording is enabled or not.</param>
        /// <param name="LsCustomRecordName">Custom record name, which should be logged in Audit trail.</param>
        /// <param name="PobjUpdatedContentControl">The new content control with applied style and formatting.</param>
        /// <param name="PobjVariables">Current document variables.</param>
        /// <returns>Message for document import (for simple variable import only).</returns>
        public static string CopySourceContentControlInTarget(ContentControl PobjSourceDocumentContentControl, Document PobjTargetDocument, Variable PobjSourceVariable, Variable PobjTargetVariable, string PsAction,
            string PsRemoteValue, ContentControl LobjContentControl, string LsContentControlTitle, bool LbIsRecordingCustomRecord, string LsCustomRecordName, out ContentControl PobjUpdatedContentControl, Variables PobjVariables = null)
        {

            bool LbMbIsExitEventHandlerDisabled = Globals.ThisAddIn.MbIsExitEventHandlerDisabled;

            try
            {
                // The flag stays true for the whole copy, while controls are deleted, pasted and
                // re-created.
                Globals.ThisAddIn.MbIsExitEventHandlerDisabled = true;

                //check if the cotent control to be copied does not belong to a nested content control and is not itself a nested content control
                if (PobjSourceDocumentContentControl.ParentContentControl is null && (PobjSourceDocumentContentControl.Range.ContentControls.Count == 0 || !PobjSourceDocumentContentControl.Range.ContentControls.OfType<ContentControl>().Any(x => x.ID.Equals(PobjSourceDocumentContentControl.ID))))
                {
                    //copy the entire cotent control
                    PobjSourceDocumentContentControl.Copy();
                }
                else
                {
                    //copy the nested content control properly
                    PobjSourceDocumentContentControl.Range.Copy();
                }
                // The list string is read from the source's last paragraph before the paste. It is
                // reapplied only when the source contains a table.
                string LsListString = PobjSourceDocumentContentControl.Range.Paragraphs.Last.Range.ListFormat != null ? PobjSourceDocumentContentControl.Range.Paragraphs.Last.Range.ListFormat.ListString : string.Empty;
                // The level defaults to 1 when the last paragraph has no list string.
                int LiListLevelNumber = !string.IsNullOrEmpty(LsListString) ? PobjSourceDocumentContentControl.Range.Paragraphs.Last.Range.ListFormat.ListLevelNumber : 1;
                // True only when some table's range lies inside the source control's range.
                bool LbIsTableInSourceContentControl = PobjSourceDocumentContentControl.Range.Tables.Count != 0 && PobjSourceDocumentContentControl.Range.Tables.OfType<Table>().Any(LobjTable => PobjSourceDocumentContentControl.Range.InRange(LobjTable.Range));
                bool LbLockTargetCCContents = false;
                bool LbLockTargetCCControl = false;
                ContentControl LobjParentCCRange = null;
                // The source title is kept so the pasted control can be found by that title after
                // the paste.
                string LsSourceCCTitle = PobjSourceDocumentContentControl.Title;
                try
                {
                    // Reading the parent may throw. That is logged and the copy goes on without
                    // the lock changes.
                    LobjParentCCRange = LobjContentControl.ParentContentControl;
                    if (LobjParentCCRange != null)
                    {
                        //Not sure why parent CC title is blank, in case we get parent, we will delete it.
                        if (string.IsNullOrEmpty(LobjParentCCRange.Title))
                        {
                            // Delete(false) removes only the blank-titled parent control and keeps
                            // its contents.
                            LobjParentCCRange.Delete(false);
                        }
                    }
                    // The parent is read again because the earlier one may have just been deleted.
                    // The new parent can be an outer control.
                    LobjParentCCRange = LobjContentControl.ParentContentControl;
                    if (LobjParentCCRange != null && LobjParentCCRange.LockContents)
                    {
                        LbLockTargetCCContents = LobjParentCCRange.LockContents;
                        LobjParentCCRange.LockContents = false;
                    }

                    if (LobjParentCCRange != null && LobjParentCCRange.LockContentControl)
                    {
                        LbLockTargetCCControl = LobjParentCCRange.LockContentControl;
                        LobjParentCCRange.LockContentControl = false;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.CopySourceContentControlInTarget, string.Format(Resources.frmImportProfile_ErrorWhile_Importing_Variable, PobjSourceVariable.VariableName, PobjTargetVariable.VariableName, ex.ToString()), LogLevel.Error, false);
                    //ignore the error and continue execution.
                }

                Range LobjRange = LobjContentControl.Range;

                bool LbTextOutsideCCInserted = false; //Used to insert the paragraph above the table to support empty paragrph support.
                bool LbIsBulletedList = false;

                if (LobjContentControl.Range.Paragraphs.First.Range.ListFormat.ListType == WdListType.wdListNoNumbering)
                {
                    LbIsBulletedList = true;
                }
                var LObjStyle = LobjContentControl.Range.get_Style();
                string LobjRangeStyle = LObjStyle == null ? string.Empty : (LObjStyle as Style).NameLocal;

                if (LobjParentCCRange != null)
                {
                    // The range runs from one position past the target control's end to the end of
                    // its parent, covering whatever the parent holds after the target.
                    Range LobjRangeToDeleteText = PobjTargetDocument.Range(LobjContentControl.Range.End + 1, LobjParentCCRange.Range.End); // Range withing RTCC to be excluded from pasting of range
                    if (LobjRangeToDeleteText.Text == null || LobjRangeToDeleteText.Text == "\r" || LobjRangeToDeleteText.Text == string.Empty)
                    {
                        // When that tail is a single paragraph mark sitting right after the
                        // control (control end + 2 equals parent end), nothing is inserted. Any
                        // other empty tail gets the marker text.
                        if (LobjRangeToDeleteText.Text == "\r" && LobjContentControl.Range.End + 2 == LobjParentCCRange.Range.End)
                        {
                        }
                        else
                        {
                            LobjRangeToDeleteText.Text = "tEXt tO bE Removed";
                            LobjRangeToDeleteText.InsertParagraphBefore();
                            LbTextOutsideCCInserted = true;
                        }
                    }
                }

                var LiParagraphCountBeforePaste = GetParagraphCount(LobjContentControl, PobjTargetDocument);
                //if the action is not paste empty, replace with the source content control's range and delete cotent control
                if (PsAction.Equals("Replace"))
                {
                    //when replacing, content control should be disabled or unlocked so that deletion is possible
                    ThisAddIn.DeleteContentControl(LobjContentControl);

                    LobjRange.Paste();
                }
                else
                {
                    // For any action other than Replace, the target control is kept. A new
                    // paragraph is inserted at its end and the source is pasted there.
                    var docRange = PobjTargetDocument.Range(LobjRange.End, LobjRange.End);
                    docRange.InsertParagraph();
                    docRange.Paste();
                    //Delete the source Content Control after successful paste
                    ContentControl LobjSourceContentControl = docRange.ContentControls.OfType<ContentControl>().Where(x => !string.IsNullOrEmpty(x.Title) && x.Title.Equals(PobjSourceDocumentContentControl.Title)).FirstOrDefault();
                    if (LobjSourceContentControl != null)
                    {
                        //When the source content control is deleted, the source document doesn’t prompt the user to save changes 
                        //since the content control was unlocked.
                        //while import, We are trying to remove/delete source content control, 
                        //based on source content control, there can be a multi document scenario, where source content control is locked.
                        //While delete such locked cc in multidoc scenario, WELVANIX get crash. 
                        LobjSourceContentControl.LockContentControl = false;
                        // The copy is unlocked first because deleting a locked control fails.
                        // Delete(false) keeps the pasted contents.
                        LobjSourceContentControl.Delete(false);
                    }
                }
                //Need to get or add the paste content control
                ContentControl targetCC = Utility.GetParentContentControlFromRange(LobjRange, LsSourceCCTitle, true);

                // A new control is added when none was found. It is also added when the found
                // control lacks the source title and no control inside the range has it.
                if (targetCC == null || (!targetCC.Title.Equals(PobjSourceDocumentContentControl.Title) && !LobjRange.ContentControls.OfType<ContentControl>().Any(x => x.Title.Equals(PobjSourceDocumentContentControl.Title))))
                {
                    targetCC = AddContentControl(PobjTargetDocument, LobjRange, PobjTargetVariable, LsContentControlTitle, false, PobjVariables);
                }
                if (targetCC != null)
                {
                    //when the paste operation was performed, the content control lock is removed automatically.
                    targetCC.LockContents = false;
                    // Both locks are cleared so the title, tag and placeholder below can be set.
                    targetCC.LockContentControl = false;

                    //the pasted content control may keep the source title, so apply the target title.
                    if (!targetCC.Title.Equals(LsContentControlTitle))
                    {
                        targetCC.Title = LsContentControlTitle;
                    }
                    if (targetCC.Tag != PobjTargetVariable.Tags)
                    {
                        targetCC.Tag = PobjTargetVariable.Tags;
                    }

                    if (!targetCC.PlaceholderText.Equals(PobjTargetVariable.PlaceholderText))
                    {
                        Utility.SetPlaceholderText(PobjTargetDocument, PobjTargetVariable, targetCC, targetCC.Range);
                    }

                    //Add event handlers
                    Utility.BindEventHandlersByType(PobjTargetDocument, targetCC, EventHandlerAction.Bind);
                    Utility.BindEventHandlersToNestedControls(PobjTargetDocument, targetCC);

                    if (LbTextOutsideCCInserted && LobjParentCCRange != null)
                    {
                        Range LobjRemoteRange = PobjTargetDocument.Range(targetCC.Range.End + 1, LobjParentCCRange.Range.End);
                        if (GetTextWithoutSpaces(LobjRemoteRange.Text) == "tEXt tO bE Removed")
                        {
                            LobjRemoteRange.Delete();
                        }
                        // The range is rebuilt from the current positions after the delete. If it
                        // still holds only the marker, its text is cleared.
                        if (GetTextWithoutSpaces(PobjTargetDocument.Range(targetCC.Range.End + 1, LobjParentCCRange.Range.End).Text) == "tEXt tO bE Removed")
                        {
                            PobjTargetDocument.Range(targetCC.Range.End + 1, LobjParentCCRange.Range.End).Text = string.Empty;
                        }
                    }

                    // For example, 3 paragraphs before and 5 after gives 2 paragraphs to remove.
                    // Zero or a negative difference removes nothing.
                    var paragraphCountDifference = GetParagraphCount(targetCC, PobjTargetDocument) - LiParagraphCountBeforePaste;
                    if (paragraphCountDifference > 0)
                    {
                        //remove extra paragraphs added by Word 
                        Utility.RemoveParagraphsAddedOutsideRTCC(targetCC.Range, PobjTargetDocument, paragraphCountDifference);
                    }

                    // Assign the List and Numbering properties to New Range
                    if (LbIsTableInSourceContentControl)
                        SetStyleToRange(LsListString, LiListLevelNumber, targetCC.Range.Paragraphs.Last.Range);

                    if (!PobjTargetVariable.CopyParagraphFormatting)
                    {
                        // The pre-paste style is restored only when the variable does not keep the
                        // source's paragraph formatting.
                        if (!string.IsNullOrEmpty(LobjRangeStyle))
                        {
                            targetCC.Range.set_Style(LobjRangeStyle);
                        }
                        //Items are in numbered list when copied over from source.
                        if (LbIsBulletedList)
                        {
                            targetCC.Range.ListFormat.RemoveNumbers();
                        }
                    }
                    //Once we import the data, we should not be derived back to MDD content control
                    //Hide MDD content control
                    ThisAddIn.ResetContentControlsLockForDeletion(PobjTargetDocument, targetCC, PobjVariables);
                }
                try
                {
                    // Parent locks are restored only if they were on before. A failure here is
                    // logged and does not stop the return.
                    if (LbLockTargetCCContents && LobjParentCCRange != null)
                    {
                        LobjParentCCRange.LockContents = LbLockTargetCCContents;
                    }
                    if (LbLockTargetCCControl && LobjParentCCRange != null)
                    {
                        LobjParentCCRange.LockContentControl = LbLockTargetCCControl;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.Import_Data_From_WordDocument, string.Format(Resources.frmImportProfile_ErrorWhile_Importing_Variable, PobjSourceVariable.VariableName, PobjTargetVariable.VariableName, ex.ToString()), LogLevel.Error, false);
                    //ignore the error and continue execution.
                }


                //set message to be returned.
                string LsMessage = GetMessageForEmptySourceDocumentValue(PobjSourceDocumentContentControl, PobjTargetVariable, PsRemoteValue, targetCC);

                // The out value may be null when no control was found or added. The message is
                // still computed.
                PobjUpdatedContentControl = targetCC;
                return LsMessage;

            }
            finally
            {
                Globals.ThisAddIn.MbIsExitEventHandlerDisabled = LbMbIsExitEventHandlerDisabled;
            }
        }


        /// <summary>
        /// Copies the font from given CC.
        /// </summary>
        /// <param name="PobjContentControl">The source content control.</param>
        /// <returns>Copy of font of given range.</returns>
        public static Word.Font GetFont(ContentControl PobjContentControl)
        {
            Word.Font LobjFont = PobjContentControl.Range.Font;
            // The new font object is separate from the range. Only the seven properties below are
            // copied, and the rest keep their defaults.
            Word.Font LobjNewFont = new Word.Font();

            LobjNewFont.Bold = LobjFont.Bold;
            LobjNewFont.Color = LobjFont.Color;
            LobjNewFont.Hidden = LobjFont.Hidden;
            LobjNewFont.Italic = LobjFont.Italic;
            LobjNewFont.Size = LobjFont.Size;
            LobjNewFont.Spacing = LobjFont.Spacing;
            LobjNewFont.Underline = LobjFont.Underline;
            return LobjNewFont;
        }

        /// <summary>
        /// Copies the paragraph format from given CC.
        /// </summary>
        /// <param name="PobjContentControl">The source content control.</param>
        /// <returns>Copy of paragraph format of given range.</returns>
        public static ParagraphFormat GetParagraphFormat(ContentControl PobjContentControl)
        {
            Word.ParagraphFormat LobjParaFormat = PobjContentControl.Range.ParagraphFormat;
            // The new format object is separate from the range. Only the listed properties are
            // copied.
            Word.ParagraphFormat LobjNewParaFormat = new Word.ParagraphFormat();

            LobjNewParaFormat.Alignment = LobjParaFormat.Alignment;
            LobjNewParaFormat.CharacterUnitFirstLineIndent = LobjParaFormat.CharacterUnitFirstLineIndent;
            LobjNewParaFormat.CharacterUnitLeftIndent = LobjParaFormat.CharacterUnitLeftIndent;
            LobjNewParaFormat.CharacterUnitRightIndent = LobjParaFormat.CharacterUnitRightIndent;
            LobjNewParaFormat.FirstLineIndent = LobjParaFormat.FirstLineIndent;
            LobjNewParaFormat.LeftIndent = LobjParaFormat.LeftIndent;
            LobjNewParaFormat.LineSpacing = LobjParaFormat.LineSpacing;
            LobjNewParaFormat.RightIndent = LobjParaFormat.RightIndent;
            LobjNewParaFormat.SpaceAfter = LobjParaFormat.SpaceAfter;
            LobjNewParaFormat.SpaceAfterAuto = LobjParaFormat.SpaceAfterAuto;
            LobjNewParaFormat.SpaceBefore = LobjParaFormat.SpaceBefore;
            LobjNewParaFormat.SpaceBeforeAuto = LobjParaFormat.SpaceBeforeAuto;

            return LobjNewParaFormat;
        }

        /// <summary>
        /// Re-applies style and list that might have changes after the paste operation in the applied content control and on the paragraph.
        /// </summary>
        /// <param name="LobjContentControl">The newly applied content control.</param>
        /// <param name="LobjRangeStyle">The range style present prior to the paste.</param>
        /// <param name="LobjListStyle">The list style present prior to the paste.</param>
        /// <param name="LobjListType">The identity of the type of list, if any, applied to the content control's range. Read-only Word.WdListType.</param>
        /// <param name="LobjParagraphFormat">The paragraph format prior to the paste.</param>
        /// <param name="LobjFont">The font prior to the paste.</param>
        /// <param name="LobjParaStyle">The paragraph style prior to the paste.</param>
        public static void ReapplyListAndStyle(ContentControl LobjContentControl, Word.Style LobjRangeStyle,
            ListTemplate LobjListStyle, WdListType LobjListType, ParagraphFormat LobjParagraphFormat, global::Microsoft.Office.Interop.Word.Font LobjFont, Style LobjParaStyle)
        {
            Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.ReapplyListAndStyle, Resources.ReapplyListAndStyle_Started, LogLevel.Debug, false);

            try
            {
                // These are object variables because ApplyListTemplateWithLevel takes its optional
                // arguments by ref.
                object LobjValue1;
                object LobjValue2;
                object LobjValue3;
                object LobjValue4;

                // Applying the list style of the range
                if (LobjListType != WdListType.wdListNoNumbering)
                {
                    switch (LobjListType)
                    {
                        // WdListType.wdListListNumOnly - This list type is not supported in the Word user interface, but you can 
                        // see numbers associated with a list number field without a list number, or there are no numbers displayed
                        // at all.
                        case WdListType.wdListListNumOnly:
                            // The default numbering, not the captured template, is applied for
                            // this type.
                            LobjContentControl.Range.ListFormat.ApplyNumberDefault(WdDefaultListBehavior.wdWord10ListBehavior);
                            break;

                        // WdListType.wdListBullet - Applies a bulleted list.
                        case WdListType.wdListBullet:
                            LobjContentControl.Range.ListFormat.ApplyBulletDefault(WdDefaultListBehavior.wdWord10ListBehavior);
                            break;

                        // WdListType.wdListOutlineNumbering - Applies an outline numbering to the list.
                        case WdListType.wdListOutlineNumbering:
                            LobjContentControl.Range.ListFormat.ApplyOutlineNumberDefault(WdDefaultListBehavior.wdWord10ListBehavior);
                            break;

                        // For any other list type apply the list template present prior to the paste.
                        default:
                            // Numbering restarts instead of continuing the previous list, and
                            // applies from this point forward.
                            LobjValue1 = false;
                            LobjValue3 = WdListApplyTo.wdListApplyToThisPointForward;
                            LobjValue4 = WdDefaultListBehavior.wdWord10ListBehavior;
                            // Type.Missing leaves the apply level at its default.
                            LobjValue2 = Type.Missing;

                            LobjContentControl.Range.ListFormat.ApplyListTemplateWithLevel(LobjListStyle, ref LobjValue1, ref LobjValue3,
                                ref LobjValue4, ref LobjValue2);
                            break;
                    }
                }

                try
                {
                    // A failing style assignment is logged and skipped, so the paragraph format
                    // below is still applied.
                    LobjValue2 = LobjParaStyle;
                    LobjContentControl.Range.Paragraphs.set_Style(LobjValue2);
                }
                catch (Exception ex)
                {
                    Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "ReapplyListAndStyle", ex.ToString(), LogLevel.Error, false);
                    //ignore the error and continue execution.
                }

                // Set the Paragraph format of the range
                LobjContentControl.Range.ParagraphFormat = LobjParagraphFormat;
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.ReapplyListAndStyle, ex.ToString(), LogLevel.Error, true);
            }

            Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.ReapplyListAndStyle, Resources.ReapplyListAndStyle_Ended, LogLevel.Debug, false);
        }

        /// <summary>
        /// Reset numbering after applying the list due bug in the Word Libraries
        /// </summary>
        /// <param name="LobjContentControl">Source Content Control</param>
        public static void ResetListNumbering(ContentControl LobjContentControl)
        {
            Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.ResetListNumbering, Resources.ResetListNumbering_Started, LogLevel.Debug, false);

            // -1 means no list run is open.
            int LiStartParaRange = -1;
            int LiEndParaRange = LobjContentControl.Range.End;
            int LiListValue = -1;

            // Applying the list style of the range
            foreach (Word.Paragraph LobjParagraph in LobjContentControl.Range.Paragraphs)
            {
                WdListType LobjListType = LobjParagraph.Range.ListFormat.ListType;

                // The first numbered paragraph of a run records where the run starts and its list
                // value.
                if (LiStartParaRange == -1 && LobjListType != WdListType.wdListNoNumbering)
                {
                    LiStartParaRange = LobjParagraph.Range.Start;
                    LiListValue = LobjParagraph.Range.ListFormat.ListValue;
                }

                // This also runs for the paragraph that just opened the run, so every numbered
                // paragraph passes through the helper. The helper returns -1 when it closes the
                // run.
                if (LiStartParaRange != -1 && LobjListType != WdListType.wdListNoNumbering)
                {
                    LiStartParaRange = ResetListNumbering(LobjParagraph, LiStartParaRange, LiEndParaRange, ref LiListValue);
                }
            }

            Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.ResetListNumbering, Resources.ResetListNumbering_Ended, LogLevel.Debug, false);
        }

        /// <summary>
        /// Reset numbering after applying the list due bug in the Word Libraries
        /// </summary>
        /// <param name="LObjParagraph">List Template</param>
        /// <param name="LiStartParaStartRange">Start point of list</param>
        /// <param name="PiEndBoundryOfContentControl">Boundry of Content Control to start and end list template</param>
        /// <param name="LiListValue">List Value to apply list number</param>
        /// <returns>New Start point of list</returns>
        private static int ResetListNumbering(Word.Paragraph LObjParagraph, int LiStartParaStartRange, int PiEndBoundryOfContentControl, ref int LiListValue)
        {
            // Next() and Previous() return null at the document's edges.
            Paragraph LobjNextParagraph = LObjParagraph.Next();
            Paragraph LobjPreviousParagraph = LObjParagraph.Previous();

            if (LobjNextParagraph != null)
            {
                ListLevel LobjCurrentParaFirstListLevel = LObjParagraph.Range.ListFormat.ListTemplate?.ListLevels.OfType<ListLevel>().FirstOrDefault();
                ListLevel LobjNextParaFirstListLevel = LobjNextParagraph.Range.ListFormat.ListTemplate?.ListLevels.OfType<ListLevel>().FirstOrDefault();
                WdListType LObjNextParaListType = LobjNextParagraph.Range.ListFormat.ListType;

                // The run ends when the next paragraph has no numbering, or starts at or beyond
                // the control's end boundary.
                if (LObjNextParaListType == WdListType.wdListNoNumbering || (PiEndBoundryOfContentControl <= LobjNextParagraph.Range.Start && LObjNextParaListType != WdListType.wdListNoNumbering))
                {
                    // When the previous paragraph is blank, the run is applied from one position
                    // earlier. For example, a run starting at 120 is applied from 119.
                    if (LobjPreviousParagraph != null && IsTextEmptyOrWhiteText(LobjPreviousParagraph.Range.Text))
                    {
                        ApplyListStyle(LObjParagraph, LiStartParaStartRange - 1, ref LiListValue);
                    }
                    else
                    {
                        ApplyListStyle(LObjParagraph, LiStartParaStartRange, ref LiListValue);
                    }

                    // -1 tells the caller the run is closed, so the next numbered paragraph opens
                    // a new one.
                    LiStartParaStartRange = -1;
                }
                else if (LobjCurrentParaFirstListLevel != null && LobjNextParaFirstListLevel != null && LobjCurrentParaFirstListLevel.NumberStyle != LobjNextParaFirstListLevel.NumberStyle)
                {
                    if (LobjPreviousParagraph != null && IsTextEmptyOrWhiteText(LobjPreviousParagraph.Range.Text))
                    {
                        ApplyListStyle(LObjParagraph, LiStartParaStartRange - 1, ref LiListValue);
                    }
                    else
                    {
                        ApplyListStyle(LObjParagraph, LiStartParaStartRange, ref LiListValue);
                    }

                    // After a number-style change, the next run starts one position into the next
                    // paragraph, unless the current style is a bullet. The next run's value is
                    // taken from that paragraph.
                    if (LobjCurrentParaFirstListLevel.NumberStyle != WdListNumberStyle.wdListNumberStyleBullet)
                    {
                        LiStartParaStartRange = LobjNextParagraph.Range.Start + 1;
                        LiListValue = LobjNextParagraph.Range.ListFormat.ListValue;
                    }
                    else
                    {
                        LiStartParaStartRange = LobjNextParagraph.Range.Start;
                        LiListValue = LobjNextParagraph.Range.ListFormat.ListValue;
                    }
                }
            }
            else
            {
                // Next() returned null, so this is the last paragraph of the document. The open
                // run is applied from one position back and then closed.
                ApplyListStyle(LObjParagraph, LiStartParaStartRange - 1, ref LiListValue);
                LiStartParaStartRange = -1;
            }

            return LiStartParaStartRange;
        }

        /// <summary>
        /// To apply list style in one continous range
        /// </summary>
        /// <param name="LObjParagraph">Current paragraph</param>
        /// <param name="LiStartParaStartRange">Start of point apply apply list</param>
        /// <param name="LiListValue">List start value</param>
        private static void ApplyListStyle(Word.Paragraph LObjParagraph, int LiStartParaStartRange, ref int LiListValue)
        {
            // A run whose list value is 1 is left untouched. Otherwise the paragraph's own
            // template is applied from the run start through this paragraph. Positions are
            // resolved in the active document, so the paragraph must belong to it.
            if (LiListValue != 1)
            {
                Globals.ThisAddIn.Application.ActiveDocument.Range(LiStartParaStartRange, LObjParagraph.Range.End).ListFormat.ApplyListTemplateWithLevel(LObjParagraph.Range.ListFormat.ListTemplate, false, WdListApplyTo.wdListApplyToSelection, WdDefaultListBehavior.wdWord10ListBehavior, Type.Missing);
            }
        }

        /// <summary>
        /// Sets the message in case the import of attribute fails
        /// </summary>
        /// <param name="PobjSourceDocumentContentControl">The source content control</param>
        /// <param name="PobjTargetVariable">Target variable</param>
        /// <param name="PsRemoteValue">My base Value</param>
        /// <param name="LobjContentControl">Content control in my document</param>
        /// <returns></returns>
        private static string GetMessageForEmptySourceDocumentValue(ContentControl PobjSourceDocumentContentControl, Variable PobjTargetVariable,
            string PsRemoteValue, ContentControl LobjContentControl)
        {
            string LsMessage = string.Empty;
            // The remote value wins. Otherwise the source text is used, unless the source is
            // showing its placeholder. An empty result produces the message, and a non-empty one
            // returns an empty string.
            string LsTempVariableName = string.IsNullOrEmpty(PsRemoteValue) ? (!PobjSourceDocumentContentControl.ShowingPlaceholderText ? PobjSourceDocumentContentControl.Range.Text : string.Empty) : PsRemoteValue;
            if (string.IsNullOrEmpty(LsTempVariableName))
            {
                // Multiple or linked variables are reported by control title, and simple ones by
                // variable name.
                if (PobjTargetVariable.AllowMultiple || PobjTargetVariable.Linked)
                {
                    LsMessage = string.Format(Resources.frmImportProfile_Import_AllowMultiple_Linked_Variable_Missing_Content, LobjContentControl.Title);
                }
                else
                {
                    LsMessage = string.Format(Resources.frmImportProfile_Simple_Variable_Missing_Content, PobjTargetVariable.VariableName);
                }
            }
            return LsMessage;
        }

        /// <summary>
        /// Sets the placeholder text, tag, title and locks of the target content control.
        /// </summary>
        /// <param name="PobjDocument">The document to which content control belongs.</param>
        /// <param name="PobjTargetContentControl">The target content control for which property needs to be applied.</param>
        /// <param name="PobjVariable">The variable modal in which AllowCCEditing is to be set to the content control.</param>
        /// <param name="PsTitle">The title of the content control.</param>
        public static void SetPropertiestoContentControl(Document PobjDocument, ContentControl PobjTargetContentControl, Variable PobjVariable, string PsTitle = "")
        {
            if (PobjTargetContentControl != null)
            {
                // The placeholder and tag are always overwritten. The title changes only when one
                // is given.
                PobjTargetContentControl.SetPlaceholderText(null, null, PobjVariable.PlaceholderText);
                PobjTargetContentControl.Tag = PobjVariable.Tags;
                if (!string.IsNullOrEmpty(PsTitle))
                {
                    PobjTargetContentControl.Title = PsTitle;
                }

                //set as per the datasheet variable properties.
                PobjTargetContentControl.LockContents = !PobjVariable.AllowCCEditing;
                PobjTargetContentControl.LockContentControl = !PobjVariable.AllowCCDeletion;
                Utility.BindEventHandlersByType(PobjDocument, PobjTargetContentControl, EventHandlerAction.Bind);
            }
        }

        /// <summary>
        /// Gets the text without spaces.
        /// </summary>
        /// <param name="PsText">The ps text.</param>
        /// <returns></returns>
        public static string GetTextWithoutSpaces(string PsText)
        {
            if (!string.IsNullOrEmpty(PsText))
            {
                // Trim() strips whitespace including '\r', but not '\a', so a second '\r' pass
                // follows the '\a' pass. For example, "tEXt\r\a" becomes "tEXt\r" after the '\a'
                // pass and "tEXt" after the last pass. Null and empty input are returned
                // unchanged.
                return PsText.Trim().Trim('\r').Trim('\a').Trim('\r');
            }
            else
            {
                return PsText;
            }
        }

        /// <summary>
        /// Sets the seek view property. So when we select range, edit mode/view will be also be set to headers and footers.
        /// </summary>
        /// <param name="PobjDocument">The document.</param>
        /// <param name="PobjRangeToSelect">The Range to Select.</param>
        public static void SetSeekViewProperty(Document PobjDocument, Range PobjRangeToSelect)
        {
            Document LobjDocument = PobjDocument;
            Window LobjWindow = LobjDocument.ActiveWindow;

            //Make sure the window view type is not normal view, else the seek view cannot be set.
            if (LobjWindow.View.Type != WdViewType.wdNormalView)
            {
                //See the wdSeekView documentation for the value types
                string LsHeaderFooterType = PobjRangeToSelect.get_Information(WdInformation.wdHeaderFooterType).ToString();
                // The returned value is compared as text. Any code not listed leaves SeekView
                // unchanged.
                switch (LsHeaderFooterType)
                {
                    case "0":
                    case "1":
                    case "4":
                        LobjWindow.View.SeekView = WdSeekView.wdSeekCurrentPageHeader;
                        break;

                    case "2":
                    case "3":
                    case "5":
                        LobjWindow.View.SeekView = WdSeekView.wdSeekCurrentPageFooter;
                        break;
                }
            }
        }
    }
}
