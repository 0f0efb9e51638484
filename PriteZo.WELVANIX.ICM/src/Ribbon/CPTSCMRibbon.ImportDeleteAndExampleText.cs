/*
 * Ribbon callbacks for a Word add-in: opening the import and document-conversion dialogs, deleting
 * a variable, converting or removing text in the example-text style, jumping between example-text
 * ranges, stepping through the content controls of a chosen variable, and filling the variable
 * dropdown. Most handlers first get a document from ThisAddIn.IsProtectedOrReadOnlyDocument(true)
 * and stop on null, refuse co-authored documents, and send exceptions to Logger. They share state
 * through flags on Globals.ThisAddIn that are set before the work and reset in finally blocks. The
 * dropdown callbacks depend on order: GetVariablesItemCount loads MobjVariables, the ID and label
 * callbacks index into it, and VariableSelectedItem stores the choice that
 * NextVariableInstance_Click searches for.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Ribbon;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Model;
using Variable = PriteZo.WELVANIX.ICM.Model.Variable;
using Application = Microsoft.Office.Interop.Word.Application;
using Logger = PriteZo.WELVANIX.Framework.Client.Utils.Logger;

namespace PriteZo.WELVANIX.ICM.Ribbon
{
    /// <summary>
    /// Panel for CPT Tool Ribbon
    /// </summary>
    public partial class CPTSCMRibbon : IRibbonExtensibility, IDisposable
    {
        #region MEMBERS
        #endregion MEMBERS

        #region COMMON EVENT HANDLERS

        /// <summary>
        /// Click event handler of the Import Data Ribbon Button.
        /// </summary>
        /// <param name="PobjRibbonControl">Button Control invoking this event.</param>
        public void ImportData_Clicked(IRibbonControl PobjRibbonControl)
        {
            try
            {
                // A null result ends the handler without any message.
                Microsoft.Office.Interop.Word.Document LobjDocument = ThisAddIn.IsProtectedOrReadOnlyDocument(true);

                if (LobjDocument == null)
                    return;

                // The co-authoring check comes before the custom XML check, so a shared document
                // gets the co-authoring alert even when it has no variables part.
                if (Utility.IsDocumentInCoAuthoring(LobjDocument))
                {
                    MessageBox.Show(Properties.Resources.ICMAddIn_AlertMessage_CoAuthoredDocument, Properties.Resources.ICM_AddIn_DialogCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Import is offered only when the document carries the urn:cpt:variables custom
                // XML part. Without it the validation message below is shown.
                if (Utility.GetCustomXMLPart(LobjDocument, "urn:cpt:variables") != null)
                {
                    if (Utility.HasActiveDocument(Globals.ThisAddIn.Application))
                    {
                        // If there is no active document or the operation is not allowed, nothing
                        // is shown here; any feedback is left to CheckIsOperationAllowed.
                        if (Utility.CheckIsOperationAllowed(LobjDocument, true, true))
                        {
                            // The dialog is modal, and the using block disposes it once ShowDialog
                            // returns.
                            using (frmImportProfiles LobjImportWindow = new frmImportProfiles(Globals.ThisAddIn.Application))
                            {
                                // start position
                                LobjImportWindow.StartPosition = FormStartPosition.CenterScreen;
                                LobjImportWindow.ucTitleBar.Title.Text = Properties.Resources.frmImportData_lblTitle;
                                LobjImportWindow.ucPageHead.Title.Text = Properties.Resources.frmImportData_lblTitle;
                                LobjImportWindow.Text = Properties.Resources.frmImportData_lblTitle;
                                LobjImportWindow.ucTitleBar.IconImageBox.Image = Properties.Resources.ImportData_16x16;
                                LobjImportWindow.ucPageHead.IconImageBox.Image = Properties.Resources.ImportData;
                                LobjImportWindow.ucPageHead.lblStepDesc.Visible = true;
                                LobjImportWindow.ucPageHead.pbHelp.Visible = false;
                                LobjImportWindow.ucPageHead.lblStepDesc.Text = Properties.Resources.frmImportProfile_Step1_DESCRIPTION;
                                // The form icon is built from the ImportData bitmap, while the
                                // title bar gets the separate 16x16 image set above.
                                LobjImportWindow.Icon = Icon.FromHandle(Properties.Resources.ImportData.GetHicon());
                                LobjImportWindow.ShowDialog();
                            }
                        }
                    }

                    // The local reference is cleared only on the path where the variables part
                    // exists.
                    LobjDocument = default(Microsoft.Office.Interop.Word.Document);
                }
                else
                {
                    MessageBox.Show(Properties.Resources.Ribbon_Import_Validation, Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception LobjExp)
            {
                // Every exception in the handler ends here and is logged with the handler name, so
                // the ribbon call itself does not throw.
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "ImportData_Clicked", LobjExp.ToString(), LogLevel.ERROR, true);
            }
        }

        /// <summary>
        /// OnClick Event when Delete Variable button from Ribbon control 
        /// is pressed 
        /// </summary>
        /// <param name="PobjRibbonControl">Parameter Event</param>
        public void DeleteVariable_Clicked(IRibbonControl PobjRibbonControl)
        {
            try
            {
                // The document returned here is used only for the null check; the later checks
                // read ActiveDocument.
                Microsoft.Office.Interop.Word.Document LobjDocument = ThisAddIn.IsProtectedOrReadOnlyDocument(true);
                if (LobjDocument == null)
                    return;

                if (Utility.HasActiveDocument(Globals.ThisAddIn.Application))
                {
                    // This return comes before the delete flag is set, but the finally block still
                    // clears the flag.
                    if (Utility.IsDocumentInCoAuthoring(Globals.ThisAddIn.Application.ActiveDocument))
                    {
                        MessageBox.Show(Properties.Resources.ICMAddIn_AlertMessage_CoAuthoredDocument, Properties.Resources.ICM_AddIn_DialogCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    Microsoft.Office.Interop.Word.Selection LobjSelection = Globals.ThisAddIn.Application.Selection;
                    // The flag is raised before the table check, so it stays true only while this
                    // handler runs. The finally block clears it on every exit, including the early
                    // return below.
                    Globals.ThisAddIn.IsDeleteVariableOrVariableSet = true;

                    // A selection that spans several table cells is refused before any deletion is
                    // attempted.
                    if (Utility.IsSelectionContainMultipleCellsInTable(Globals.ThisAddIn.Application.ActiveDocument, LobjSelection))
                    {
                        MessageBox.Show(Properties.Resources.ICMAddIn_AlertMessage_SelectionIsInTable, Properties.Resources.ICM_AddIn_DialogCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // The actual deletion is delegated to ThisAddIn, using the same selection that
                    // passed the table check.
                    Globals.ThisAddIn.DeleteVariable_Clicked(PobjRibbonControl, LobjSelection);

                    LobjSelection = default(Microsoft.Office.Interop.Word.Selection);
                }
            }
            catch (Exception LobjExp)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "DeleteVariable_Clicked", LobjExp.ToString(), LogLevel.ERROR, true);
            }
            finally
            {
                // Because this is in finally, the flag is reset even when the delegated call
                // throws.
                Globals.ThisAddIn.IsDeleteVariableOrVariableSet = false;
            }
        }

        /// <summary>
        /// Invoked over click on Document Conversion button.
        /// </summary>
        /// <param name="PobjRibbonControl"></param>
        public void DocumentConversion_Clicked(IRibbonControl PobjRibbonControl)
        {
            try
            {
                // Same guard sequence as ImportData_Clicked: protection or read-only, then
                // co-authoring, then the variables part.
                Microsoft.Office.Interop.Word.Document LobjDocument = ThisAddIn.IsProtectedOrReadOnlyDocument(true);

                if (LobjDocument == null)
                    return;

                if (Utility.IsDocumentInCoAuthoring(LobjDocument))
                {
                    MessageBox.Show(Properties.Resources.ICMAddIn_AlertMessage_CoAuthoredDocument, Properties.Resources.ICM_AddIn_DialogCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Conversion also requires the urn:cpt:variables custom XML part; otherwise its
                // own validation message appears.
                if (Utility.GetCustomXMLPart(LobjDocument, "urn:cpt:variables") != null)
                {
                    if (Utility.HasActiveDocument(Globals.ThisAddIn.Application))
                    {
                        if (Utility.CheckIsOperationAllowed(LobjDocument, true, true))
                        {
                            // The dialog is modal and is disposed when ShowDialog returns.
                            using (frmDocumentConversion LobjDocumentConversion = new frmDocumentConversion(Globals.ThisAddIn.Application))
                            {
                                // start position
                                LobjDocumentConversion.StartPosition = FormStartPosition.CenterScreen;
                                LobjDocumentConversion.ucTitleBar.Title.Text = Properties.Resources.frmDocumentConversion_lblTitle;
                                LobjDocumentConversion.ucPageHead.Title.Text = Properties.Resources.frmDocumentConversion_lblTitle;
                                LobjDocumentConversion.Text = Properties.Resources.frmDocumentConversion_lblTitle;
                                LobjDocumentConversion.ucTitleBar.IconImageBox.Image = Properties.Resources.DocumentConversion_16x16;
                                LobjDocumentConversion.ucPageHead.IconImageBox.Image = Properties.Resources.DocumentConversion32x32;
                                LobjDocumentConversion.ucPageHead.lblStepDesc.Visible = true;
                                // Unlike the import dialog, this one also shows the step label in
                                // the page head.
                                LobjDocumentConversion.ucPageHead.lblStep.Visible = true;
                                LobjDocumentConversion.ucPageHead.pbHelp.Visible = false;
                                LobjDocumentConversion.ucPageHead.lblStepDesc.Text = Properties.Resources.frmDocumentConversion_Step1_DESCRIPTION;
                                LobjDocumentConversion.Icon = Icon.FromHandle(Properties.Resources.DocumentConversion32x32.GetHicon());
                                LobjDocumentConversion.ShowDialog();
                            }
                        }
                    }

                    LobjDocument = default(Microsoft.Office.Interop.Word.Document);
                }
                else
                {
                    // Reached only when the variables part is missing, not when the operation is
                    // refused.
                    MessageBox.Show(Properties.Resources.Ribbon_DocumentConversion_Validation, Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception LobjExp)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "DocumentConversion_Clicked", LobjExp.ToString(), LogLevel.ERROR, true);
            }
        }
        #endregion COMMON EVENT HANDLERS

        #region CPT TOOL RIBBON

        /// <summary>
        /// Click event handler of the Convert/Convert All buttons.
        /// </summary>
        /// <param name="PobjRibbonControl">Button Control invoking this event.</param>
        public void Convert_Clicked(IRibbonControl PobjRibbonControl)
        {   
            // This call sits outside the try, so an exception from it is not logged by this
            // handler.
            Document LobjDocument = ThisAddIn.IsProtectedOrReadOnlyDocument(true);
            try
            {
                if (LobjDocument == null)
                    return;

                if (Utility.IsDocumentInCoAuthoring(LobjDocument))
                {
                    MessageBox.Show(Properties.Resources.ICMAddIn_AlertMessage_CoAuthoredDocument, Properties.Resources.ICM_AddIn_DialogCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // The flag is set before the operation check, and finally clears it on every path,
                // including the early return below.
                Globals.ThisAddIn.MbIsExitEventHandlerDisabled = true; // disable the exit event handle processing in ThisAddIn
                string LsExampleTextStyleName = ConfigurationManager.AppSettings.Get("CPT_EXAMPLE_TEXT_STYLE_NAME");

                // When no document is active, this check is skipped and execution continues to the
                // style lookup.
                if (Utility.HasActiveDocument(Globals.ThisAddIn.Application) && !Utility.CheckIsOperationAllowed(LobjDocument, true, true))
                    return;

                // Work proceeds only if a style whose NameLocal equals the configured
                // CPT_EXAMPLE_TEXT_STYLE_NAME exists in the active document. Otherwise the user is
                // warned.
                if (Globals.ThisAddIn.Application.ActiveDocument.Styles.OfType<Style>().Any(x => x.NameLocal == LsExampleTextStyleName))
                {
                    Globals.ThisAddIn.AvoidEnterContentControl = true;
                    // Convert the selected text or all text in the document
                    switch (PobjRibbonControl.Tag)
                    {
                        // Ribbon tags choose the scope: a selected-only or whole-document pass. An
                        // unknown tag does nothing.
                        case "ConvertSelected":
                            // The third argument is "Normal" here, while Remove_Clicked passes an
                            // empty string to the same two methods. That argument is the only
                            // difference between convert and remove.
                            ConvertRemoveText(Globals.ThisAddIn.Application.ActiveDocument, LsExampleTextStyleName, "Normal"); break;
                        case "ConvertAll":
                            ConvertRemoveAllText(Globals.ThisAddIn.Application.ActiveDocument, LsExampleTextStyleName, "Normal"); break;
                        default: break;
                    }
                }
                else
                {
                    //Prompt when the CPT_EXAMPLE_TEXT Style does not exist
                    MessageBox.Show(string.Format(Properties.Resources.RibbonButton_ExampleText_Style_Not_Present, Globals.ThisAddIn.LsTextToolName), Properties.Resources.ICM_AddIn_DialogCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch(Exception exp)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "Convert_Clicked", exp.ToString(), LogLevel.ERROR, true);
            }
            finally
            {
                //enable isExit delete processing, sync processing
                Globals.ThisAddIn.MbIsExitEventHandlerDisabled = false;
                // Sync is re-enabled and screen updating is turned back on unconditionally,
                // whether or not the conversion ever changed them.
                Globals.ThisAddIn.MbIsContentControlSyncAllowed = true;

                //Enable screen update
                Globals.ThisAddIn.Application.ScreenUpdating = true;
                Globals.ThisAddIn.AvoidEnterContentControl = false;
            }
        }

        /// <summary>
        /// Move towards Next or Previous Document section
        /// </summary>
        /// <param name="PobjDocument"></param>
        /// <param name="PsSearchStyle"></param>
        /// <param name="PbIsForward"></param>
        private void MoveNextPrevious(Document PobjDocument, string PsSearchStyle, bool PbIsForward)
        {
            // Sync is switched off for the whole move. NextPrevious_Clicked turns it back on in
            // its finally block.
            Globals.ThisAddIn.MbIsContentControlSyncAllowed = false;
            // Forward searches start at the selection end; backward searches start at the document
            // start and end just before the selection.
            int LiStartPos = PbIsForward ? PobjDocument.Application.Selection.Range.End : PobjDocument.Content.Start;
            int LiOldStartPos = PobjDocument.Application.Selection.Range.Start;
            int LiOldEndPos = PobjDocument.Application.Selection.Range.End;

            int LiEndPos = 0;

            if (PbIsForward)
            {
                LiEndPos = PobjDocument.Content.End;
                // When exactly one character is selected, the forward search starts one character
                // later. For example, with a selection of 100–101, the search starts at 102.
                if (LiOldEndPos - LiOldStartPos == 1)
                {
                    LiStartPos++;
                }
                // If the selection ends at or past the document end, the forward search restarts
                // from the document start.
                if (LiStartPos >= PobjDocument.Content.End)
                {
                    LiStartPos = PobjDocument.Content.Start;
                }
            }
            else
            {
                // Backward with the selection at position 0 leaves LiEndPos at 0, giving an empty
                // range that relies on the wrap setting below.
                if (LiOldStartPos > 0)
                {
                    LiEndPos = LiOldStartPos - 1;
                }
            }

            bool LbFound = false;
            // Example, going forward: the selection is 100–110 and the document ends at 500, so
            // the search range is 110–500.
            Range LobjRange = PobjDocument.Range(LiStartPos, LiEndPos);
            Find LobjFind = Utility.Find(PobjDocument, LobjRange, String.Empty, String.Empty,
                PsSearchStyle, string.Empty, true);

            // Direction comes from the caller. wdFindContinue lets Word wrap past the range limits
            // to the other end of the document.
            LobjFind.Forward = PbIsForward;
            // Because of wrapping, a match may lie before the start position; the check below
            // looks for that.
            LobjFind.Wrap = WdFindWrap.wdFindContinue;

            LobjFind.Execute(Type.Missing,
                Type.Missing,
                Type.Missing,
                Type.Missing,
                Type.Missing,
                Type.Missing,
                Type.Missing,
                Type.Missing,
                Type.Missing,
                Type.Missing,
                WdReplace.wdReplaceNone,
                Type.Missing,
                Type.Missing,
                Type.Missing,
                Type.Missing);
            // On success Word redefines LobjRange to the matched text. In the example, a styled
            // run at 200–230 turns LobjRange into 200–230.
            LbFound = LobjFind.Found;

            // LobjSelectRange is the same Range object as LobjRange, so the Start and End changes
            // below and the inner Find also move it.
            Range LobjSelectRange = LobjRange;

            // A match that starts before LiStartPos means the search wrapped. Its start is then
            // moved to one past the original start position.
            if (LobjRange.Start < LiStartPos)
            {
                // The chained assignment updates both the range start and LiStartPos to LiStartPos
                // + 1.
                LobjRange.Start = LiStartPos = LiStartPos + 1;
            }
            else
            {
                // Non-wrapped case, in the example: End becomes 499, so the range is widened to
                // 200–499 for the second search.
                LobjRange.End = LiEndPos = LiEndPos - 1;
            }

            Find LobjFindInner = default(Find);
            // The second search runs over the adjusted range with the same style criteria, but
            // without the direction or wrap settings applied to the first Find.
            LobjFindInner = Utility.Find(PobjDocument, LobjRange, String.Empty, String.Empty,
                    PsSearchStyle, string.Empty, true);


            LobjFindInner.Execute(Type.Missing,
                Type.Missing,
                Type.Missing,
                Type.Missing,
                Type.Missing,
                Type.Missing,
                Type.Missing,
                Type.Missing,
                Type.Missing,
                Type.Missing,
                WdReplace.wdReplaceNone,
                Type.Missing,
                Type.Missing,
                Type.Missing,
                Type.Missing);

            // When the inner search matches, the range now holds that match and is what gets
            // selected.
            if (LobjFindInner.Found)
            {
                LobjSelectRange = LobjRange;
            }

            // Either search succeeding selects the range. If neither succeeds, the not-found
            // warning appears.
            if (LobjFindInner.Found || LbFound)
            {
                if (!PbIsForward)
                {
                    // Backward moves drop the first two characters of the selection when its text
                    // is longer than five characters. For example, 60–80 becomes 62–80.
                    if (LobjSelectRange.Text.Length > 5)
                    {
                        LobjSelectRange.SetRange(LobjSelectRange.Start + 2, LobjSelectRange.End);
                    }
                    LobjSelectRange.Select();
                }
                else
                {
                    LobjSelectRange.Select();
                }
                LbFound = true;
            }

            // LbFound is forced to true above whenever either search matched, so the warning
            // appears only when both searches failed.
            if (!LbFound)
            {
                MessageBox.Show(string.Format(Properties.Resources.RibbonButton_ExampleText_Not_Found_Mesaage, Globals.ThisAddIn.LsTextToolName), Properties.Resources.ICM_AddIn_DialogCaption,
                               MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Apply the style of the second paragraph to the first paragraph
        /// </summary>
        /// <param name="PobjContentControl"></param>
        private void ApplyStyleToNextParagraph(ContentControl PobjContentControl)
        {
            // Word paragraph collections are 1-based, so this reads the second paragraph. The
            // control's range must therefore contain at least two paragraphs, or this access
            // fails.
            Microsoft.Office.Interop.Word.Style LobjStyle = PobjContentControl.Range.Paragraphs[2].Style as Microsoft.Office.Interop.Word.Style;
            // The extra paragraph in tables is removed before the first paragraph is fetched again
            // on the next line.
            Utility.RemoveExtraParagraphInTables(PobjContentControl.Range.Paragraphs.First.Range);
            // The first paragraph is re-read after the removal and gets the saved style, unless
            // that style's NameLocal is CPT_Example.
            Microsoft.Office.Interop.Word.Paragraph LobjLastParagraph = PobjContentControl.Range.Paragraphs.First;
            // Move the paragraph style that was in this point
            if (!LobjStyle.NameLocal.Equals("CPT_Example"))
                LobjLastParagraph.Style = LobjStyle;
        }

        /// <summary>
        /// Convert Word Color to System.Drawing.Color
        /// </summary>
        /// <param name="PobjWdColor">Word Color to convert</param>
        /// <returns>System.Drawing.Color</returns>
        public Color GetColor(WdColor PobjWdColor)
        {
            // Black is both the default result and the result for wdColorAutomatic.
            Color LobjColor = Color.Black;
            // Automatic colour has no RGB value of its own, so it maps to black without any
            // conversion.
            if (PobjWdColor == WdColor.wdColorAutomatic)
                return LobjColor;

            // For an int-backed enum, GetHashCode returns the underlying value. Word stores
            // colours as 0x00BBGGRR, with red in the lowest byte.
            int LiColor = PobjWdColor.GetHashCode();
            // The value is padded to six hex digits. For example, wdColorRed (255) becomes
            // "0000FF".
            string LsHexCode = LiColor.ToString("X").PadLeft(6, '0');

            // The three two-digit slices take the hex string from its last pair back to its first,
            // reversing the byte order.
            string LsBGR = LsHexCode.Substring(4, 2);
            string LsGRB = LsHexCode.Substring(2, 2);
            string LsRBG = LsHexCode.Substring(0, 2);

            // In the example the slices are "FF", "00" and "00", which join to "FF0000", the
            // RRGGBB order.
            LsHexCode = String.Join("", LsBGR, LsGRB, LsRBG);

            // The "#FF" prefix gives eight digits, read as full alpha followed by RGB. The example
            // yields opaque red.
            LobjColor = ColorTranslator.FromHtml("#FF" + LsHexCode);
            return LobjColor;
        }

        /// <summary>
        /// Remove Applied word style from selected text range
        /// </summary>
        /// <param name="PobjSelectedRange">Range of word</param>
        private static bool RemoveStyleOfRange(Range PobjSelectedRange)
        {
            // The result is true only when a paragraph style was cleared; character styles and
            // failures both return false.
            bool LbIsParagraphStyle = false;
            try
            {
                // The style is read from the given range, but the clearing below acts on the
                // application Selection. The caller must therefore have the selection cover the
                // range.
                Microsoft.Office.Interop.Word.Style LobjStyle = PobjSelectedRange.Style as Microsoft.Office.Interop.Word.Style;
                // Character styles are cleared as character formatting; any other style type is
                // cleared as a paragraph style.
                if (LobjStyle.Type == WdStyleType.wdStyleTypeCharacter)
                    Globals.ThisAddIn.Application.Selection.ClearCharacterStyle();
                else
                {
                    // After this call the paragraph style is cleared, and the true result tells
                    // the caller so.
                    Globals.ThisAddIn.Application.Selection.ClearParagraphStyle();
                    LbIsParagraphStyle = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "RemoveStyleOfRange", ex.ToString(), LogLevel.ERROR);
            }
            // If the as-cast yields null or the clearing throws, the exception is logged and false
            // is returned.
            return LbIsParagraphStyle;
        }

        /// <summary>
        /// Click event handler of the Remove and Remove All buttons.
        /// </summary>
        /// <param name="PobjRibbonControl">Button Control invoking this event.</param>
        public void Remove_Clicked(IRibbonControl PobjRibbonControl)
        {
            // This call is outside the try, so an exception here is not logged by this handler.
            Document LobjDocument = ThisAddIn.IsProtectedOrReadOnlyDocument(true);
            try
            {
                if (LobjDocument == null)
                    return;

                if (Utility.IsDocumentInCoAuthoring(LobjDocument))
                {
                    MessageBox.Show(Properties.Resources.ICMAddIn_AlertMessage_CoAuthoredDocument, Properties.Resources.ICM_AddIn_DialogCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                Globals.ThisAddIn.MbIsExitEventHandlerDisabled = true; // disable the exit event handle processing in ThisAddIn
                string LsExampleTextStyleName = ConfigurationManager.AppSettings.Get("CPT_EXAMPLE_TEXT_STYLE_NAME");

                if (Utility.HasActiveDocument(Globals.ThisAddIn.Application) && !Utility.CheckIsOperationAllowed(LobjDocument, true, true))
                    return;

                // The guard is the same as in Convert_Clicked: the configured example-text style
                // must exist in the active document.
                if (Globals.ThisAddIn.Application.ActiveDocument.Styles.OfType<Microsoft.Office.Interop.Word.Style>().Any(x => x.NameLocal == LsExampleTextStyleName))
                {
                    Globals.ThisAddIn.AvoidEnterContentControl = true;
                    // Remove the Example Style text 
                    switch (PobjRibbonControl.Tag)
                    {
                        // These tags pick selected-only or whole-document removal; an unknown tag
                        // does nothing.
                        case "RemoveSelected":
                            // An empty third argument is what separates removal from conversion in
                            // the shared methods.
                            ConvertRemoveText(Globals.ThisAddIn.Application.ActiveDocument, LsExampleTextStyleName, String.Empty); break;
                        case "RemoveAll":
                            ConvertRemoveAllText(Globals.ThisAddIn.Application.ActiveDocument, LsExampleTextStyleName, String.Empty); break;
                        default: break;
                    }
                }
                else
                {
                    //Prompt when the CPT_EXAMPLE_TEXT Style does not exist
                    MessageBox.Show(string.Format(Properties.Resources.RibbonButton_ExampleText_Style_Not_Present, Globals.ThisAddIn.LsTextToolName), Properties.Resources.ICM_AddIn_DialogCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception exp)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "Remove_Clicked", exp.ToString(), LogLevel.ERROR, true);
            }
            finally
            {
                //enable isExit delete processing, sync processing
                Globals.ThisAddIn.MbIsExitEventHandlerDisabled = false;
                // The finally block restores the same flags as Convert_Clicked on every exit.
                Globals.ThisAddIn.MbIsContentControlSyncAllowed = true;

                //Enable screen update
                Globals.ThisAddIn.Application.ScreenUpdating = true;
                Globals.ThisAddIn.AvoidEnterContentControl = false;
            }
        }

        /// <summary>
        /// Move to next or previous doc section
        /// </summary>
        /// <param name="PobjRibbonControl"></param>
        public void NextPrevious_Clicked(IRibbonControl PobjRibbonControl)
        {
            try
            {
                Document LobjDocument = ThisAddIn.IsProtectedOrReadOnlyDocument(true);
                if (LobjDocument == null)
                    return;

                // The style name here comes from ThisAddIn.LsStyleName, not from the app setting
                // used by Convert and Remove. This handler also has no co-authoring check.
                string LsExampleTextStyleName = Globals.ThisAddIn.LsStyleName;

                // Without an active document the else branch runs, so the user sees the
                // style-missing warning.
                if (Utility.HasActiveDocument(Globals.ThisAddIn.Application)
                    && Globals.ThisAddIn.Application.ActiveDocument.Styles.OfType<Microsoft.Office.Interop.Word.Style>().Any(x => x.NameLocal == LsExampleTextStyleName))
                {
                    Globals.ThisAddIn.AvoidEnterContentControl = true;
                    switch (PobjRibbonControl.Tag)
                    {
                        // Tag "Next" searches forward and "Previous" searches backward; other tags
                        // do nothing.
                        case "Next":
                            // MoveNextPrevious turns content-control sync off. The finally block
                            // below turns it back on.
                            MoveNextPrevious(Globals.ThisAddIn.Application.ActiveDocument, LsExampleTextStyleName, true); break;
                        case "Previous":
                            MoveNextPrevious(Globals.ThisAddIn.Application.ActiveDocument, LsExampleTextStyleName, false); break;
                        default: break;
                    }
                }
                else
                {
                    MessageBox.Show(string.Format(Properties.Resources.RibbonButton_ExampleText_Style_Not_Present, Globals.ThisAddIn.LsTextToolName),
                                  Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "NextPrevious_Clicked", LobjException.ToString(), LogLevel.ERROR, true);
            }
            finally
            {
                // enable sync processing again, it is disabled while moving
                Globals.ThisAddIn.MbIsContentControlSyncAllowed = true;
                // Sync and content-control entry are restored even when the move throws.
                Globals.ThisAddIn.AvoidEnterContentControl = false;
            }
        }

        /// <summary>
        /// Invoked on click on next variable instance button.
        /// </summary>
        /// <param name="PobjRibbonControl"></param>
        public void NextVariableInstance_Click(IRibbonControl PobjRibbonControl)
        {
            try
            {
                // With no active document, the handler does nothing and shows no message.
                if (Utility.HasActiveDocument(Globals.ThisAddIn.Application))
                {
                    // Content-control entry handling is held off while the selection moves between
                    // controls.
                    Globals.ThisAddIn.AvoidEnterContentControl = true;

                    Microsoft.Office.Interop.Word.Selection LobjSelection = Globals.ThisAddIn.Application.Selection;
                    // Controls inside the selection and their parents are gathered to identify the
                    // variable under the cursor.
                    List<ContentControl> LobjSelectedViewCCs = LobjSelection.ContentControls.OfType<ContentControl>().ToList();
                    List<ContentControl> LobjSelectedParentCCs = Utility.GetParentContentControls(LobjSelection, LobjSelectedViewCCs);
                    // A single control is used only when the selection holds at most one control
                    // and has exactly one parent; otherwise the title passed on is empty.
                    ContentControl LobjContentControl = LobjSelectedViewCCs.Count > 1 || LobjSelectedParentCCs.Count != 1 ? null : LobjSelectedParentCCs.FirstOrDefault();
                    Variable LobjVariable = Utility.GetVariableByContentControlTitle(Globals.ThisAddIn.Application.ActiveDocument,
                        LobjContentControl == null || string.IsNullOrEmpty(LobjContentControl.Title) ? string.Empty : LobjContentControl.Title);

                    // The search starts after the end of the current selection. A value of 0 later
                    // marks that the search has wrapped.
                    int LiSelectionEndRange = Globals.ThisAddIn.Application.Selection.Range.End;

                    // The loop runs at most twice: once from the selection, and once more from the
                    // document start if the user agrees to wrap.
                    do
                    {
                        List<ContentControl> LobjContentControls = null;

                        // The search always targets MsSelectedVariableName, the name stored by
                        // VariableSelectedItem, not the variable under the cursor.
                        LobjContentControls = Utility.GetContentControlsForVariable(Globals.ThisAddIn.Application.ActiveDocument, Globals.ThisAddIn.MsSelectedVariableName);

                        // No controls at all for the variable gives a warning and ends the search.
                        if (LobjContentControls.Count == 0)
                        {
                            MessageBox.Show("This variable is not available in the document.", Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }

                        // Only controls not marked Hidden = -1 and starting after the selection end
                        // qualify. They are sorted by position, so the first is the nearest.
                        // Example: the selection ends at 120 and controls start at 40, 90 and 300,
                        // so 300 is selected. With only 40 and 90, the wrap prompt appears and Yes
                        // selects 40. A control starting at position 0 never qualifies, even after
                        // wrapping.
                        LobjContentControls = LobjContentControls.Where(LobjCC => LobjCC.Range.Font.Hidden != -1 && LobjCC.Range.Start > LiSelectionEndRange).OrderBy(LobjViewCC => LobjViewCC.Range.Start).ToList();

                        // The first qualifying control, the nearest after the selection, is
                        // selected and the loop ends.
                        if (LobjContentControls != null && LobjContentControls.Count > 0)
                        {
                            Range LobjRange = LobjContentControls[0].Range;
                            // The view is adjusted for the target range before it is selected.
                            Utility.SetSeekViewProperty(Globals.ThisAddIn.Application.ActiveDocument, LobjRange);
                            LobjRange.Select();

                            // Activates the CPT tab in the CPT namespace after the selection
                            // moves.
                            MobjRibbonUI.ActivateTabQ("CPTTab", "CPT");
                            break;
                        }
                        else if (LiSelectionEndRange != 0)
                        {
                            // The prompt appears only when the search did not already start from
                            // 0. Answering No keeps the end position non-zero, which ends the
                            // loop.
                            if (MessageBox.Show("Do you want to continue finding \"" + Globals.ThisAddIn.MsSelectedVariableName + "\" at the beginning of the document?",
                                   Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.YesNo,
                                   MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // Setting 0 restarts the loop, and the filter now admits every
                                // visible control starting after position 0.
                                LiSelectionEndRange = 0;
                            }
                        }
                        else
                        {
                            // Reached when a search from 0 found nothing; leaving here avoids
                            // prompting again.
                            break;
                        }
                    }
                    while (LiSelectionEndRange == 0);
                }
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "NextVariableInstance_Click", LobjException.ToString(), LogLevel.ERROR, true);
            }
            finally
            {
                // Content-control entry is allowed again on every exit path.
                Globals.ThisAddIn.AvoidEnterContentControl = false;
            }
        }

        /// <summary>
        /// Get Item Count
        /// </summary>
        /// <param name="PobjControl"></param>
        public int GetVariablesItemCount(IRibbonControl PobjControl)
        {
            int LiItemsCount = 0;
            // MobjVariables is reloaded from the urn:cpt:variables part each time Office asks for
            // the count. The ID and label callbacks read this field and depend on it.
            MobjVariables = Utility.GetVariables(Globals.ThisAddIn.Application.ActiveDocument, "urn:cpt:variables").Variable;
            if (MobjVariables != null)
            {
                // Sorting does not change the count. A null list gives 0, so the dropdown shows no
                // items.
                LiItemsCount = MobjVariables.OrderBy(LobjVar => LobjVar.DisplayName).ToList().Count;
            }
            return LiItemsCount;
        }

        /// <summary>
        /// Get Item ID by index
        /// </summary>
        /// <param name="PobjControl"></param>
        /// <param name="PiIndex"></param>
        public string GetVariablesItemID(IRibbonControl PobjControl, int PiIndex)
        {
            // The list is sorted by DisplayName exactly as in GetVariablesItemLabel, so the same
            // index gives matching ID and label. OrderBy is stable, so equal names keep their
            // stored order.
            var LsItems = MobjVariables.OrderBy(LobjVar => LobjVar.DisplayName).ToList();
            // The item ID is the VariableName, and this is the value that VariableSelectedItem
            // later receives. An index outside the list throws.
            return LsItems[PiIndex].VariableName;
        }

        /// <summary>
        /// Get Item Label
        /// </summary>
        /// <param name="PobjControl"></param>
        /// <param name="PiIndex"></param>
        public string GetVariablesItemLabel(IRibbonControl PobjControl, int PiIndex)
        {
            var LsItems = MobjVariables.OrderBy(LobjVar => LobjVar.DisplayName).ToList();
            // The label shown in the dropdown is the DisplayName at the same sorted index.
            return LsItems[PiIndex].DisplayName;
        }

        /// <summary>
        /// Method called when any variable is selected from "Next Variable Instance" button dropdown.
        /// </summary>
        /// <param name="PobjControl"></param>
        /// <param name="PsItemId"></param>
        /// <param name="Index"></param>
        public void VariableSelectedItem(IRibbonControl PobjControl, string PsItemId, int Index)
        {
            // Only the ID is kept, overwriting any earlier choice. NextVariableInstance_Click
            // reads this name on its next click.
            Globals.ThisAddIn.MsSelectedVariableName = PsItemId;
        }

        #endregion

    }
}
