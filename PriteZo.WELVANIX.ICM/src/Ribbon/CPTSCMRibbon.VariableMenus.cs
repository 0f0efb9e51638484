/*
 * Builds the XML for the ribbon's dynamic menus that insert document variables and variable sets,
 * opens the manage-wizard dialog, and copies the brief title and brief summary from Word content
 * controls into an Excel registration workbook. The menu callbacks read definitions from the
 * active document's "urn:cpt:variables" part through Utility.GetVariables. OnGetContent stores the
 * full variable list in MobjVariables, and GetSubContent and GetFirstLevelLinkedMenuOneToOne look
 * up the clicked entry's tag in that stored list. Each getContent callback returns a customUI menu
 * string, and the getContent and onAction names inside it point to further callbacks on this
 * ribbon class.
 */
namespace PriteZo.WELVANIX.ICM.Ribbon
{
    #region Namespace Reference

    using Microsoft.Office.Core;
    using Microsoft.Office.Interop.Excel;
    using Microsoft.Office.Interop.Word;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Deployment.Application;
    using System.IO;
    using PriteZo.WELVANIX.Framework.Client.Utils;
    using System.Linq;
    using PriteZo.WELVANIX.ICM.Forms;
    using PriteZo.WELVANIX.ICM.Model;
    using PriteZo.WELVANIX.ICM.Properties;
    using System.Windows.Forms;
    using MessageBox = System.Windows.Forms.MessageBox;
    using System.Text;
    #endregion

    /// <summary> 
    /// Summary description for CPTSCMRibbon. 
    /// </summary> 
    public partial class CPTSCMRibbon : IRibbonExtensibility, IDisposable
    {
        #region Member Declaration
        #endregion

        #region BackGroundWorker

        /// <summary>
        /// Handles the DoWork event of the MobjBackgroundWorker control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DoWorkEventArgs"/> instance containing the event data.</param>
        private void MobjBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Any failure while opening the workbook or copying text is logged, and the finally
            // block still restores Word's cursor and screen updating.
            try
            {
                // A new Excel instance is started and kept in MobjExcelApplication, and it is made
                // visible so the workbook stays open on screen after the copy.
                this.MobjExcelApplication = new Microsoft.Office.Interop.Excel.Application();
                // Word shows a wait cursor and stops redrawing while content controls are read;
                // both settings are undone in the finally block.
                Globals.ThisAddIn.Application.System.Cursor = WdCursorType.wdCursorWait;
                Globals.ThisAddIn.Application.ScreenUpdating = false;
                this.MobjExcelApplication.Visible = true;
                // The same paragraph array is reused for the title and then the summary.
                string[] lstrText = null;
                // Filled by the branch below: the network-deployed path is under the application
                // base directory, and otherwise the path is two directory levels above it.
                string TemplateFolderPath = string.Empty;

                //
                // Here the EXE is running on Client system.
                //
                if (ApplicationDeployment.IsNetworkDeployed)
                {
                    // When network deployed, the templates are read from a WELVANIX Templates folder
                    // beside the installed add-in.
                    TemplateFolderPath = AppDomain.CurrentDomain.BaseDirectory + "\\WELVANIX Templates\\";
                }
                else
                {
                    //
                    // When executing from TFS EXE is running from solution path.
                    //
                    TemplateFolderPath = Path.Combine(Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory).Parent.Parent.FullName
                        + "\\WELVANIX Templates\\");
                }
                //Open the target Excel workbook.
                Microsoft.Office.Interop.Excel.Workbook MobjExcelWorkbook = this.MobjExcelApplication.Workbooks.Open(Path.Combine(TemplateFolderPath, "ClinicalTrialRegistrationTool_v1.2.xlsm"),
                    true);
                // The window is minimized and then maximized, so it ends up maximized.
                this.MobjExcelApplication.WindowState = XlWindowState.xlMinimized;
                this.MobjExcelApplication.WindowState = XlWindowState.xlMaximized;
                // Excel sheet collections are 1-based, so this is the second sheet, which receives
                // the title through its "briefTitle" named range.
                Worksheet MobjWorkSheet = MobjExcelWorkbook.Sheets[2];

                // Used as the fallback source when the selection is not inside the expected
                // control.
                Document MobjDoc = Globals.ThisAddIn.Application.ActiveDocument;
                // Picks the last control tagged "BriefTitle" (ignoring case) whose title does not
                // end with a colon, so a title such as "Brief Title:" is skipped and "Brief Title"
                // is kept.
                ContentControl MobjContentControl = MobjDoc.ContentControls.OfType<ContentControl>()
                  .LastOrDefault(Lobjcc => (Lobjcc.Tag != null && Lobjcc.Tag.Equals("BriefTitle",
                      StringComparison.OrdinalIgnoreCase)) &&
                      (Lobjcc.Title != null &&
                      !Lobjcc.Title.EndsWith(":")));
                // A control titled "CPT:ProtocolShortTitle" that holds the cursor takes precedence
                // over the tagged control found above.
                if (Globals.ThisAddIn.Application.Selection.ParentContentControl != null && Globals.ThisAddIn.Application.Selection.ParentContentControl.Title.Equals("CPT:ProtocolShortTitle",
                          StringComparison.OrdinalIgnoreCase))
                {
                    // Character 13 is Word's paragraph mark, so each paragraph becomes one entry;
                    // for example "Line A\rLine B" gives ["Line A", "Line B"].
                    lstrText = Globals.ThisAddIn.Application.Selection.ParentContentControl.Range.Text.Split(Convert.ToChar(13));
                    SetRegistryToolValues(MobjWorkSheet, lstrText, "briefTitle");
                }
                else if (MobjContentControl != null)
                {
                    // Fallback source: the tagged control found above, used only when the
                    // selection check did not match.
                    lstrText = MobjContentControl.Range.Text.Split(Convert.ToChar(13));
                    SetRegistryToolValues(MobjWorkSheet, lstrText, "briefTitle");
                }

                // The third sheet receives the summary through its "briefSummary" named range.
                MobjWorkSheet = MobjExcelWorkbook.Sheets[3];

                // Uses the same rules as the title lookup: the last control tagged "BriefSummary"
                // whose title has no trailing colon.
                MobjContentControl = MobjDoc.ContentControls.OfType<ContentControl>()
                  .LastOrDefault(Lobjcc => (Lobjcc.Tag != null && Lobjcc.Tag.Equals("BriefSummary",
                      StringComparison.OrdinalIgnoreCase)) &&
                      (Lobjcc.Title != null &&
                      !Lobjcc.Title.EndsWith(":")));
                // The cursor inside a control titled "Brief Summary" wins over the tagged control.
                if (Globals.ThisAddIn.Application.Selection.ParentContentControl != null && Globals.ThisAddIn.Application.Selection.ParentContentControl.Title.Equals("Brief Summary",
                   StringComparison.OrdinalIgnoreCase))
                {
                    // Splits the selected control's text on paragraph marks, as for the title.
                    lstrText = Globals.ThisAddIn.Application.Selection.ParentContentControl.Range.Text.Split(Convert.ToChar(13));
                    SetRegistryToolValues(MobjWorkSheet, lstrText, "briefSummary");
                }
                else if (MobjContentControl != null)
                {
                    // Fallback source: the tagged summary control, split the same way.
                    lstrText = MobjContentControl.Range.Text.Split(Convert.ToChar(13));
                    SetRegistryToolValues(MobjWorkSheet, lstrText, "briefSummary");
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged here.
                Logger.Log(CPTSCMRibbon.MobjLog,
                Resources.ICM_AddIn_DialogCaption,
                "MobjBackgroundWorker_DoWork", ex.ToString(),
                PriteZo.WELVANIX.Framework.Client.Utils.LogLevel.ERROR, false);
            }
            finally
            {
                // Runs whether or not the copy succeeded, so Word is never left with a wait cursor
                // and redrawing turned off.
                Globals.ThisAddIn.Application.System.Cursor = WdCursorType.wdCursorNormal;
                Globals.ThisAddIn.Application.ScreenUpdating = true;
            }

        }
        #endregion

        #region Method Definitions
        /// <summary>
        /// Set the Registry tool cotents.
        /// </summary>
        /// <param name="PobjWorkSheet">Worksheet</param>
        /// <param name="PobjText">Text to be displayed.</param>
        /// <param name="PsFieldName">Field Name where content is to be set</param>
        private void SetRegistryToolValues(Worksheet PobjWorkSheet, string[] PobjText, string PsFieldName)
        {
            // Each paragraph is appended with a "\n" to whatever the named range already holds, so
            // earlier cell content is kept; for example ["A", "B"] adds "A\nB\n".
            foreach (string LsControlTextValue in PobjText)
            {
                PobjWorkSheet.Range[PsFieldName].Value += LsControlTextValue + "\n";
            }
        }


        /// <summary>
        /// Manages the Variable Set
        /// </summary>
        /// <param name="PobjRibbonControl">IRibbonControl</param>
        public void ManageWizard_Clicked(IRibbonControl PobjRibbonControl)
        {
            // Exceptions from the checks or the dialog are logged rather than thrown back to the
            // ribbon.
            try
            {
                Document MobjDocument;
                // A null result from this check ends the click without opening anything.
                MobjDocument = ThisAddIn.IsProtectedOrReadOnlyDocument(true);
                if (MobjDocument == null)
                {
                    return;
                }
                // The dialog opens only when Word has an active document.
                if (Utility.HasActiveDocument(Globals.ThisAddIn.Application))
                {
                    // Stops quietly when the shared operation check rejects the document.
                    if (!Utility.CheckIsOperationAllowed(MobjDocument, true, true))
                    {
                        return;
                    }
                    // Co-authored documents get an information message and no dialog.
                    if (Utility.IsDocumentInCoAuthoring(Globals.ThisAddIn.Application.ActiveDocument))
                    {
                        string Alertmessage = Resources.ICMAddIn_AlertMessage_CoAuthoredDocument;
                        MessageBox.Show(Alertmessage, Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    int LintRevisionCount = MobjDocument.Revisions.Count;
                    // The using block disposes the form once the modal dialog closes.
                    using (frmManageWizard obj = new frmManageWizard())
                    {
                        // The dialog's window text, header title and title bar all use the same
                        // resource string, and the help icon is hidden.
                        obj.StartPosition = FormStartPosition.CenterScreen;
                        obj.ucPageHead.lblTitle.Text = Resources.frmManageWizard_lblDescription;
                        obj.ucTitleBar.Title.Text = Resources.frmManageWizard_lblDescription;
                        obj.Text = Resources.frmManageWizard_lblDescription;
                        obj.ucTitleBar.IconImageBox.Image = Resources.ASCube_16xLG;
                        obj.ucPageHead.IconImageBox.Image = Resources.OEWizard32xLG;
                        obj.ucPageHead.lblStepDesc.Visible = true;
                        obj.ucPageHead.pbHelp.Visible = false;
                        obj.ucPageHead.lblStepDesc.Text = Resources.frmManageWizard_Desc;
                        // Modal, so the ribbon click returns only after the user closes the
                        // wizard.
                        obj.ShowDialog();
                    }
                }
                // Drops the local reference to the document.
                MobjDocument = null;
            }
            catch (Exception ex)
            {
                Logger.Log(CPTSCMRibbon.MobjLog,
                    Resources.ICM_AddIn_DialogCaption,
                    "ManageVariableSet_Clicked", ex.ToString(),
                    PriteZo.WELVANIX.Framework.Client.Utils.LogLevel.ERROR,
                    true);
            }
        }

        /// <summary>
        /// Get the Content
        /// </summary>
        /// <param name="PobjControl">IRibbonControl</param>
        /// <returns>Xml string</returns>
        public string OnGetContent(IRibbonControl PobjControl)
        {
            // When this check returns null, the menu is invalidated so Office asks for its content
            // again next time it opens, and an empty string is returned for now.
            Document MobjDocument = ThisAddIn.IsProtectedOrReadOnlyDocument(appendProtectChar: true);
            if (MobjDocument == null)
            {
                this.MobjRibbonUI.InvalidateControl("AddVariableDynamicMenu");
                return string.Empty;
            }
            // Every returned string is a customUI menu element in the 2006/01 namespace, as Office
            // requires for dynamicMenu content.
            StringBuilder LobjStringBuilder = new StringBuilder("<menu xmlns=\"http://schemas.microsoft.com/office/2006/01/customui\" >");

            try
            {
                // Variable definitions come from the document's custom XML under the
                // "urn:cpt:variables" namespace.
                Model.Variables LobjVariables = Utility.GetVariables(MobjDocument, "urn:cpt:variables");
                // The unfiltered list, including inactive variables, is stored before filtering,
                // so later lookups in GetSubContent and the linked menus can still find inactive
                // linked targets.
                MobjVariables = LobjVariables.Variable;
                // A null list, an empty list, or a list with no active entries produces one
                // disabled placeholder button.
                if (LobjVariables.Variable == null || LobjVariables.Variable.Count == 0 ||
                    (LobjVariables.Variable != null && !LobjVariables.Variable.Where(x => x.IsActive).Any()))
                {
                    LobjStringBuilder.AppendFormat("<button id=\"NoVariable\" tag=\"NoVariable\" enabled=\"false\" label=\"{0}\"/>",
                        Resources.RibbonButton_AddVariable_NoVariableAvailable);
                    LobjStringBuilder.Append("</menu>");
                    return LobjStringBuilder.ToString();
                }
                // The counter makes element ids unique, such as SubMenuBtn_1 and SubMenuBtn_2.
                int LintCounter = 1;
                // Only active variables are listed, sorted by display name.
                LobjVariables.Variable = LobjVariables.Variable.Where(LobjVar => LobjVar.IsActive).OrderBy(LobjVar => LobjVar.DisplayName)
                    .ToList();
                foreach (Model.Variable LobjVariable in LobjVariables.Variable)
                {
                    // Finds the variable named by LinkedVariable (ignoring case) in the full
                    // stored list; the result is null for unlinked variables or when no match
                    // exists.
                    Model.Variable LobjLinkedVariable = MobjVariables.FirstOrDefault(LobjVar => LobjVariable != null
                        && LobjVariable.Linked && LobjVariable.LinkedVariable != null
                        && LobjVar.VariableName.Equals(LobjVariable.LinkedVariable, StringComparison.OrdinalIgnoreCase));
                    // Unlinked repeating variables with a repeating section name get a submenu
                    // built by GetSubContent; its tag is the variable name, which that callback
                    // reads back.
                    if (!LobjVariable.Linked && LobjVariable.AllowMultiple && !string.IsNullOrEmpty(LobjVariable.RepeatingSectionName))
                    {
                        LobjStringBuilder.AppendFormat("<dynamicMenu id=\"dynamicSubMenu_{0}\" label=\"{1}\" tag=\"{2}\" " +
                            "getImage=\"GetMenuIcon\" getSupertip=\"GetSuperTip\" getScreentip=\"GetScreenTipForVariable\" " +
                            "invalidateContentOnDrop=\"true\" getContent=\"GetSubContent\"/> ",
                             LintCounter, LobjVariable.DisplayName,
                            LobjVariable.VariableName);
                    }
                    else if (!LobjVariable.Linked)
                    {
                        // Any other unlinked variable gets a plain button whose AddContentControl
                        // action receives the variable name as the tag.
                        LobjStringBuilder.AppendFormat("<button id=\"SubMenuBtn_{0}\" tag=\"{1}\" label=\"{2}\" " +
                            "getImage=\"GetMenuIcon\" getSupertip=\"GetSuperTip\" getScreentip=\"GetScreenTipForVariable\"  onAction=\"AddContentControl\" />",
                            LintCounter, LobjVariable.VariableName, LobjVariable.DisplayName);
                    }
                    else if (LobjVariable.Linked && !LobjVariable.AllowMultiple && LobjLinkedVariable != null && !LobjLinkedVariable.AllowMultiple)
                    {
                        // Linked variables where neither side allows multiples get the one-to-one
                        // submenu.
                        LobjStringBuilder.AppendFormat("<dynamicMenu id=\"SubMenuBtn_{0}\" tag=\"{1}\" label=\"{2}\" " +
                            "getImage=\"GetMenuIcon\" getSupertip=\"GetSuperTip\" getScreentip=\"GetScreenTipForVariable\" " +
                            "invalidateContentOnDrop=\"true\" getContent=\"GetFirstLevelLinkedMenuOneToOne\" />",
                            LintCounter, LobjVariable.VariableName,
                            LobjVariable.DisplayName);
                    }
                    else if (LobjVariable.Linked && LobjVariable.AllowMultiple && LobjLinkedVariable != null && !LobjLinkedVariable.AllowMultiple)
                    {
                        // Linked variables that allow multiples and point to a single-valued
                        // target get the one-to-many submenu.
                        LobjStringBuilder.AppendFormat("<dynamicMenu id=\"SubMenuBtn_{0}\" tag=\"{1}\" label=\"{2}\" " +
                            "getImage=\"GetMenuIcon\" getSupertip=\"GetSuperTip\" getScreentip=\"GetScreenTipForVariable\" " +
                            "invalidateContentOnDrop=\"true\" getContent=\"GetFirstLevelLinkedMenuOneToMany\" />",
                            LintCounter, LobjVariable.VariableName,
                            LobjVariable.DisplayName);
                    }
                    else if (LobjVariable.Linked && !LobjVariable.AllowMultiple && LobjLinkedVariable != null && LobjLinkedVariable.AllowMultiple)
                    {
                        // A multi-valued target uses GetFirstLevelLinkedMenu, whatever the
                        // variable's own AllowMultiple setting is; this branch and the next emit
                        // the same element.
                        LobjStringBuilder.AppendFormat("<dynamicMenu id=\"SubMenuBtn_{0}\" tag=\"{1}\" label=\"{2}\" " +
                            "getImage=\"GetMenuIcon\" getSupertip=\"GetSuperTip\" getScreentip=\"GetScreenTipForVariable\" " +
                            "invalidateContentOnDrop=\"true\" getContent=\"GetFirstLevelLinkedMenu\" />",
                            LintCounter, LobjVariable.VariableName,
                            LobjVariable.DisplayName);
                    }
                    else if (LobjVariable.Linked && LobjVariable.AllowMultiple && LobjLinkedVariable != null && LobjLinkedVariable.AllowMultiple)
                    {
                        // Same output as the branch above, for the case where both sides allow
                        // multiples.
                        LobjStringBuilder.AppendFormat("<dynamicMenu id=\"SubMenuBtn_{0}\" tag=\"{1}\" label=\"{2}\" " +
                            "getImage=\"GetMenuIcon\" getSupertip=\"GetSuperTip\" getScreentip=\"GetScreenTipForVariable\" " +
                            "invalidateContentOnDrop=\"true\" getContent=\"GetFirstLevelLinkedMenu\" />",
                            LintCounter, LobjVariable.VariableName,
                            LobjVariable.DisplayName);
                    }
                    // Runs for every variable, including linked ones whose target was not found
                    // and which emit nothing, so ids stay unique but can skip numbers.
                    LintCounter++;
                }
                // Closes the menu only on the normal path; the empty-list path above closed its
                // own menu.
                LobjStringBuilder.Append("</menu>");
                MobjDocument = null;
            }
            catch (Exception ex)
            {
                // The exception is logged and whatever text was built so far is returned.
                Logger.Log(CPTSCMRibbon.MobjLog,
                Resources.ICM_AddIn_DialogCaption,
                "OnGetContent", ex.ToString(),
                PriteZo.WELVANIX.Framework.Client.Utils.LogLevel.ERROR, true);
            }
            return LobjStringBuilder.ToString();
        }

        /// <summary>
        /// Gets the menus related to the variablesets create in the templates
        /// </summary>
        /// <param name="PobjControl">IRibbonControl</param>
        /// <returns>Xml string</returns>
        public string OnGetContentForVariableSet(IRibbonControl PobjControl)
        {
            // When the check returns null, the variable-set menu is invalidated and an empty
            // string is returned, as in OnGetContent.
            Document LobjDocument = ThisAddIn.IsProtectedOrReadOnlyDocument(appendProtectChar: true);
            if (LobjDocument == null)
            {
                this.MobjRibbonUI.InvalidateControl("AddVariableSetDynamicMenu");
                return string.Empty;
            }
            // Same customUI menu root as the variable menu.
            StringBuilder LobjStringBuilder = new StringBuilder("<menu xmlns=\"http://schemas.microsoft.com/office/2006/01/customui\" >");
            try
            {
                // Variable sets are read from the same "urn:cpt:variables" part as the variables.
                Model.Variables LobjVariables = Utility.GetVariables(LobjDocument, "urn:cpt:variables");
                // The unfiltered set list is stored in MobjVariableSet before filtering.
                this.MobjVariableSet = LobjVariables.VariableSet;
                // With no sets, or none active, a single disabled placeholder button is returned.
                if (LobjVariables.VariableSet == null || LobjVariables.VariableSet.Count == 0 ||
                    (LobjVariables.VariableSet != null && !LobjVariables.VariableSet.Where(x => x.IsActive).Any()))
                {
                    LobjStringBuilder.AppendFormat("<button id=\"NoVariable\" tag=\"NoVariable\" enabled=\"false\" label=\"{0}\"/>",
                        Resources.RibbonButton_AddVariableSet_NoVariableSetAvailable);
                    LobjStringBuilder.Append("</menu>");
                    return LobjStringBuilder.ToString();
                }
                // Starts numbering element ids at one.
                int LintCounter = 1;
                // Keeps only active sets and sorts them by display name.
                LobjVariables.VariableSet = LobjVariables.VariableSet.Where(LobjVar => LobjVar.IsActive).OrderBy(LobjVar => LobjVar.DisplayName)
                    .ToList();
                foreach (VariableSet LobjVariable in LobjVariables.VariableSet)
                {
                    if (LobjVariable != null)
                    {
                        if (LobjVariable.IsActive)
                        {
                            // The tag is the set's Name, which the AddVariableSet action receives.
                            LobjStringBuilder.AppendFormat("<button id=\"SubMenuBtn_{0}\" tag=\"{1}\" label=\"{2}\" getImage=\"GetMenuIcon\" getScreentip=\"GetScreenTipForVariableSet\" " +
                                "onAction=\"AddVariableSet\" getSupertip='GetSupertipTipForVariableSet' />", LintCounter,
                            LobjVariable.Name, LobjVariable.DisplayName);
                        }
                    }
                    // Advances for each set so every id is distinct.
                    LintCounter++;
                }
                LobjStringBuilder.Append("</menu>");
                // Drops the local reference to the document.
                LobjDocument = null;
            }
            catch (Exception ex)
            {
                // The exception is logged and the text built so far is returned.
                Logger.Log(CPTSCMRibbon.MobjLog,
                Resources.ICM_AddIn_DialogCaption,
                "OnGetContentForVariableSet", ex.ToString(),
                PriteZo.WELVANIX.Framework.Client.Utils.LogLevel.ERROR, true);
            }
            return LobjStringBuilder.ToString();
        }

        /// <summary>
        /// Gets the sub menu for add variable. 
        /// </summary>
        /// <param name="PobjControl">IRibbonControl</param>
        /// <returns>Xml string</returns>
        public string GetSubContent(IRibbonControl PobjControl)
        {
            // Large item size lets each button show the description line with preview text.
            StringBuilder stringBuilder = new StringBuilder("<menu xmlns=\"http://schemas.microsoft.com/office/2006/01/customui\" itemSize=\"large\" >");
            try
            {
                // Relies on the list that OnGetContent stored, so this submenu reflects the
                // variables as of the last time the parent menu was built.
                List<Model.Variable> LobjVariable = MobjVariables;
                // Starts as a blank object rather than null, so an empty tag still enters the
                // block below.
                Model.Variable LobjParentVariable = new Model.Variable();
                string LsParentVariableName = PobjControl.Tag;
                if (!string.IsNullOrEmpty(LsParentVariableName))
                {
                    // Case-insensitive lookup by the tag that OnGetContent wrote; no match gives
                    // null and skips straight to the final return.
                    LobjParentVariable = LobjVariable.FirstOrDefault(LobjVar => LobjVar.VariableName.Equals(LsParentVariableName,
                        StringComparison.OrdinalIgnoreCase));
                }
                if (LobjParentVariable != null)
                {
                    // Only variables that allow multiple instances get entries.
                    bool AllowMultiple = LobjParentVariable.AllowMultiple;
                    if (AllowMultiple)
                    {
                        int LintCounter = 1;
                        // The existing instances of this variable in the document, in order.
                        List<TitleDetails> LstTitleDetails = Utility.GetOrderedListOfTitleDetailsForVariable
                            (LobjParentVariable.VariableName);
                        if (LstTitleDetails != null && LstTitleDetails.Count != 0)
                        {
                            foreach (TitleDetails LobjTitleDetails in LstTitleDetails)
                            {
                                // Only entries whose ParentIndex equals the running counter are
                                // listed, so ParentIndex values 1, 2, 4 produce buttons for 1 and
                                // 2 and then skip 4.
                                if (LobjTitleDetails.ParentIndex == LintCounter)
                                {
                                    // The tag is "VariableName::ControlTitle" and the label is the
                                    // repeating section name plus its number; escaping keeps the
                                    // names valid inside XML attributes.
                                    stringBuilder.AppendFormat("<button id=\"SubMenuBtn_{0}\" tag=\"{1}::{2}\" label=\"{3} {4}\"" +
                                        " getImage=\"GetMenuIcon\" getSupertip=\"GetSuperTip\" onAction=\"AddContentControlOfBaseType\"" +
                                        "  description=\"{5}\" />", LintCounter, System.Security.SecurityElement.Escape(LobjParentVariable.VariableName),
                                        System.Security.SecurityElement.Escape(LobjTitleDetails.ContentControlTitle),
                                        System.Security.SecurityElement.Escape(LobjParentVariable.RepeatingSectionName), LintCounter,
                                        LobjTitleDetails.PreviewText);
                                    // The counter advances only when a button is added, so after
                                    // the loop it is one more than the number of listed instances.
                                    LintCounter++;
                                }
                            }
                        }
                        // A separator is added only when more than one instance exists.
                        if (LstTitleDetails != null && LstTitleDetails.Count > 1)
                        {
                            stringBuilder.AppendFormat("<menuSeparator id=\"SubmenuSeprator\" />");
                        }
                        // Holds the wizard step name returned by the check below.
                        string SsWizardStepName = string.Empty;
                        // When instances exist and the variable is not part of a wizard, "Add new"
                        // is offered with the next index; after two listed instances the tag is
                        // "Var::Var[3]".
                        if (LstTitleDetails != null && LstTitleDetails.Count != 0 && !Utility.IsPartOfWizard(LobjParentVariable, out SsWizardStepName))
                        {
                            stringBuilder.AppendFormat("<button id=\"AddNew\" tag=\"{0}::{1}\" label=\"{2}\" " +
                                 "onAction=\"AddNodeAndContentControl\" getImage=\"GetMenuIcon\" />",
                                 LobjParentVariable.VariableName, string.Format("{0}[{1}]", LobjParentVariable.VariableName, LintCounter),
                                 Resources.RibbonButton_AddVariable_AddNewMenuAction);
                        }
                        else if (LstTitleDetails.Count == 0 && Utility.IsPartOfWizard(LobjParentVariable, out SsWizardStepName))
                        {
                            // An empty list for a wizard variable shows a disabled "no items"
                            // entry instead of an add action.
                            stringBuilder.AppendFormat("<button id=\"NoItems\" tag=\"NoItems\" enabled=\"false\" label=\"{0}\"/>",
                                Resources.RibbonButton_AddVariable_NoItemsAvailable);
                        }
                        else if (LstTitleDetails.Count == 0 && !Utility.IsPartOfWizard(LobjParentVariable, out SsWizardStepName))
                        {
                            // An empty list outside a wizard offers "Add new" with the tag
                            // "Var::Var[1]", because the counter never advanced.
                            stringBuilder.AppendFormat("<button id=\"AddNew\" tag=\"{0}::{1}\" label=\"{2}\" " +
                                               "onAction=\"AddNodeAndContentControl\" getImage=\"GetMenuIcon\" />",
                                               LobjParentVariable.VariableName, string.Format("{0}[{1}]", LobjParentVariable.VariableName, LintCounter),
                                               Resources.RibbonButton_AddVariable_AddNewMenuAction);
                        }
                        // The closing tag is added only in the AllowMultiple branch.
                        stringBuilder.Append("</menu>");

                    }
                    // Returned for any variable that was found.
                    return stringBuilder.ToString();
                }

            }
            catch (Exception ex)
            {
                Logger.Log(CPTSCMRibbon.MobjLog,
                                  Resources.ICM_AddIn_DialogCaption,
                                  "GetSubContent", ex.ToString(),
                                  PriteZo.WELVANIX.Framework.Client.Utils.LogLevel.ERROR, true);
            }
            // Reached when no variable was found or after an exception.
            return stringBuilder.ToString();
        }
        /// <summary>
        /// Creates submenu for variables which are linked to other variables and with 1:1 relationship
        /// </summary>
        /// <param name="PobjControl">IRibbonControl</param>
        /// <returns>Xml string</returns>
        public string GetFirstLevelLinkedMenuOneToOne(IRibbonControl PobjControl)
        {
            // Large item size lets each button show its preview-text description.
            StringBuilder stringBuilder = new StringBuilder("<menu xmlns=\"http://schemas.microsoft.com/office/2006/01/customui\" itemSize=\"large\" >");
            try
            {
                // Records whether at least one instance button was added; when none was, an "Add
                // new" entry is offered below.
                bool LblAdded = false;
                Document LobjDocument = Globals.ThisAddIn.Application.ActiveDocument;
                // Uses the list stored by OnGetContent.
                List<Model.Variable> LobjVariable = MobjVariables;
                // Both variables start as blank objects and stay that way when the tag is empty.
                Model.Variable LobjVariableX = new Model.Variable();
                Model.Variable LobjVariableY = new Model.Variable();
                string LsVariableName = PobjControl.Tag;
                if (!string.IsNullOrEmpty(LsVariableName))
                {
                    // This lookup is case-sensitive, unlike the linked-target lookup below.
                    LobjVariableX = LobjVariable.FirstOrDefault(LobjVar => LobjVar.VariableName.Equals(LsVariableName));
                    // Resolves the linked target by LinkedVariable, ignoring case; the result is
                    // null when the first variable is missing or not linked.
                    LobjVariableY = LobjVariable.FirstOrDefault(LobjVar => LobjVariableX != null &&
                        LobjVariableX.Linked && LobjVariableX.LinkedVariable != null
                        && LobjVar.VariableName.Equals(LobjVariableX.LinkedVariable, StringComparison.OrdinalIgnoreCase));

                }
                // The parent index stays at 1 because a one-to-one link has only one parent
                // instance; the child index counts up.
                int LintIndexA = 1;
                int lintIndexB = 1;
                if (LobjVariableX != null && LobjVariableY != null)
                {
                    // The ordered instances of the first variable.
                    List<TitleDetails> LstTitleDetails = Utility.GetOrderedListOfTitleDetailsForVariable
                            (LobjVariableX.VariableName);
                    if (LstTitleDetails != null && LstTitleDetails.Count != 0)
                    {
                        foreach (TitleDetails LobjTitleDetails in LstTitleDetails)
                        {
                            // Lists (1,1), (1,2), ... in order and stops at the first entry that
                            // breaks the sequence; for example (1,1), (1,2), (2,1) gives two
                            // buttons.
                            if (LobjTitleDetails.ParentIndex == LintIndexA && LobjTitleDetails.ChildIndex == lintIndexB)
                            {
                                // The id uses the child index and the tag is
                                // "VariableName::ControlTitle"; the label is the control title.
                                stringBuilder.AppendFormat("<button id=\"SubMenuBtn_{0}\" tag=\"{1}::{2}\" label=\"{3}\"" +
                                        " getImage=\"GetMenuIcon\" getSupertip=\"GetSuperTip\" onAction=\"AddContentControlOfBaseType\"" +
                                        "  description=\"{5}\" />", lintIndexB, LobjVariableX.VariableName, LobjTitleDetails.ContentControlTitle,
                                        LobjTitleDetails.ContentControlTitle, lintIndexB, LobjTitleDetails.PreviewText);
                                // Marks that at least one instance button exists.
                                LblAdded = true;
                                // Moves to the next expected child index.
                                lintIndexB++;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
                // The child index is still 1 here, so the new-link tag is always "Var[1:1]".
                if (!LblAdded)
                {
                    // Builds the indexed tag for the first parent and child instance.
                    string sLinkedTags = string.Format("{0}[{1}:{2}]", LobjVariableX.VariableName,
                                                       LintIndexA, lintIndexB);
                    // Holds the wizard step name returned by the check below.
                    string SsWizardStepName = string.Empty;
                    // Wizard variables get no "Add new" entry, which can leave the menu empty.
                    if (!Utility.IsPartOfWizard(LobjVariableX, out SsWizardStepName))
                    {
                        // The tag is "Variable::LinkedVariable::Var[1:1]", which
                        // AddNodeAndContentControlForFirstLevelLinkedMenu receives.
                        stringBuilder.AppendFormat("<button id=\"AddNew\" tag=\"{0}::{1}::{2}\" label=\"{3}\" " +
                                             "onAction=\"AddNodeAndContentControlForFirstLevelLinkedMenu\" getImage=\"GetMenuIcon\" />",
                                             LobjVariableX.VariableName, LobjVariableY.VariableName, sLinkedTags,
                                             Resources.RibbonButton_AddVariable_AddNewMenuAction);
                    }
                }
                // Closes the menu on the normal path.
                stringBuilder.Append("</menu>");
            }
            catch (Exception ex)
            {
                // The exception is logged and the text built so far is returned.
                Logger.Log(CPTSCMRibbon.MobjLog,
                                  Resources.ICM_AddIn_DialogCaption,
                                  "GetFirstLevelLinkedMenuOneToOne", ex.ToString(),
               PriteZo.WELVANIX.Framework.Client.Utils.LogLevel.ERROR, true);
            }
            return stringBuilder.ToString();
        }
        #endregion
    }
}
