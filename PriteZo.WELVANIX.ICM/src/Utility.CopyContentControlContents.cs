/*
 * Copies a variable's value into a Word content control. The source can be a source control, a
 * remote string or supplied Open XML. CopyContentControlContents is the public entry point: it
 * unlocks the first target control and picks a strategy by that control's type (plain text, rich
 * text, list/date/checkbox or picture). It then restores the lock and, when several controls share
 * the title, passes the written control to ThisAddIn.ContentControlOnExit.
 * ImportWithOpenXmlApproch is a private route that reads the source as Open XML through
 * GetContentControlsContent and writes it with InsertXML, optionally restoring the target's list
 * and paragraph formatting afterwards. Both methods return a user-facing message, empty when there
 * is nothing to report, and both log through the shared MobjLog logger.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Windows.Threading;
using System.Xml;
using PriteZo.WELVANIX.Framework.Client.Utils;
using static PriteZo.WELVANIX.ICM.Constants;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.ICM.Properties;
using Word = Microsoft.Office.Interop.Word;

namespace PriteZo.WELVANIX.ICM
{
    /// <summary>
    /// Class to have utility function
    /// </summary>
    public static partial class Utility
    {
        /// <summary>
        /// Import with open XML approch.
        /// </summary>
        /// <param name="PobjSourceDocument">Source document where content control exists</param>
        /// <param name="PobjSourceDocumentContentControl">Selected content control</param>
        /// <param name="PobjTargetDocument">Target document where content control exists</param>
        /// <param name="PobjSourceVariable">Source variable</param>
        /// <param name="PobjTargetVariable">Target Variable</param>
        /// <param name="PobjContentControl">Content control</param>
        /// <param name="PsAction">Action name</param>
        /// <returns>Message if any</returns>
        private static string ImportWithOpenXmlApproch(Microsoft.Office.Interop.Word.Document PobjSourceDocument, Microsoft.Office.Interop.Word.ContentControl PobjSourceDocumentContentControl,
            Microsoft.Office.Interop.Word.Document PobjTargetDocument, Variable PobjSourceVariable, Variable PobjTargetVariable, Microsoft.Office.Interop.Word.ContentControl PobjContentControl,
            string PsAction)
        {
            // Start marker; a matching end marker is logged just before the method returns, so the
            // two bracket the whole import in the log.
            Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.ImportWithOpenXmlApproch, Resources.ImportWithOpenXmlApproch_Started, LogLevel.Info);

            // Alias of the target control, kept separate only so the unlocking below sits inside
            // its own try block.
            Microsoft.Office.Interop.Word.ContentControl LobjContentControl = null;

            try
            {
                LobjContentControl = PobjContentControl;

                // A null target control skips unlocking here, but later steps still dereference
                // PobjContentControl directly.
                if (LobjContentControl != null)
                {
                    // Both flags are cleared: LockContents blocks editing the range and
                    // LockContentControl blocks changes to the control itself. InsertXML and Text
                    // assignment below need both off.
                    if (LobjContentControl.LockContents == true)
                    {
                        LobjContentControl.LockContents = false;
                    }
                    if (LobjContentControl.LockContentControl == true)
                    {
                        LobjContentControl.LockContentControl = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure is only logged, naming both variables, and not rethrown. The import
                // then continues with whatever lock state the control was left in.
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.Import_Data_From_WordDocument, string.Format(Resources.frmImportProfile_ErrorWhile_Importing_Variable, PobjSourceVariable.VariableName, PobjTargetVariable.VariableName, ex.ToString()), LogLevel.Error);
            }

            // Stays empty unless the plain-text branch builds a message; an empty value later
            // triggers GetMessageForEmptySourceDocumentValue.
            string LsMessage = string.Empty;

            bool LbRichTextContentControl;
            bool LbCsvBasedRichTextContentControl;
            bool LbMixedFormatRichTextContentControl;
            string LsMesgForBlankListItems;
            // GetContentControlsContent returns the source control's content as Open XML. Its out
            // values classify the rich text (CSV-based, mixed-format, rich text) and provide a
            // separate string used for blank list items. Only the mixed-format flag decides the
            // path below.
            string LsOpenXMl = GetContentControlsContent(PobjSourceDocument, PobjSourceDocumentContentControl,
                out LsMesgForBlankListItems, out LbCsvBasedRichTextContentControl, out LbMixedFormatRichTextContentControl, out LbRichTextContentControl);

            // The action is compared case-sensitively, so only the exact text "Replace" removes
            // the target's tables first; any other action keeps them.
            if (PsAction.Equals("Replace"))
            {
                RemoveTables(PobjContentControl);
            }

            //Custom Content Type (A0243) :Importing Variable with Content type Alert(A0243) causes Word Unresponsive by consuming 100% CPU.
            //If control in inline only then Grouping contorl will be inline.
            bool LbShapes = IsRichTextContentControlInlineContentControl(PobjContentControl);

            //Issue found because Rich Text Content control may contain SYmbol, Picture and List items and we need to lock them to avoid any conflicts.
            List<Word.ContentControl> lobjContentControlList = PobjContentControl.Range.ContentControls.OfType<Word.ContentControl>().ToList<Word.ContentControl>();
            // Nested controls inside the target range, such as symbols, pictures or list items,
            // are unlocked too. Otherwise inserting over them fails.
            lobjContentControlList.ForEach(LobjCC =>
            {
                LobjCC.LockContentControl = false;
                LobjCC.LockContents = false;
            });

            // Mixed-format content is written as Open XML to keep its formatting. Any other kind
            // falls to the plain Text assignment in the else branch.
            if (LbMixedFormatRichTextContentControl)
            {
                // These hold the target's own list and paragraph formatting. They are filled only
                // when the target variable does not copy paragraph formatting, and are then handed
                // to ReapplyListAndStyle.
                Word.ListTemplate LobjOriginalListTemplate = null;
                Word.WdListType LobjOriginalWdListType = Word.WdListType.wdListNoNumbering;
                Word.Style LobjOriginalParagraphStyle = null;
                Word.ParagraphFormat PobjOriginalParagraphFormat = new Word.ParagraphFormat();
                Word.Font PobjOriginalFont = new Word.Font();
                Word.Style LobjOriginalSelectionParagraphStyle = null;

                // The capture must happen before any insertion, because InsertXML brings in the
                // source's list template, styles and fonts and overwrites the target's.
                if (PobjTargetVariable.CopyParagraphFormatting == false)
                {
                    LobjOriginalListTemplate = PobjContentControl.Range.ListFormat.ListTemplate;
                    LobjOriginalWdListType = PobjContentControl.Range.ListFormat.ListType;
                    PobjOriginalParagraphFormat = GetParagraphFormat(PobjContentControl);
                    PobjOriginalFont = GetFont(PobjContentControl);
                    LobjOriginalParagraphStyle = PobjContentControl.Range.Style;
                    LobjOriginalSelectionParagraphStyle = PobjContentControl.Range.Paragraphs.First.Style;
                }

                // When IsRichTextContentControlInlineContentControl reports false, full Open XML
                // is inserted. When it reports true, the blank-list-items string is inserted
                // instead.
                if (LbShapes == false)
                {
                    if (PsAction.Equals("Replace"))
                    {
                        //Data import into RTC Content Control results into Lost Formatting
                        Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.ImportWithOpenXmlApproch, Resources.InsertXML_Started, LogLevel.Info);

                        //Make sure that selection point for Apply style on CC and Apply List on CC activities is after existing text. 
                        //If you insert XML on CC with Paragraph text then it will override first and last part of paragraph text.
                        //This should be always one extra line of text.
                        PobjContentControl.Range.InsertParagraph();

                        // Replace writes the whole source XML over the control's range, after the
                        // extra paragraph added above.
                        PobjContentControl.Range.InsertXML(LsOpenXMl);

                        Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.ImportWithOpenXmlApproch, Resources.InsertXML_Ended, LogLevel.Info);
                    }
                    else
                    {
                        // For any action other than Replace, UpdateOpenXMLTOAppend builds the XML
                        // to insert from the source control instead of using the XML fetched
                        // above.
                        string LsOpenXMltoInsert = UpdateOpenXMLTOAppend(PobjSourceDocumentContentControl);

                        // A collapsed range (start equals end) at the control's start. The new
                        // content therefore goes in front of the existing content, not after it.
                        Word.Range LobjRange = PobjTargetDocument.Range(PobjContentControl.Range.Start,
                            PobjContentControl.Range.Start);

                        // A fresh paragraph is opened first so the inserted XML fills its own
                        // paragraph and is not merged into the control's first paragraph.
                        LobjRange.InsertParagraph();
                        LobjRange.Paragraphs.First.Range.InsertXML(LsOpenXMltoInsert);
                    }
                }
                else
                {
                    Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.ImportWithOpenXmlApproch, Resources.InsertXML_Started, LogLevel.Info);

                    // In this branch the insert uses the blank-list-items string as the XML,
                    // whatever the action.
                    PobjContentControl.Range.InsertXML(LsMesgForBlankListItems);

                    Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.ImportWithOpenXmlApproch, Resources.InsertXML_Ended, LogLevel.Info);

                    //Data import into RTC content control with Action=Append results into adding additional empty line to the end of RTC content control.
                    Word.Document LobjDocument = PobjTargetDocument;
                    // One-character range covering the last character of the control's last
                    // paragraph, from End - 1 to End. It is used to drop a trailing empty line
                    // left by the insert.
                    Word.Range LobjRange = LobjDocument.Range(PobjContentControl.Range.Paragraphs.Last.Range.End - 1, PobjContentControl.Range.Paragraphs.Last.Range.End);
                    if (LobjRange != null)
                    {
                        if (LobjRange.Text.Equals('\r') || LobjRange.Text.Equals('\r'.ToString(System.Globalization.CultureInfo.CurrentCulture))
                            || LobjRange.Text.Equals('\u0007') || LobjRange.Text.Equals('\u0007'.ToString(System.Globalization.CultureInfo.CurrentCulture)))
                        {
                            LobjRange.Delete();
                        }
                    }
                }

                // Numbering is restarted after the insert so imported list items do not continue
                // the numbering of earlier lists in the document.
                if (PobjTargetVariable.ResetNumberingOnSynch == true)
                {
                    ResetListNumbering(PobjContentControl);
                }

                if (PobjTargetVariable.CopyParagraphFormatting == false)
                {
                    // Restores the style, list template, list type, paragraph format and font
                    // captured before the insert, so only the text and structure of the source
                    // remain.
                    ReapplyListAndStyle(PobjContentControl, LobjOriginalParagraphStyle, LobjOriginalListTemplate, LobjOriginalWdListType, PobjOriginalParagraphFormat, PobjOriginalFont, LobjOriginalSelectionParagraphStyle);
                }
            }
            else
            {
                // Non-mixed content is assigned as plain text, which drops any source formatting.
                PobjContentControl.Range.Text = LsMesgForBlankListItems;

                if (null != PobjSourceVariable)
                {
                    // A message is built only when the source text is present and differs from the
                    // source variable's placeholder text. It joins the two variable names with no
                    // separator, e.g. "Target" and "Source" give "TargetSource".
                    LsMessage = PobjSourceDocumentContentControl.Range.Text != null && !PobjSourceVariable.PlaceholderText.Equals(PobjSourceDocumentContentControl.Range.Text) ?
                    string.Format("{0}{1}", PobjTargetVariable.VariableName, PobjSourceVariable.VariableName) : string.Empty;
                }
            }

            //Appended paragraph get added further adding additional paragraph.
            RemoveTemporaryParagraphText(PobjTargetDocument, PobjContentControl.Range, "\rtEXt tO bE Removed", PobjContentControl);

            //In Single line or Multi-line Text content control, empty content is not importing.
            if (string.IsNullOrEmpty(LsMessage))
            {
                // Reached only when no message was built above; this helper covers empty
                // text-control sources, which otherwise import nothing.
                LsMessage = GetMessageForEmptySourceDocumentValue(PobjSourceDocumentContentControl, PobjTargetVariable, string.Empty, PobjContentControl);
            }

            Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.ImportWithOpenXmlApproch, Resources.ImportWithOpenXmlApproch_Ended, LogLevel.Info);

            // Empty when there is nothing to report to the caller.
            return LsMessage;
        }

        /// <summary>
        /// Copies the content control contents.
        /// </summary>
        /// <param name="PobjTargetDocument">The pob document target.</param>
        /// <param name="PobjTargetDocumentContentControl">The pobj document target content control.</param>
        /// <param name="PobjSourceVariable">The pobj variable source.</param>
        /// <param name="PobjTargetVariable">The pobj variable target.</param>
        /// <param name="PsAction">The ps action.</param>
        /// <param name="PsRemoteValue">The ps remote value.</param>
        /// <param name="PobjVariables">Restored Variable Instances of this SoA</param>
        /// <param name="PsOriginalStyle">Original Style Name</param>
        /// <param name="PobjSourceDocument">The pob document source.</param>
        /// <param name="PobjSourceDocumentContentControl">The pobj document source.</param>
        /// <param name="PsOpenXml">Open XML of content control due to issue with CDISC09 where content control parent get changed and object get changed.</param>
        /// <returns>
        /// Input message
        /// </returns>
#pragma warning disable S3776
        public static string CopyContentControlContents(Word.Document PobjTargetDocument, List<Word.ContentControl> PobjTargetDocumentContentControl,
            Variable PobjSourceVariable,
            Variable PobjTargetVariable,
            string PsAction, string PsRemoteValue = "",
            Variables PobjVariables = null
            , string PsOriginalStyle = ""
            , Word.Document PobjSourceDocument = null
            , Word.ContentControl PobjSourceDocumentContentControl = null
            , string PsOpenXml = "")
#pragma warning restore S3776
        {
            // Start marker; the end marker is logged at the bottom on every path, including when
            // the guard below fails.
            Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.CopyContentControlContents, Resources.CopyContentControlContents_Started, LogLevel.Info);

            // Returned as is when the guard fails, so a missing target or missing input yields an
            // empty message and changes nothing.
            string LsMessage = string.Empty;

            // Needs at least one target control plus some input: a source control, a non-empty
            // remote value or non-empty Open XML.
            if (PobjTargetDocumentContentControl != null && PobjTargetDocumentContentControl.Count > 0 &&
                (PobjSourceDocumentContentControl != null || !string.IsNullOrEmpty(PsRemoteValue) || !string.IsNullOrEmpty(PsOpenXml)))
            {
                // Only the first control with this title is written. Further controls are handled
                // through ContentControlOnExit after the lock is restored.
                Word.ContentControl LobjTargetDocumentContentControl = PobjTargetDocumentContentControl[0];
                // The title is kept because the control list is fetched again by title when the
                // copy-paste approach is on. It also appears in messages for linked or
                // multi-instance variables.
                string LsTitle = LobjTargetDocumentContentControl.Title;

                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.CopyContentControlContents,
                    Resources.CopyContentControlContents + "[" + LsTitle + "=" + (LobjTargetDocumentContentControl.Type).GetType().Name + "] started", LogLevel.Info);

                Word.ContentControl LobjReferenceTargetContentControl = null;

                // The original lock is saved before unlocking; the finally block puts it back on
                // whichever control ends up holding the content.
                bool LbOriginalLockConent = LobjTargetDocumentContentControl.LockContents;

                try
                {
                    // Unlocked for the whole switch, so every branch can write the control's
                    // range.
                    LobjTargetDocumentContentControl.LockContents = false;

                    // Types not listed here, such as building-block galleries or group controls,
                    // write nothing but still pass through the lock restore.
                    switch (LobjTargetDocumentContentControl.Type)
                    {
                        case Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlText:

                            {
                                // Unhides the range font so the imported value is visible even if
                                // the control was hidden before.
                                LobjTargetDocumentContentControl.Range.Font.Hidden = 0;

                                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.CopyContentControlContents, Resources.Set_Range_Text_Started, LogLevel.Info);
                                // The source control may be null when a remote value is given,
                                // and is then treated as not showing placeholder text. No
                                // other statement in this case writes the text, so the length
                                // check below acts on whatever this call leaves in the control.
                                ApplyVisualIndicatorForImportedContent(PobjSourceDocument, LobjTargetDocumentContentControl, PobjSourceDocumentContentControl, PsAction, PobjSourceDocumentContentControl != null && PobjSourceDocumentContentControl.ShowingPlaceholderText, PsRemoteValue);

                                // A TextLength of zero or less means no limit. Example: limit 5
                                // and text "Hello world" (11 characters) leave "Hello".
                                if (PobjTargetVariable.TextLength > 0)
                                {
                                    int LiLimit = PobjTargetVariable.TextLength;
                                    if (LobjTargetDocumentContentControl.Range.Text.Length > LiLimit)
                                    {
                                        string LsText = LobjTargetDocumentContentControl.Range.Text.Substring(0, LiLimit);
                                        LobjTargetDocumentContentControl.Range.Text = LsText;
                                    }
                                }

                                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.CopyContentControlContents, Resources.Set_Range_Text_Ended, LogLevel.Info);

                                // Produces the message for an empty source or remote value; with a
                                // non-empty value the helper decides whether anything is reported.
                                LsMessage = GetMessageForEmptySourceDocumentValue(PobjSourceDocumentContentControl, PobjTargetVariable, PsRemoteValue, LobjTargetDocumentContentControl);
                            }

                            break;

                        // Rich text uses a formatted copy when the source is a same-type control
                        // and no remote value is given, or when Open XML is supplied. Otherwise it
                        // falls back to plain text.
                        case Word.WdContentControlType.wdContentControlRichText:

                            //If no remote value then then update CC content using below approach and
                            //if remote value exists then using approach of formatted text for remote update.

                            if ((string.IsNullOrEmpty(PsRemoteValue) &&
                                 !PobjSourceVariable.Type.Equals("Variable_DataType_SharePoint") &&
                                 null != PobjSourceDocumentContentControl &&
                                 LobjTargetDocumentContentControl.Type ==
                                 PobjSourceDocumentContentControl.Type) || !string.IsNullOrEmpty(PsOpenXml))
                            {
                                // The static flag chooses between the copy-paste routine and the
                                // formatted-text sync. It also decides whether the control list is
                                // fetched again after the switch.
                                if (MbUseCopyPasteApproachForRTCCSync)
                                {
                                    // The out argument receives the control that holds the copied
                                    // content. The finally block relocks that control instead of
                                    // the original object.
                                    LsMessage = CopySourceContentControlInTarget(PobjSourceDocumentContentControl,
                                        PobjTargetDocument,
                                        PobjSourceVariable,
                                        PobjTargetVariable,
                                        PsAction,
                                        PsRemoteValue,
                                        LobjTargetDocumentContentControl,
                                        LsTitle,
                                        false,
                                        string.Empty,
                                        out LobjReferenceTargetContentControl,
                                        PobjVariables);
                                }
                                else
                                {
                                    #region After Release 7.2 changes to fix/implement formatted content import
                                    //Below code will be used in all approach except old CSOM approach [Export Image not supported] 
                                    SychContentControlUsingFormattedText(PobjTargetDocument, PobjSourceDocumentContentControl
                                        , PsAction, PobjVariables, LobjTargetDocumentContentControl
                                        , null, PsOriginalStyle, PsOpenXml);

                                    // A message is built only for an empty source; a successful
                                    // formatted copy leaves the message empty.
                                    if (null != PobjSourceDocumentContentControl && string.IsNullOrEmpty(PobjSourceDocumentContentControl.Range.Text))
                                    {
                                        //In Single line or Multi-line Text content control, empty content is not importing.
                                        LsMessage = GetMessageForEmptySourceDocumentValue(PobjSourceDocumentContentControl, PobjTargetVariable, string.Empty, LobjTargetDocumentContentControl);
                                    }
                                    #endregion
                                }
                            }
                            else
                            {
                                //Below code will be used in all approach except old CSOM approach [Export Image not supported] and
                                //Remote update.
                                if (PsAction.Equals("Append"))
                                {
                                    // Append joins the existing text and the new value with one
                                    // space, e.g. "Alpha" and "Beta" give "Alpha Beta". A
                                    // non-empty remote value takes precedence over the source
                                    // text.
                                    LobjTargetDocumentContentControl.Range.Text = string.Format("{0} {1}", LobjTargetDocumentContentControl.Range.Text, string.IsNullOrEmpty(PsRemoteValue) ? PobjSourceDocumentContentControl.Range.Text : PsRemoteValue);
                                }
                                else
                                {
                                    // Replace overwrites the range with the remote value, or with
                                    // the source text when no remote value is given.
                                    LobjTargetDocumentContentControl.Range.Text = string.IsNullOrEmpty(PsRemoteValue) ? PobjSourceDocumentContentControl.Range.Text : PsRemoteValue;
                                }

                                // The limit is checked after the text is written, so an append
                                // that grows the text past TextLength is cut back to exactly that
                                // many characters.
                                if (PobjTargetVariable.TextLength > 0)
                                {
                                    int LiLimit = PobjTargetVariable.TextLength;
                                    if (LobjTargetDocumentContentControl.Range.Text.Length > LiLimit)
                                    {
                                        string LsText = LobjTargetDocumentContentControl.Range.Text.Substring(0, LiLimit);
                                        LobjTargetDocumentContentControl.Range.Text = LsText;
                                    }
                                }

                                LsMessage = GetMessageForEmptySourceDocumentValue(PobjSourceDocumentContentControl, PobjTargetVariable, PsRemoteValue, LobjTargetDocumentContentControl);

                                // Called after the text is overwritten so the control's properties
                                // match the target variable again.
                                SetPropertiestoContentControl(PobjTargetDocument, LobjTargetDocumentContentControl, PobjTargetVariable, LsTitle);

                                // Marks this control for the lock restore in the finally block,
                                // the same way the copy-paste route does through its out argument.
                                LobjReferenceTargetContentControl = LobjTargetDocumentContentControl;
                            }

                            break;

                        // List, date and checkbox controls share one branch and differ only in how
                        // the value is applied below.
                        case Word.WdContentControlType.wdContentControlComboBox:
                        case Word.WdContentControlType.wdContentControlDropdownList:
                        case Word.WdContentControlType.wdContentControlDate:
                        case Word.WdContentControlType.wdContentControlCheckBox:

                            {
                                LobjTargetDocumentContentControl.Range.Font.Hidden = 0;
                                // The placeholder flag passed here is false when the source
                                // control is null, which is the remote-value case.
                                ApplyVisualIndicatorForImportedContent(PobjSourceDocument, LobjTargetDocumentContentControl, PobjSourceDocumentContentControl, PsAction, PobjSourceDocumentContentControl != null && PobjSourceDocumentContentControl.ShowingPlaceholderText, PsRemoteValue);

                                // With a remote value the source's placeholder state is ignored
                                // and treated as not showing.
                                bool LbPlaceHolderShowing = string.IsNullOrEmpty(PsRemoteValue) ? PobjSourceDocumentContentControl.ShowingPlaceholderText : false;

                                // Content is the remote value when one is given. Otherwise it is
                                // an empty string if the source shows its placeholder, else the
                                // source's range text.
                                string LsContent = string.IsNullOrEmpty(PsRemoteValue) ? LbPlaceHolderShowing ? string.Empty : PobjSourceDocumentContentControl.Range.Text : PsRemoteValue;

                                // Saved again here so this branch can put the lock back itself;
                                // the outer finally later applies the value saved at the start.
                                bool LbOriginalLockContentControl = LobjTargetDocumentContentControl.LockContents;
                                LobjTargetDocumentContentControl.LockContents = false;

                                if ((null != LobjTargetDocumentContentControl) &&
                                                (LobjTargetDocumentContentControl.Type == Word.WdContentControlType.wdContentControlDropdownList))
                                {
                                    // Only an entry whose text matches exactly, case-sensitively,
                                    // is selected. A value outside the target's choices produces a
                                    // message instead.
                                    if (LobjTargetDocumentContentControl.DropdownListEntries.OfType<Word.ContentControlListEntry>().Any(LobjEntry => LobjEntry.Text.Equals(LsContent)))
                                    {
                                        SetDropDownEntry(LobjTargetDocumentContentControl, LsContent);
                                    }
                                    else
                                    {
                                        // Messages for linked or multi-instance variables name the
                                        // control's title; simple variables are named by variable
                                        // name.
                                        if (!string.IsNullOrEmpty(LsContent))
                                        {
                                            if (PobjTargetVariable.AllowMultiple || PobjTargetVariable.Linked)
                                            {
                                                LsMessage = string.Format(Resources.frmImportProfile_Import_AllowMultiple_Linked_Variable_Instance_Choice_Not_Available, LsTitle, LsContent);
                                            }
                                            else
                                            {
                                                LsMessage = string.Format(Resources.frmImportProfile_Target_Variable_Choice_Not_Available, PobjTargetVariable.VariableName, LsContent);
                                            }
                                        }
                                        else
                                        {
                                            if (PobjTargetVariable.AllowMultiple || PobjTargetVariable.Linked)
                                            {
                                                LsMessage = string.Format(Resources.frmImportProfile_Import_AllowMultiple_Linked_Variable_Missing_Content, LsTitle);
                                            }
                                            else
                                            {
                                                LsMessage = string.Format(Resources.frmImportProfile_Simple_Variable_Missing_Content, PobjTargetVariable.VariableName);
                                            }
                                        }

                                        // Restores the lock early on the no-match path; the same
                                        // restore runs again after the if-chain.
                                        LobjTargetDocumentContentControl.LockContents = LbOriginalLockContentControl;
                                    }
                                }
                                else
                                    if ((null != LobjTargetDocumentContentControl) &&
                                                    (LobjTargetDocumentContentControl.Type == Word.WdContentControlType.wdContentControlCheckBox))
                                {
                                    // Checkboxes copy only the checked state from the source
                                    // control; the computed content string is not used for them.
                                    LobjTargetDocumentContentControl.Checked = PobjSourceDocumentContentControl.Checked;
                                }
                                else
                                {
                                    // Combo boxes and dates take the content as text; an empty
                                    // string clears the control.
                                    LobjTargetDocumentContentControl.Range.Text = LsContent;

                                    //Set placeholder text
                                    if (LbPlaceHolderShowing == true)
                                    {
                                        //Placholder text is showing as 'None' in SOA profile synch activity for CC of list type.
                                        string LsPlaceholderText = null != PobjSourceDocumentContentControl.PlaceholderText ? PobjSourceDocumentContentControl.PlaceholderText.Value : PobjSourceDocumentContentControl.Range.Text.TrimEnd('\r');

                                        // Sets only the text form of the placeholder. It uses the
                                        // source's placeholder building block when there is one,
                                        // otherwise the source's text with trailing paragraph
                                        // marks trimmed.
                                        LobjTargetDocumentContentControl.SetPlaceholderText(null, null, LsPlaceholderText);

                                        //Message is not captured for insufficient choice list scenario while synching using update button 
                                        //[Disable Set placeholder code replace message]
                                        if (string.IsNullOrEmpty(LsContent))
                                        {
                                            // This message replaces any earlier one when the
                                            // copied value is empty and the placeholder was
                                            // carried over.
                                            if (PobjTargetVariable.AllowMultiple || PobjTargetVariable.Linked)
                                            {
                                                LsMessage = string.Format(Resources.frmImportProfile_Import_AllowMultiple_Linked_Variable_Missing_Content, LsTitle);
                                            }
                                            else
                                            {
                                                LsMessage = string.Format(Resources.frmImportProfile_Simple_Variable_Missing_Content, PobjTargetVariable.VariableName);
                                            }
                                        }
                                    }
                                }

                                //Revert lock original setting.
                                LobjTargetDocumentContentControl.LockContents = LbOriginalLockContentControl;
                            }

                            break;

                        case Word.WdContentControlType.wdContentControlPicture:

                            {
                                // As in the other branches, the range font is unhidden so the
                                // picture is visible.
                                LobjTargetDocumentContentControl.Range.Font.Hidden = 0;

                                // Reuses the add-in's import-document wrapper when it exists.
                                // Otherwise a VSTO wrapper is created for the target document and
                                // disposed by the using block; a null using variable is simply not
                                // disposed.
                                using (Microsoft.Office.Tools.Word.Document LobjOwnedVstoDocument = Globals.ThisAddIn.MobjToolsImportWordDocument == null ? Globals.Factory.GetVstoObject(PobjTargetDocument) : null
                                    )
                                {
                                    // Whichever wrapper is active is used for both picture
                                    // wrappers created below.
                                    Microsoft.Office.Tools.Word.Document vstoDocument = LobjOwnedVstoDocument ?? Globals.ThisAddIn.MobjToolsImportWordDocument;
                                    // Wraps the existing interop control as a VSTO picture
                                    // control, using a new GUID as its unique name.
                                    Microsoft.Office.Tools.Word.PictureContentControl LobjTargetPictureContentControl = vstoDocument.Controls.AddPictureContentControl(LobjTargetDocumentContentControl, System.Guid.NewGuid().ToString());
                                    System.Drawing.Bitmap LobjBitmap = null;
                                    float LiInlineHeight = 0f;
                                    float LiInlineWidth = 0f;

                                    // When the source shows a picture, its first inline shape
                                    // (collection index 1) supplies the size in points.
                                    // Convert.ToInt16 rounds, e.g. 120.6 by 80.4 give a 121 by 80
                                    // bitmap.
                                    if (!PobjSourceDocumentContentControl.ShowingPlaceholderText)
                                    {
                                        Word.InlineShape LobjSourceINS = PobjSourceDocumentContentControl.Range.InlineShapes[1];

                                        LiInlineWidth = (float)LobjSourceINS.Width;
                                        LiInlineHeight = (float)LobjSourceINS.Height;

                                        // The bitmap is built from the target's current image,
                                        // scaled to the source size.
                                        LobjBitmap = new System.Drawing.Bitmap(LobjTargetPictureContentControl.Image, (int
                                            )System.Convert.ToInt16(LiInlineWidth), (int)System.Convert.ToInt16(LiInlineHeight));
                                    }

                                    // The source range goes to the clipboard here; it is pasted
                                    // into the target further down only when a bitmap was built.
                                    PobjSourceDocumentContentControl.Range.Copy();

                                    // Despite its name, this wraps the target interop control
                                    // again under another GUID; every write below goes to the
                                    // target.
                                    Microsoft.Office.Tools.Word.PictureContentControl LobjSourcePictureContentControl = vstoDocument.Controls.AddPictureContentControl(LobjTargetDocumentContentControl, System.Guid.NewGuid().ToString());

                                    bool LbOriginalLockContentControl = LobjSourcePictureContentControl.LockContents;
                                    LobjSourcePictureContentControl.LockContents = false;

                                    try
                                    {
                                        // The old picture is removed only when the target is not
                                        // showing its placeholder, since only then does it hold an
                                        // inline shape.
                                        if (!LobjTargetDocumentContentControl.ShowingPlaceholderText)
                                        {
                                            LobjSourcePictureContentControl.Range.InlineShapes[1].Delete();
                                        }

                                        // The bitmap is null when the source showed its
                                        // placeholder, so nothing is set or pasted and the target
                                        // keeps its state apart from the deletion above.
                                        if (null != LobjBitmap)
                                        {
                                            LobjSourcePictureContentControl.Image = LobjBitmap;
                                            Word.InlineShape LobjTargetINS = LobjSourcePictureContentControl.Range.InlineShapes[1];
                                            LobjTargetINS.Width = LiInlineWidth;
                                            LobjTargetINS.Height = LiInlineHeight;

                                            // Replaces the target's range with the clipboard
                                            // content copied from the source range above.
                                            LobjTargetDocumentContentControl.Range.Paste();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Picture errors are logged with the extra flag set and
                                        // not rethrown; the finally block still restores the lock.
                                        Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.CopyContentControlContents, ex.ToString(), LogLevel.Error, true);
                                    }
                                    finally
                                    {
                                        // Restores the lock flag read from this wrapper before it
                                        // was unlocked.
                                        LobjSourcePictureContentControl.LockContents = LbOriginalLockContentControl;
                                    }
                                }

                                break;
                            }
                    }

                    //There are multiple objects created in CopySourceContentControlInTarget function. We need to refetch 'PobjTargetDocumentContentControl'. 
                    if (MbUseCopyPasteApproachForRTCCSync)
                    {
                        // The copy-paste routine can recreate controls, so the list is fetched
                        // again by title. The finally block and the count check below then work on
                        // current objects.
                        PobjTargetDocumentContentControl = GetContentControlsByTitle(PobjTargetDocument, LsTitle);
                    }

                    // End marker for the successful run of the switch; it is not logged if a
                    // branch throws.
                    Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.Import_Data_From_WordDocument, Resources.CopyContentControlContents_Ended, LogLevel.Info);
                }
                finally
                {
                    //Revert lock original setting.
                    LobjTargetDocumentContentControl = (null != LobjReferenceTargetContentControl ? LobjReferenceTargetContentControl : PobjTargetDocumentContentControl[0]);
                    // Runs even when a branch throws, so the control keeps the lock state it had
                    // before the copy.
                    LobjTargetDocumentContentControl.LockContents = LbOriginalLockConent;
                }

                if (PobjTargetDocumentContentControl.Count > 1)
                {
                    // More than one control with this title means other instances exist.
                    // ContentControlOnExit is called with the written control and the variable
                    // set.
                    Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.Import_Data_From_WordDocument, Resources.ContentControlOnExit_Started, LogLevel.Info);

                    //Screen becomes gray and ICM Ribbon disapear when performing refresh from WELVANIX web.
                    ThisAddIn.ContentControlOnExit(LobjTargetDocumentContentControl, null, PobjVariables);

                    Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.Import_Data_From_WordDocument, Resources.ContentControlOnExit_Ended, LogLevel.Info);
                }
            }

            Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.Import_Data_From_WordDocument, Resources.CopyContentControlContents_Ended, LogLevel.Info);
            // Empty when the value was applied with nothing to report; otherwise a formatted
            // resource message about missing or unavailable content.
            return LsMessage;
        }
    }
}
