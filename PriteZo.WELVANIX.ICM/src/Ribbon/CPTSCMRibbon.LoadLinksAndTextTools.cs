/*
 * Supplies the ribbon callbacks for the CPT add-in: the About dialog, the useful-links menu, the
 * text-tool gallery, visibility rules based on content controls, and the mark/unmark-as-key
 * action. Ribbon_Load must run first, because it stores the ribbon UI reference and deserialises
 * the text-tool list into LobjTTools. The gallery and enable callbacks later look that list up by
 * the Id held in the WordStyleIndex setting. TextToolSelectedItem rewrites that setting and
 * invalidates the convert/remove controls so their enable callbacks run again. Dynamic menus are
 * returned as customUI XML strings, and the visibility callbacks re-inspect the current Word
 * selection each time the ribbon queries them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Xml;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Framework.Client.Utils;
using Serializer = PriteZo.WELVANIX.Common.Library.Utils.Serializer;
using PriteZo.WELVANIX.ICM.Model;
using Variable = PriteZo.WELVANIX.ICM.Model.Variable;
using Variables = PriteZo.WELVANIX.ICM.Model.Variables;

namespace PriteZo.WELVANIX.ICM.Ribbon
{
    public partial class CPTSCMRibbon : IRibbonExtensibility, IDisposable
    {

        /// <summary>
        /// Method to display information about the plugin.
        /// </summary>
        /// <param name="PobjRibbonControl"></param>
        public void AboutButton_clicked(IRibbonControl PobjRibbonControl)
        {
            try
            {
                // Nested object initializers set up the form's title bar, window icon and page
                // heading before it is shown; the help picture box in the heading is hidden.
                frmAbout LobjfrmAbout = new frmAbout(Globals.ThisAddIn.Application)
                {
                    ucTitleBar = { IconImageBox = { Image = Properties.Resources.logo16X16 }, Title = { Text = Properties.Resources.frmAbout_lblTitle_About } },
                    Icon = Icon.FromHandle(Properties.Resources.logo32X32.GetHicon()),
                    Text = Properties.Resources.frmAbout_lblTitle_About,
                    ucPageHeading =
                    {
                        pbHelp = { Visible = false },
                        IconImageBox = { Image = Properties.Resources.logo32X32 },
                        lblTitle = { Text = Properties.Resources.frmAbout_lblTitle_About },
                        lblStepDesc = { Text = Properties.Resources.frmAbout_lblDescription_About, Visible = true }
                    }
                };
                // Shown modally, so the ribbon callback does not return until the dialog is
                // closed.
                LobjfrmAbout.ShowDialog();
            }
            catch (Exception LobjException)
            {
                // Errors while building or showing the dialog are logged instead of being raised
                // to the ribbon host.
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "AboutButton_clicked", LobjException, LogLevel.Error, false);
            }
        }

        /// <summary>
        /// Gets useful links from table & creates dynamic UI for displaying.
        /// </summary>
        /// <param name="PobjControl"></param>
        /// <returns></returns>
        public string OnGetUsefulLinks(IRibbonControl PobjControl)
        {
            // The returned string is dynamicMenu content, so it must be a single menu element in
            // the customUI namespace that Office parses at runtime.
            var LstrBld = new StringBuilder("<menu xmlns=\"http://schemas.microsoft.com/office/2006/01/customui\" >");
            try
            {
                var LobjUsefulLinks = Utility.GetUsefulLinks();

                // A null or empty link list produces one disabled placeholder button, so the menu
                // never opens empty.
                if (LobjUsefulLinks == null || LobjUsefulLinks.Count == 0)
                {
                    LstrBld.AppendFormat("<button id=\"NoLinks\" tag=\"NoLinks\" enabled=\"false\" label=\"{0}\"/>", Properties.Resources.RibbonButton_UsefulLinks_NoLinksAvailable);
                    LstrBld.Append("</menu>");
                }
                else
                {
                    // Links appear in ascending DisplayOrder, not in the order the lookup returned
                    // them.
                    LobjUsefulLinks = LobjUsefulLinks.OrderBy(LobjUserFulLink => LobjUserFulLink.DisplayOrder).ToList();
                    // Button ids are numbered from 1 in display order (Link_1, Link_2, ...), which
                    // keeps each id unique inside the menu.
                    var LiCount = 1;
                    foreach (var LObjUsefulLink in LobjUsefulLinks)
                    {
                        // URL and title are XML-escaped because they go into attribute values. For
                        // example, a URL containing "a=1&b=2" is written as "a=1&amp;b=2", and the
                        // ribbon hands OpenLink the unescaped URL back through the tag.
                        LstrBld.AppendFormat("<button id=\"Link_{0}\" tag=\"{1}\" label=\"{2}\" onAction=\"OpenLink\" />", LiCount++, System.Security.SecurityElement.Escape(LObjUsefulLink.LinkURL), System.Security.SecurityElement.Escape(LObjUsefulLink.LinkTitle));
                    }
                    LstrBld.Append("</menu>");
                }
            }
            catch (Exception LObjException)
            {
                // Errors from the link lookup are logged rather than passed to the ribbon.
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "OnGetUsefulLinks", LObjException, LogLevel.Error, false);
            }
            return LstrBld.ToString();
        }

        /// <summary>
        /// Opens link.
        /// </summary>
        /// <param name="PobjControl"></param>
        public void OpenLink(IRibbonControl PobjControl)
        {
            // The tag holds the URL set in OnGetUsefulLinks. Mono cannot open a URL through
            // Process.Start, so on Unix xdg-open is started with it.
            System.Diagnostics.Process.Start(Environment.OSVersion.Platform == PlatformID.Unix ? "xdg-open" : PobjControl.Tag, Environment.OSVersion.Platform == PlatformID.Unix ? "\"" + PobjControl.Tag + "\"" : string.Empty);
        }

        /// <summary>
        /// Gets called when the ribbon is initialized. Saves a reference to the ribbon UI instance and loads the text tools.
        /// </summary>
        /// <param name="ribbonUI"></param>
        public void Ribbon_Load(IRibbonUI ribbonUI)
        {
            // The reference is stored both here and on the add-in, so other callbacks and add-in
            // code can invalidate controls later.
            MobjRibbonUI = ribbonUI;
            Globals.ThisAddIn.LobjRibbonUI = ribbonUI;
            string TextToolFilePath = string.Empty;
            var LxmlDocument = new XmlDocument();
            // For a network (ClickOnce) deployment, the templates folder sits under the deployment
            // data directory. Otherwise it is found by climbing parent folders from the
            // application base directory.
            var WELVANIXTemplateFolder = System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed ?
                                      System.Deployment.Application.ApplicationDeployment.CurrentDeployment.DataDirectory + "\\WELVANIX Templates\\" :
                                      System.IO.Path.Combine(System.IO.Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory).Parent.Parent.FullName, @"WELVANIX Templates\");
            // When the system text-tool file is missing, the XML document stays unloaded.
            if (System.IO.File.Exists(WELVANIXTemplateFolder + "/TextTools.System.xml"))
            {
                TextToolFilePath = ReadFile(WELVANIXTemplateFolder + "/TextTools.System.xml");
            }
            if (!string.IsNullOrEmpty(TextToolFilePath))
            {
                LxmlDocument.LoadXml(TextToolFilePath);
            }
            LobjTTools = new TextTools();
            // The deserialised TextTools object becomes the shared source for the gallery
            // callbacks and for GetRiboonButtonEnable.
            LobjTTools = Serializer.Deserialize<TextTools>(((LxmlDocument)).InnerXml);
        }

        /// <summary>
        /// Decides the visibility of the button/group "CPT Admin Tab" which contains the CPT functionalities.
        /// Show the tab is SHOW_CPT_ADMIN_TAB is True else hide it.
        /// </summary>
        /// <returns></returns>
        public bool GetVisible(IRibbonControl PobjControl)
        {
            // Tags not handled below stay visible.
            var LblRtnValue = true;

            switch (PobjControl.Tag)
            {
                case "CPTAdmin":
                    // The admin tab's visibility comes straight from a user setting.
                    LblRtnValue = Properties.Settings.Default.frmAbout_SHOW_CPT_ADMIN_TAB;
                    break;

                case "Delete_Content_Control":
                    // Hidden by default; shown only when the selection involves content controls
                    // that may be deleted.
                    LblRtnValue = false;
                    Selection LobjSelection = Globals.ThisAddIn.Application.Selection;
                    List<ContentControl> LobjNSelectedContentControls = LobjSelection.ContentControls.OfType<ContentControl>().ToList();
                    List<ContentControl> LobjParentContentControls = Utility.GetParentContentControls(LobjSelection, LobjNSelectedContentControls);

                    // Both counts are evaluated. The button can appear when content controls lie
                    // inside the selection or when the selection sits within parent controls.
                    if (LobjNSelectedContentControls.Count != 0 | LobjParentContentControls.Count != 0)
                    {
                        // A variable check happens only in the single-parent case (at most one
                        // selected control and exactly one parent). Any other mix leaves
                        // LobjCcControl null, and deletion is then offered without a variable
                        // check.
                        ContentControl LobjCcControl = LobjNSelectedContentControls.Count <= 1 && LobjParentContentControls.Count == 1 ? LobjParentContentControls.FirstOrDefault() : null;
                        Variable LobjVariable = null;
                        if (LobjCcControl != null && !string.IsNullOrEmpty(LobjCcControl.Title))
                        {
                            LobjVariable = Utility.GetVariableByContentControlTitle(LobjCcControl.Title);
                        }
                        // For example, a cursor inside one control whose variable has
                        // AllowCCDeletion false gives a non-null control and a blocking variable,
                        // so the button stays hidden.
                        if (LobjCcControl == null || (LobjVariable != null && LobjVariable.AllowCCDeletion))
                        {
                            LblRtnValue = true;
                        }
                    }

                    break;
            }

            return LblRtnValue;
        }

        /// <summary>
        /// Based on the TextToolSettings enable/disable button of ribbon control.
        /// </summary>
        /// <returns></returns>
        public bool GetRiboonButtonEnable(IRibbonControl PobjControl)
        {
            // Finds the text tool whose Id equals the saved WordStyleIndex setting; the flags on
            // that tool drive the cases below.
            var LobjTTool = LobjTTools.TextTool.Where(LobjAt => LobjAt.Id.Equals(Convert.ToInt32(Properties.Settings.Default.WordStyleIndex))).FirstOrDefault();
            bool BIsVisible = true;

            // Each convert/remove/next tag maps to one flag of the current tool. Unlisted tags
            // remain enabled.
            switch (PobjControl.Tag)
            {
                case "ConvertSelected":

                    if (!LobjTTool.IsConvertEnabled)
                    {
                        BIsVisible = false;
                    }
                    else
                    {
                        BIsVisible = true;
                    }

                    break;

                case "DocumentConversion":
                    // Document conversion ignores the text tool and follows a flag held on the
                    // add-in.
                    BIsVisible = Globals.ThisAddIn.MbIsAllowForDocumentConversion;
                    break;

                case "ConvertAll":

                    if (!LobjTTool.IsConvertAllEnabled)
                    {
                        BIsVisible = false;
                    }
                    else
                    {
                        BIsVisible = true;
                    }

                    break;

                case "RemoveSelected":

                    if (!LobjTTool.IsRemoveEnabled)
                    {
                        BIsVisible = false;
                    }
                    else
                    {
                        BIsVisible = true;
                    }

                    break;

                case "RemoveAll":

                    if (!LobjTTool.IsRemoveAllEnabled)
                    {
                        BIsVisible = false;
                    }
                    else
                    {
                        BIsVisible = true;
                    }
                    break;

                case "Next":
                    if (!LobjTTool.IsNext)
                    {
                        BIsVisible = false;
                    }
                    else
                    {
                        BIsVisible = true;
                    }
                    break;
            }

            return BIsVisible;
        }

        public bool ContentControlRemove_GetVisible(IRibbonControl PobjControl)
        {
            // The Remove control is shown for controls inside the selection. If there are none, it
            // falls back to the content control that encloses the selection.
            Selection LobjSelection = Globals.ThisAddIn.Application.Selection;
            var LObjSelectCC = LobjSelection.ContentControls.OfType<ContentControl>().ToList();

            if (LObjSelectCC.Count == 0)
            {
                var LObjParentCC = Utility.GetParentContentControlFromSelection(LobjSelection, false);
                if (LObjParentCC != null)
                {
                    LObjSelectCC.Add(LObjParentCC);
                }
            }

            // Shown only if at least one control was found and none of them is locked or
            // recognised as a CPT control.
            var lblShowRemoveControl = LObjSelectCC.Count != 0 && (!LObjSelectCC.Any(LobjCC => LobjCC.LockContentControl || Utility.IsCPTControl(LobjCC)));
            // Invalidating this control makes the ribbon call this callback again the next time
            // the control is drawn, so visibility follows selection changes.
            Globals.ThisAddIn.LobjRibbonUI.InvalidateControlMso(PobjControl.Id);

            return lblShowRemoveControl;
        }

        public string GetContent(IRibbonControl control)
        {
            int iCount = 0;

            Document LobjActiveDocument = Globals.ThisAddIn.Application.ActiveDocument;
            Selection LobjSelection = Globals.ThisAddIn.Application.Selection;

            // Refreshes MobjVariables from the variable definitions stored in the document under
            // the "urn:cpt:variables" namespace.
            Variables LobjVariables = Utility.GetVariables(LobjActiveDocument, "urn:cpt:variables");
            MobjVariables = LobjVariables.Variable;

            // Collects the titles of the content controls in the first selected table cell.
            // Interventions already present there are left out of the menu.
            List<string> LsEligibilityList = Globals.ThisAddIn.Application.Selection.Cells
                                                                    .OfType<Cell>()
                                                                    .FirstOrDefault().Range.ContentControls
                                                                    .OfType<ContentControl>().Select(x => x.Title).ToList();

            // Candidate entries are the InterventionLabel content controls found in the table
            // titled "Intervention".
            var LobjInterventinonTables = Utility.GetTableByTitle(LobjActiveDocument, "Intervention");
            List<ContentControl> LobjSearchContentControls = Utility.GetContentControlsFromTableByVariableName(LobjActiveDocument, "CPT:InterventionLabel", LobjInterventinonTables);

            StringBuilder StrBld = new StringBuilder("<menu xmlns=\"http://schemas.microsoft.com/office/2006/01/customui\" >");

            foreach (ContentControl LobjMyCustomerObj in LobjSearchContentControls)
            {
                // iCount grows only for added entries, so the ids dynamicSubMenu_1,
                // dynamicSubMenu_2, ... stay consecutive even when some labels are skipped.
                if (!LsEligibilityList.Contains(LobjMyCustomerObj.Title))
                {
                    iCount++;
                    var LobjVariable = Utility.GetVariableByContentControlTitle(LobjMyCustomerObj.Title);
                    // The tag packs the variable name and the control title as
                    // "VariableName::Title" for the AddContentControlOfBaseType handler to split.
                    // The label shows the control title.
                    StrBld.AppendFormat("<button id=\"dynamicSubMenu_{0}\" tag=\"{1}::{2}\" label=\"{3}\" onAction=\"AddContentControlOfBaseType\"  imageMso=\"SignatureLineInsert\" />", iCount, LobjVariable.VariableName, LobjMyCustomerObj.Title, LobjMyCustomerObj.Title);
                    // Each button is followed by a separator whose text comes from the GetTitle
                    // callback.
                    StrBld.AppendFormat("<menuSeparator id=\"menusep_{0}\" getTitle=\"GetTitle\" />", iCount);
                }
            }
            StrBld.Append("</menu>");

            var LStrRibbonXML = StrBld.ToString();

            return LStrRibbonXML;
        }

        public bool MarkUnmarkAsKey_GetVisible(IRibbonControl PobjControl)
        {
            bool lblRetValue = false;
            Selection LobjSelection = Globals.ThisAddIn.Application.Selection;
            var LObjSelectCC = LobjSelection.ContentControls.OfType<ContentControl>().ToList();
            // Mirrors the Delete_Content_Control rule in GetVisible: a variable is resolved only
            // when the selection has at most one control and exactly one parent control.
            var LObjParentCC = Utility.GetParentContentControls(LobjSelection, LObjSelectCC);

            if (LObjSelectCC.Count != 0 || LObjParentCC.Count != 0)
            {
                ContentControl LobjCcControl = LObjSelectCC.Count <= 1 && LObjParentCC.Count == 1 ? LObjParentCC.FirstOrDefault() : null;
                Variable LobjVariable = null;
                if (LobjCcControl != null && !string.IsNullOrEmpty(LobjCcControl.Title))
                {
                    LobjVariable = Utility.GetVariableByContentControlTitle(LobjCcControl.Title);
                }

                // Shown only for repeatable variables that offer mark-as-key and do not already
                // mark every item as key. Two selected controls, for example, leave LobjVariable
                // null and hide the button.
                if (LobjVariable != null && LobjVariable.AllowMultiple && LobjVariable.ShowMarkAsKey && !LobjVariable.MarkAllItemsAsKey)
                {
                    lblRetValue = true;
                }
            }

            return lblRetValue;
        }

        public void MarkUnmarkAsKey_Clicked(IRibbonControl PobjRibbonControl)
        {
            bool isTrackChanges = false;
            bool lblIsTrackChangeEnabled = false;
            bool lblCustomUndoRecord = false;
            // The previous exit-handler flag is kept so the finally block clears the flag only if
            // this method set it.
            bool lblPreviousState = Globals.ThisAddIn.MbIsExitEventHandlerDisabled;

            // The screen-updating state at entry is recorded so the finally block can turn
            // updating back on after it is switched off below.
            var lblScreenUpdating = Globals.ThisAddIn.Application.ScreenUpdating;

            try
            {
                // Returns early when no active document is available for editing; the finally
                // block still runs.
                var LobjActiveDocument = ThisAddIn.IsProtectedOrReadOnlyDocument(true);
                if (LobjActiveDocument == null)
                {
                    return;
                }
                lblIsTrackChangeEnabled = LobjActiveDocument.TrackRevisions;
                if (lblIsTrackChangeEnabled)
                {
                    // With track changes on, the user must confirm turning them off. If they
                    // decline, nothing is changed.
                    isTrackChanges = Utility.ConfirmDisableTrackChanges(LobjActiveDocument, lblIsTrackChangeEnabled);
                    if (!isTrackChanges)
                    {
                        return;
                    }
                }
                if (Utility.HasActiveDocument(Globals.ThisAddIn.Application))
                {
                    #region 3275 - Undo History fix

                    Variable LobjExistingVariable = null;

                    // Exit-event handling on the add-in is suppressed while the content-control
                    // titles are rewritten.
                    Globals.ThisAddIn.MbIsExitEventHandlerDisabled = true;
                    // A custom undo record is started only when the Word version does not start
                    // with the Addin_Version resource and no custom record is already running, so
                    // the whole change can be undone as one step.
                    if (!Globals.ThisAddIn.Application.Version.StartsWith(Properties.Resources.Addin_Version) && !Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord)
                    {
                        Globals.ThisAddIn.Application.UndoRecord.StartCustomRecord(Properties.Resources.CPTClipboardActionName);
                        lblCustomUndoRecord = true;
                    }

                    Selection LobjSelection = Globals.ThisAddIn.Application.Selection;
                    // The original range is kept so the selection can be restored after titles and
                    // tables change.
                    Range LobjCurrentSelectedRange = LobjSelection.Range;

                    ContentControl LobjCCSelected = null;
                    LobjExistingVariable = Utility.GetVariableForParentControlFromSelection(LobjSelection, out LobjCCSelected);

                    // Only repeatable items of a repeating section that have a titled parent
                    // control can be toggled.
                    if (LobjExistingVariable != null && LobjExistingVariable.AllowMultiple && !string.IsNullOrEmpty(LobjExistingVariable.RepeatingSectionName) &&
                        LobjCCSelected != null && !string.IsNullOrEmpty(LobjCCSelected.Title))
                    {
                        string lsSelectedCCTitle = LobjCCSelected.Title;
                        Globals.ThisAddIn.Application.ScreenUpdating = false;
                        // The key state is flipped: an item that is currently key is unmarked, and
                        // any other item is marked.
                        bool blIsKeyObjective = !Utility.GetKeyAttributeValueFromTitle(lsSelectedCCTitle);
                        string lsSynopsisTableTitle = System.Configuration.ConfigurationManager.AppSettings["SYNOPSIS_SECTION_TABLE_TITLE"];
                        Table LobjSynopsisTable = Utility.GetTableByTitle(LobjActiveDocument, lsSynopsisTableTitle);

                        if (!LobjExistingVariable.Linked)
                        {
                            bool blObjectiveSecondary = LobjExistingVariable.VariableName.Equals("CPT:ObjectivesSecondary", StringComparison.OrdinalIgnoreCase);

                            // Key items are recognised by a trailing "K" in the title. Marking
                            // turns "T" into "TK", and unmarking drops the last character, so "TK"
                            // becomes "T".
                            string lsNewCCTitle = blIsKeyObjective ? lsSelectedCCTitle + "K" : lsSelectedCCTitle.Substring(0, lsSelectedCCTitle.Length - 1);

                            // Every control carrying the old title is renamed, so all occurrences
                            // of the item stay in step.
                            var lstContentControlsToUpdate = Utility.GetContentControlsByTitle(LobjActiveDocument, lsSelectedCCTitle);
                            ThisAddIn.UpdateContentControlsTitles(LobjActiveDocument, lstContentControlsToUpdate, lsNewCCTitle, false, LobjExistingVariable, null);

                            if (blIsKeyObjective && blObjectiveSecondary)
                            {
                                // Newly keyed secondary objectives are also added to the synopsis
                                // table.
                                Utility.InsertKeyObjectivesToSynopsisTable(LobjActiveDocument, LobjSynopsisTable, LobjExistingVariable, lsNewCCTitle);
                            }

                            // Child variables of this variable follow the new key state, except
                            // those that already mark all their items as key.
                            foreach (Variable LObjChildVariable in Globals.ThisAddIn.MobjVariables.Variable.Where(Variable => string.Compare(Variable.ParentVariable, LobjExistingVariable.VariableName, StringComparison.OrdinalIgnoreCase) == 0).ToList())
                            {
                                if (!(LObjChildVariable.MarkAllItemsAsKey))
                                {
                                    Utility.MarkUnmarkChildNodesAsKey(LobjActiveDocument, lsNewCCTitle, LobjSynopsisTable, LObjChildVariable, "Key", blIsKeyObjective, blObjectiveSecondary);
                                }
                            }

                            if (!blIsKeyObjective && blObjectiveSecondary)
                            {
                                // Secondary objectives that lose key status are taken out of the
                                // synopsis table after their children are updated.
                                Utility.RemoveContentControlsFromSynopsisTable(LobjActiveDocument, LobjSynopsisTable, LobjExistingVariable, lsNewCCTitle);
                            }
                        }
                        else if (LobjExistingVariable.Linked && !string.IsNullOrEmpty(LobjExistingVariable.LinkedVariable))
                        {
                            CustomXMLNode ParentNode = null;

                            // A linked item cannot be unmarked while its parent node is key.
                            if (Utility.IsParentNodeMarkedAsKey(LobjExistingVariable.LinkedVariable, lsSelectedCCTitle) && !blIsKeyObjective)
                            {
                                System.Windows.Forms.MessageBox.Show("This node cannot be un-marked as parent node is marked as key.Please un-mark the parent node and try again.", Properties.Resources.ICM_AddIn_DialogCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                // Returning here still runs the finally block, which turns screen
                                // updating back on.
                                return;
                            }

                            // The parent variable is the one named by LinkedVariable; its name
                            // decides whether the synopsis table is affected.
                            var LobjParentVariable = Globals.ThisAddIn.MobjVariables.Variable.Where(Variable => string.Equals(Variable.VariableName, LobjExistingVariable.LinkedVariable, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();

                            string lsNewCCTitle = blIsKeyObjective ? lsSelectedCCTitle + "K" : lsSelectedCCTitle.Substring(0, lsSelectedCCTitle.Length - 1);

                            var lstContentControlsToUpdate = Utility.GetContentControlsByTitle(LobjActiveDocument, lsSelectedCCTitle);
                            ThisAddIn.UpdateContentControlsTitles(LobjActiveDocument, lstContentControlsToUpdate, lsNewCCTitle, false, LobjExistingVariable, ParentNode);

                            bool blObjectiveSecondary = LobjParentVariable.VariableName.Equals("CPT:ObjectivesSecondary", StringComparison.OrdinalIgnoreCase);
                            if (blObjectiveSecondary)
                            {
                                int liSectionIndex = 0;
                                int liRepeatingSectionIndex = 0;

                                // The parent item is in the synopsis table only while it is key,
                                // so its entry there carries the title ending in "K".
                                Utility.GetNodeIndexFromTitle(lsNewCCTitle, out liSectionIndex, out liRepeatingSectionIndex);
                                // For example, section index 2 of CPT:ObjectivesSecondary gives
                                // "CPT:ObjectivesSecondary[2]K" as the parent entry to insert
                                // under.
                                string lsParentNodeItemXPath = string.Format("{0}[{1}]K", LobjParentVariable.VariableName, liSectionIndex);

                                if (blIsKeyObjective)
                                {
                                    Utility.InsertKeyObjectivesToSynopsisTable(LobjActiveDocument, LobjSynopsisTable, LobjExistingVariable, lsNewCCTitle, lsParentNodeItemXPath, Globals.ThisAddIn.MobjVariables);
                                }
                                else
                                {
                                    Utility.RemoveContentControlsFromSynopsisTable(LobjActiveDocument, LobjSynopsisTable, LobjExistingVariable, lsNewCCTitle);
                                }
                            }
                        }
                    }

                    if (LobjCurrentSelectedRange != null)
                    {
                        // Puts the cursor back on the range the user had selected before the
                        // titles and tables changed.
                        LobjCurrentSelectedRange.Select();
                    }

                    LobjSelection = null;

                    #endregion 3275 - Undo History fix
                }

                LobjActiveDocument = null;
                return;
            }
            catch (Exception ex)
            {
                // Errors are logged; the finally block still restores the add-in and application
                // state.
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "MarkUnmarkAsKey_Clicked", ex.ToString(), LogLevel.Error);
                return;
            }
            finally
            {
                #region 3275 - Undo History fix

                // Clears the exit-handler flag only when it was clear on entry, so a caller that
                // had already set it keeps it set.
                if (!lblPreviousState && Globals.ThisAddIn.MbIsExitEventHandlerDisabled)
                {
                    Globals.ThisAddIn.MbIsExitEventHandlerDisabled = false;
                }
                //If current Custom Undo-Record has been started here, then end it.
                if (lblCustomUndoRecord)
                {
                    // Ends the undo record only if this method started it, so a record opened by a
                    // caller stays open.
                    Globals.ThisAddIn.Application.UndoRecord.EndCustomRecord();
                }
                if (lblScreenUpdating)
                {
                    // Screen updating is re-enabled only if it was on when the method started.
                    Globals.ThisAddIn.Application.ScreenUpdating = true;
                }
                //To restore Track changes
                if (isTrackChanges && lblIsTrackChangeEnabled != Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions)
                {
                    // Track changes are switched back on only when the user agreed to disable them
                    // and the document's state now differs.
                    Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions = true;
                }

                #endregion 3275 - Undo History fix
            }
        }

        /// <summary>
        /// Loads the image for buttons from the resources.
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public Bitmap GetIconImage(IRibbonControl control)
        {
            Bitmap LobjImage = null;
            try
            {
                // Maps each button tag to a resource image; unknown tags return null.
                switch (control.Tag)
                {
                    case "AddVariable": LobjImage = Properties.Resources.AddVariable; break;
                    case "AddVariablesCtx": LobjImage = Properties.Resources.AddVariable; break;
                    case "AddVariableAssociation": LobjImage = Properties.Resources.VariableAssociation32x; break;
                    case "ManageVariableSet": LobjImage = Properties.Resources.VariableAssociation32x; break;
                    case "ManageWizard": LobjImage = Properties.Resources.OEWizard32xLG; break;
                    case "RemoveImportIndicator": LobjImage = Properties.Resources.Remove_Import_Indicators_32; break;
                    case "Wizards": LobjImage = Properties.Resources.OEWizard32xLG; break;
                    case "ManageVariable": LobjImage = Properties.Resources.ManageVariables; break;
                    case "ExportData": LobjImage = Properties.Resources.ExportData; break;
                    case "VariableConfiguration": LobjImage = Properties.Resources.Exxport_Variables_32xLG; break;
                    case "ImportVariableConfiguration": LobjImage = Properties.Resources.ImportVariable_32xLG; break;
                    case "ImportData": LobjImage = Properties.Resources.ImportData; break;
                    case "DeleteVariable": LobjImage = Properties.Resources.Delete32x32; break;
                    case "Delete_Content_Control": LobjImage = Properties.Resources.Delete32x32; break;
                    case "About": LobjImage = Properties.Resources.logo32X32; break;
                    case "usefulLinks": LobjImage = Properties.Resources.usefulLinks32X32; break;
                    case "ConvertSelected": LobjImage = Properties.Resources.ConvertExampleText; break;
                    case "RemoveSelected": LobjImage = Properties.Resources.RemoveExampleText; break;
                    // This icon depends on whether the current selection is marked as key, so it
                    // shows the item's present state.
                    case "MarkUnmarkAsKey": LobjImage = Utility.IsMarkedAsKey(Globals.ThisAddIn.Application.ActiveDocument, Globals.ThisAddIn.Application.Selection) ? Properties.Resources.MarkedAsKey : Properties.Resources.UnmarkedAsKey; break;
                    case "DocumentConversion": LobjImage = Properties.Resources.DocumentConversion32x32; break;
                    case "DocumentUpdate": LobjImage = Properties.Resources.FieldUpdate; break;
                    case "NextVariableInstance": LobjImage = Properties.Resources.next_16x16; break;
                    case "ReadabilityStatistic": LobjImage = Properties.Resources.readability_icon_32; break;
                    case "RegistryTool": LobjImage = Properties.Resources.xlsx_32; break;
                }
            }
            catch (Exception LobjException)
            {
                // Errors while choosing an image are logged, and the callback returns whatever
                // image had been set before the failure.
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "GetIconImage", LobjException.ToString(), LogLevel.Error);
            }

            return LobjImage;
        }

        /// <summary>
        /// Retrieves the Id for the toggle buttons.
        /// </summary>
        /// <param name="PobjControl"></param>
        /// <param name="Index"></param>
        /// <returns></returns>
        public string GetItemID(IRibbonControl PobjControl, int Index)
        {
            // The gallery index is matched against the TextTool Id, so lookups rely on each tool's
            // Id equalling its position in the gallery.
            return LobjTTools.TextTool.Where(LobjAt => LobjAt.Id.Equals(Index)).FirstOrDefault().Id.ToString();
        }

        /// <summary>
        /// Retrieves the TextTool index value from settings and stores the matching style and tool name.
        /// </summary>
        /// <param name="PobjControl"></param>
        /// <returns></returns>
        public string GetSelectedItemID(IRibbonControl PobjControl)
        {
            // Besides returning the saved index, this callback copies the current tool's style and
            // name onto the add-in each time the ribbon asks for the selected item.
            var LObjCurTT = LobjTTools.TextTool.Where(LobjAt => LobjAt.Id.Equals(Convert.ToInt32(Properties.Settings.Default.WordStyleIndex))).FirstOrDefault();

            Globals.ThisAddIn.LsStyleName = LObjCurTT.WordStyle;
            Globals.ThisAddIn.LsTextToolName = LObjCurTT.Name;
            return Properties.Settings.Default.WordStyleIndex;
        }

        /// <summary>
        /// Set the item count for TextToolGallery.
        /// </summary>
        /// <param name="Control"></param>
        /// <returns></returns>
        public int GetTextToolItemCount(IRibbonControl Control)
        {
            // Returns the number of loaded text tools as the gallery item count, or 0 for an empty
            // list.
            if (LobjTTools.TextTool.Count > 0)
            {
                return LobjTTools.TextTool.Count;
            }
            return 0;
        }

        /// <summary>
        /// Sets the item label for Toggle button.
        /// </summary>
        /// <param name="PobjControl"></param>
        /// <param name="Index"></param>
        /// <returns></returns>
        public string GetTextToolItemLabel(IRibbonControl PobjControl, int Index)
        {
            // The label is the Name of the tool whose Id equals the gallery index.
            return LobjTTools.TextTool.Where(LobjAt => LobjAt.Id.Equals(Index)).FirstOrDefault().Name;
        }

        /// <summary>
        /// Reads the file contents from the file path given.
        /// </summary>
        /// <param name="PsFilePath"></param>
        /// <returns></returns>
        private String ReadFile(String PsFilePath)
        {
            // Reads the whole file as text; Ribbon_Load passes the result to LoadXml.
            return System.IO.File.ReadAllText(PsFilePath);
        }

        /// <summary>
        /// Saves the selected TExttools value in the settings.
        /// </summary>
        /// <param name="Control"></param>
        /// <param name="ItemId"></param>
        /// <param name="Index"></param>
        public void TextToolSelectedItem(IRibbonControl Control, string ItemId, int Index)
        {
            // The chosen gallery index is looked up by Id in the same way as in GetItemID.
            var LObjCurTT = LobjTTools.TextTool.Where(LobjAt => LobjAt.Id.Equals(Index)).FirstOrDefault();

            Globals.ThisAddIn.LsTextToolName = LObjCurTT.Name;
            Globals.ThisAddIn.LsStyleName = LObjCurTT.WordStyle;

            // The Id is persisted so the same tool is selected in the next session and the other
            // callbacks read the new value.
            Properties.Settings.Default.WordStyleIndex = LObjCurTT.Id.ToString();
            Properties.Settings.Default.Save();

            // Invalidating the convert, remove and navigation controls makes the ribbon re-query
            // their enable state against the newly chosen text tool.
            MobjRibbonUI.InvalidateControl("Convert__btn");
            MobjRibbonUI.InvalidateControl("Convert__mnu");
            MobjRibbonUI.InvalidateControl("ConvertSelected");
            MobjRibbonUI.InvalidateControl("ConvertAll");

            MobjRibbonUI.InvalidateControl("Remove__btn");
            MobjRibbonUI.InvalidateControl("Remove__mnu");
            MobjRibbonUI.InvalidateControl("RemoveSelected");
            MobjRibbonUI.InvalidateControl("RemoveAll");

            MobjRibbonUI.InvalidateControl("btnPrevious");
            MobjRibbonUI.InvalidateControl("btnNext");
            MobjRibbonUI.InvalidateControl("Convert");
            MobjRibbonUI.InvalidateControl("Remove");
        }
    }
}
