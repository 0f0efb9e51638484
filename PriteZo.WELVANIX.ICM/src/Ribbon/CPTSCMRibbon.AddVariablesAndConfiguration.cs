/*
 * Ribbon callbacks that insert variable content controls into the active Word document and that
 * manage, export and import the variable configuration held in the document's custom XML part with
 * namespace "urn:cpt:variables". The insert handlers split the clicked control's Tag on "::" into
 * a variable name, a content control title and, in some cases, a parent title. They look that name
 * up in MobjVariables and pass the result to Utility to create the control. Insert and import
 * handlers raise shared ThisAddIn flags (MbIsAddCCAllowed, MbIsContentControlSyncAllowed) only for
 * the duration of the work and reset them in finally blocks, so every early return still restores
 * them. Edits may be grouped into one custom undo record that is opened and closed inside the same
 * call.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.Framework.Client.Utils;
using Variable = PriteZo.WELVANIX.ICM.Model.Variable;

namespace PriteZo.WELVANIX.ICM.Ribbon
{
    public partial class CPTSCMRibbon : Microsoft.Office.Core.IRibbonExtensibility, IDisposable
    {

        /// <summary>
        /// Handles a first-level linked menu item, whose Tag must split into exactly three parts:
        /// variable name, repeatable-variable name and control title. For example, the Tag
        /// "Price::Price_RK::Total" gives name "Price", repeatable name "Price_RK" and title
        /// "Total". Because the second part ends with "K", the title becomes "TotalK". Any other
        /// part count leaves the title empty, and nothing is inserted. Errors are logged and the
        /// method still returns an empty string.
        /// </summary>
        public string AddNodeAndContentControlForFirstLevelLinkedMenu(Microsoft.Office.Core.IRibbonControl PobjControl)
        {
            // Records whether this call opened the custom undo record, so the finally block closes
            // only a record it started itself.
            var undoAction = false;
            try
            {
                Document LobjActiveDocument = Globals.ThisAddIn.Application.ActiveDocument;
                // Co-authored documents are refused before any flag or undo record is touched, so
                // this early return has nothing to undo.
                if (Utility.IsDocumentInCoAuthoring(LobjActiveDocument))
                {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.ICMAddIn_AlertMessage_CoAuthoredDocument, Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return string.Empty;
                }
                else if (!Globals.ThisAddIn.Application.Version.StartsWith(Properties.Resources.Addin_Version) && !Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord)
                {
                    // A custom undo record is opened only when the host version string does not
                    // start with the Addin_Version resource and no custom record is already being
                    // recorded. Because of the second check, a record started by a caller is
                    // joined rather than nested.
                    Globals.ThisAddIn.Application.UndoRecord.StartCustomRecord(Properties.Resources.CPTClipboardActionName);
                    undoAction = true;
                }

                // Raised only while this handler inserts controls; the finally block lowers it
                // again on success, early return or exception.
                Globals.ThisAddIn.MbIsAddCCAllowed = true;

                string variableName = string.Empty;
                string[] ParentControls = null;
                string PsContentControlsTitle = string.Empty;
                string variableNameforRepeatableVariables = string.Empty;
                if (!string.IsNullOrEmpty(PobjControl.Tag))
                {
                    // RemoveEmptyEntries drops empty segments, so "A::::B" yields two parts, not
                    // three, and such a Tag is ignored by the count check below.
                    ParentControls = PobjControl.Tag.Split(new string[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
                    if (ParentControls.Count() == 3)
                    {
                        variableName = ParentControls[0];
                        variableNameforRepeatableVariables = ParentControls[1];
                        PsContentControlsTitle = ParentControls[2];
                    }
                }

                var variables = MobjVariables;
                var LobjVariable = new Variable();
                var parentControls = Utility.GetParentContentControlFromSelection(LobjActiveDocument.Application.Selection);

                // Without a name or a loaded variable list, LobjVariable stays the freshly
                // constructed Variable rather than null, so the next check still passes whenever a
                // title was parsed.
                if (variables != null && variables.Any() && !string.IsNullOrEmpty(variableName))
                {
                    // The name match here is ordinal and case-sensitive; if no variable matches,
                    // FirstOrDefault returns null and nothing is inserted.
                    LobjVariable = variables.FirstOrDefault(LobjVar => LobjVar.VariableName.Equals(variableName));
                }
                if (LobjVariable != null && !string.IsNullOrEmpty(PsContentControlsTitle))
                {
                    // Appends the "K" suffix to the title when the variable marks all items as
                    // key, or when the repeatable-variable name from the Tag already ends in "K".
                    if (LobjVariable.MarkAllItemsAsKey || variableNameforRepeatableVariables.EndsWith("K"))
                    {
                        PsContentControlsTitle += "K";
                    }

                    // Repeatable variables go through AddContentControlForRepeatableNode, which
                    // looks the variable up again case-insensitively and passes the repeatable
                    // name as the parent title. Other variables are inserted directly at the
                    // selection with no parent title.
                    if (LobjVariable.AllowMultiple)
                    {
                        this.AddContentControlForRepeatableNode(LobjVariable.VariableName, PsContentControlsTitle, variableNameforRepeatableVariables);
                    }
                    else if (!LobjVariable.AllowMultiple)
                    {
                        Utility.AddContentControl(LobjActiveDocument, LobjVariable, PsContentControlsTitle);
                    }
                }

                LobjActiveDocument = null;
                return string.Empty;
            }
            catch (System.Exception ExceptionInformation)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "AddNodeAndContentControlForFirstLevelLinkedMenu", ExceptionInformation.ToString(), LogLevel.Error, true);
                return string.Empty;
            }
            finally
            {
                // Reset in finally so the flag never stays raised after an early return or an
                // exception.
                Globals.ThisAddIn.MbIsAddCCAllowed = false;
                if (undoAction)
                {
                    // Closes only the undo record opened above, so all controls added by this
                    // click undo as one step.
                    Globals.ThisAddIn.Application.UndoRecord.EndCustomRecord();
                }
            }
        }

        /// <summary>
        /// Handles a second-level linked menu item. The Tag needs at least two parts (variable
        /// name, title); a third part, if present, is the parent control title. For example,
        /// "Qty::Line::ParentK" gives title "Line", which becomes "LineK" because the parent title
        /// ends with "K". Fewer than two parts leave the title empty, and nothing is inserted.
        /// </summary>
        public string AddNodeAndContentControlForSecondLevelLinkedMenu(Microsoft.Office.Core.IRibbonControl PobjControl)
        {
            var undoAction = false;
            try
            {
                Document LobjActiveDocument = Globals.ThisAddIn.Application.ActiveDocument;
                if (Utility.IsDocumentInCoAuthoring(LobjActiveDocument))
                {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.ICMAddIn_AlertMessage_CoAuthoredDocument, Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return string.Empty;
                }
                else if (!Globals.ThisAddIn.Application.Version.StartsWith(Properties.Resources.Addin_Version) && !Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord)
                {
                    Globals.ThisAddIn.Application.UndoRecord.StartCustomRecord(Properties.Resources.CPTClipboardActionName);
                    undoAction = true;
                }

                Globals.ThisAddIn.MbIsAddCCAllowed = true;

                string variableName = string.Empty;
                string[] ParentControls = null;
                string PsContentControlsTitle = string.Empty;
                string ParentControlTitle = string.Empty;
                if (!string.IsNullOrEmpty(PobjControl.Tag))
                {
                    ParentControls = PobjControl.Tag.Split(new string[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
                    // Extra parts beyond the third are ignored, unlike the first-level handler,
                    // which requires exactly three.
                    if (ParentControls.Count() >= 2)
                    {
                        variableName = ParentControls[0];
                        PsContentControlsTitle = ParentControls[1];
                    }
                    if (ParentControls.Count() >= 3)
                    {
                        ParentControlTitle = ParentControls[2];
                    }
                }

                var variables = MobjVariables;
                var LobjVariable = new Variable();
                var parentControls = Utility.GetParentContentControlFromSelection(LobjActiveDocument.Application.Selection);
                if (variables != null && variables.Any() && !string.IsNullOrEmpty(variableName))
                {
                    // Same ordinal, case-sensitive match as the first-level handler; a miss yields
                    // null and skips insertion.
                    LobjVariable = variables.Where(x => x.VariableName.Equals(variableName)).FirstOrDefault();
                }
                if (LobjVariable != null && !string.IsNullOrEmpty(PsContentControlsTitle))
                {
                    // The key suffix is inherited here from the parent title, since that is the
                    // third Tag part at this level.
                    if (LobjVariable.MarkAllItemsAsKey || ParentControlTitle.EndsWith("K"))
                    {
                        PsContentControlsTitle += "K";
                    }
                    // Repeatable variables are placed under the parent title from the Tag.
                    if (LobjVariable.AllowMultiple)
                    {
                        this.AddContentControlForRepeatableNode(LobjVariable.VariableName, PsContentControlsTitle, ParentControlTitle);
                    }
                    else if (!LobjVariable.AllowMultiple)
                    {
                        // A linked variable whose DetectTable is "Same row as parent" (compared
                        // case-insensitively) is placed through the linked variant with the parent
                        // title. Every other single-value variable is added at the selection like
                        // a base-type control.
                        if (LobjVariable.Linked && LobjVariable.DetectTable.Equals("Same row as parent", StringComparison.OrdinalIgnoreCase))
                        {
                            Utility.AddContentControlForLinked(LobjActiveDocument, LobjVariable, PsContentControlsTitle, ParentControlTitle);
                        }
                        else
                        {
                            Utility.AddContentControl(LobjActiveDocument, LobjVariable, PsContentControlsTitle);
                        }
                    }
                }

                LobjActiveDocument = null;
                return string.Empty;
            }
            catch (System.Exception ExceptionInformation)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "AddNodeAndContentControlForSecondLevelLinkedMenu", ExceptionInformation.ToString(), LogLevel.Error, true);
                return string.Empty;
            }
            finally
            {
                // Same cleanup as the first-level handler: lower the insert flag and close only an
                // undo record this call opened.
                Globals.ThisAddIn.MbIsAddCCAllowed = false;
                if (undoAction)
                {
                    Globals.ThisAddIn.Application.UndoRecord.EndCustomRecord();
                }
            }
        }

        /// <summary>
        /// Shared helper for repeatable variables. It resolves the variable by name with a
        /// case-insensitive match and adds a content control carrying both its own title and the
        /// optional parent title. Exceptions are logged and swallowed, so callers continue as if
        /// the insert had finished.
        /// </summary>
        private void AddContentControlForRepeatableNode(string PsVariableName, string PsContentControlsTitle, string PsParentControlsTitle = null)
        {
            // The screen-updating state is captured before any work, so the finally block turns
            // updating back on only if it was on when the helper started.
            var ScreenStatus = Globals.ThisAddIn.Application.ScreenUpdating;
            // Content control sync is suspended while the control is created and turned back on in
            // finally, even after an exception.
            Globals.ThisAddIn.MbIsContentControlSyncAllowed = false;
            Document LobjActiveDocument = Globals.ThisAddIn.Application.ActiveDocument;
            Variable LobjVariable = new Variable();

            try
            {
                if (!string.IsNullOrEmpty(PsVariableName))
                {
                    // Only a non-empty name triggers a lookup; with an empty name the default
                    // Variable object would pass the null check below.
                    LobjVariable = MobjVariables.FirstOrDefault(LobjVar => LobjVar.VariableName.Equals(PsVariableName, StringComparison.OrdinalIgnoreCase));
                }
                if (LobjVariable != null && !string.IsNullOrEmpty(PsContentControlsTitle))
                {
                    Utility.AddContentControl(LobjActiveDocument, LobjVariable, PsContentControlsTitle, PsParentControlsTitle);
                }

                LobjActiveDocument = null;

            }
            catch (System.Exception ExceptionInformation)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "AddContentControlForRepeatableNode", ExceptionInformation.ToString(), LogLevel.Error, true);
                return;
            }
            finally
            {
                Globals.ThisAddIn.MbIsContentControlSyncAllowed = true;
                // If updating was already off on entry, it is left for the caller to restore.
                if (ScreenStatus)
                {
                    Globals.ThisAddIn.Application.ScreenUpdating = true;
                }
            }
        }

        /// <summary>
        /// Inserts a base-type content control from a Tag of the form "name::title" with an
        /// optional third "parent" part. Both shared flags are set before the try, and the finally
        /// block resets them and turns screen updating on unconditionally, including after the
        /// co-authoring early return.
        /// </summary>
        public void AddContentControlOfBaseType(Microsoft.Office.Core.IRibbonControl PobjRibbonControl)
        {
            Globals.ThisAddIn.MbIsAddCCAllowed = true;
            Globals.ThisAddIn.MbIsContentControlSyncAllowed = false;

            Document LobjActiveDocument = Globals.ThisAddIn.Application.ActiveDocument;
            string PsVariableName = string.Empty;
            string PsContentControlsTitle = string.Empty;

            try
            {
                // This check sits inside the try, so returning here still runs the finally block
                // that restores both flags and screen updating.
                if (Utility.IsDocumentInCoAuthoring(LobjActiveDocument))
                {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.ICMAddIn_AlertMessage_CoAuthoredDocument, Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                string[] ParentControls = null;
                string ParentContentControlsTag = string.Empty;

                if (!string.IsNullOrEmpty(PobjRibbonControl.Tag))
                {
                    ParentControls = PobjRibbonControl.Tag.Split(new string[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
                    // With only one Tag part, both name and title stay empty and nothing is
                    // inserted.
                    if (ParentControls.Count() >= 2)
                    {
                        PsVariableName = ParentControls[0];
                        PsContentControlsTitle = ParentControls[1];
                    }
                    if (ParentControls.Count() >= 3)
                    {
                        ParentContentControlsTag = ParentControls[2];
                    }
                }


                Variable LobjVariable = new Variable();
                if (!string.IsNullOrEmpty(PsVariableName))
                {
                    // Lookup is case-insensitive, unlike the linked-menu handlers; a miss gives
                    // null and skips insertion.
                    LobjVariable = MobjVariables.FirstOrDefault(LobjVar => LobjVar.VariableName.Equals(PsVariableName, StringComparison.OrdinalIgnoreCase));
                }
                if (LobjVariable != null && !string.IsNullOrEmpty(PsContentControlsTitle))
                {
                    // An empty third Tag part is passed on as an empty string rather than null.
                    Utility.AddContentControl(LobjActiveDocument, LobjVariable, PsContentControlsTitle, ParentContentControlsTag);
                }

                LobjActiveDocument = null;
            }
            catch (System.Exception ExceptionInformation)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "AddContentControlOfBaseType", ExceptionInformation.ToString(), LogLevel.Error, true);
                return;
            }
            finally
            {
                Globals.ThisAddIn.MbIsAddCCAllowed = false;
                Globals.ThisAddIn.MbIsContentControlSyncAllowed = true;
                // Set to true regardless of its earlier value, unlike
                // AddContentControlForRepeatableNode, which restores it only if it was on.
                Globals.ThisAddIn.Application.ScreenUpdating = true;
            }

        }

        /// <summary>
        /// Thin wrapper that raises MbIsAddCCAllowed around the add-in's own AddContentControl and
        /// lowers it in finally, after success or a logged exception.
        /// </summary>
        public void AddContentControl(Microsoft.Office.Core.IRibbonControl PobjRibbonControl)
        {
            try
            {
                Globals.ThisAddIn.MbIsAddCCAllowed = true;
                // When no document is active, nothing is called and the flag is simply reset.
                if (Utility.HasActiveDocument(Globals.ThisAddIn.Application))
                {
                    Globals.ThisAddIn.AddContentControl(PobjRibbonControl);
                }
            }
            catch (System.Exception ExceptionInformation)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "AddContentControl", ExceptionInformation.ToString(), LogLevel.Error, true);
                return;
            }
            finally
            {
                Globals.ThisAddIn.MbIsAddCCAllowed = false;
            }

        }

        /// <summary>
        /// Opens the variable management dialog, modal and centred on screen, for the active
        /// document after the protection, co-authoring and operation checks pass. Errors are
        /// logged, never rethrown.
        /// </summary>
        public void ManageVariables_Clicked(Microsoft.Office.Core.IRibbonControl PobjRibbonControl)
        {
            try
            {
                // A null result means the document is protected or read-only (or absent), and the
                // handler ends silently here.
                Document LobjActiveDocument = ThisAddIn.IsProtectedOrReadOnlyDocument(true);

                if (LobjActiveDocument == null)
                {
                    return;
                }
                if (Utility.IsDocumentInCoAuthoring(LobjActiveDocument))
                {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.ICMAddIn_AlertMessage_CoAuthoredDocument, Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else if (Utility.HasActiveDocument(Globals.ThisAddIn.Application))
                {
                    // The two true arguments differ from the export handlers, which pass false as
                    // the last argument to the same check.
                    if (!Utility.CheckIsOperationAllowed(LobjActiveDocument, true, true))
                        return;

                    // The using block disposes the form after the modal ShowDialog returns.
                    using (frmManageVariables frm = new frmManageVariables(Globals.ThisAddIn.Application))
                    {
                        frm.StartPosition = FormStartPosition.CenterScreen;
                        frm.ucPageHead.lblTitle.Text = Properties.Resources.frmManageVariables_lblTitle;
                        frm.ucTitleBar.Title.Text = Properties.Resources.frmManageVariables_lblTitle;
                        frm.Text = Properties.Resources.frmManageVariables_lblTitle;
                        frm.ucTitleBar.IconImageBox.Image = Properties.Resources.ManageVariables_16x16;
                        frm.ucPageHead.IconImageBox.Image = Properties.Resources.ManageVariables;
                        frm.ucPageHead.lblStepDesc.Visible = true;
                        frm.ucPageHead.pbHelp.Visible = false;
                        frm.ucPageHead.lblStepDesc.Text = Properties.Resources.frmManageVariables_lblDescription;
                        frm.Icon = System.Drawing.Icon.FromHandle((Properties.Resources.ManageVariables).GetHicon());
                        frm.ShowDialog();
                    }

                }
                LobjActiveDocument = null;
                return;
            }
            catch (System.Exception ExceptionInformation)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "ManageVariables_Clicked", ExceptionInformation.ToString(), LogLevel.Error, true);
                return;
            }
        }

        /// <summary>
        /// Same flow as ManageVariables_Clicked, but for the variable-set dialog, with its own
        /// title, description and images. The window icon reuses the ManageVariables image.
        /// </summary>
        public void ManageVariableSet_Clicked(Microsoft.Office.Core.IRibbonControl PobjRibbonControl)
        {
            try
            {
                Document LobjActiveDocument = ThisAddIn.IsProtectedOrReadOnlyDocument(true);

                if (LobjActiveDocument == null)
                {
                    return;
                }
                if (Utility.IsDocumentInCoAuthoring(LobjActiveDocument))
                {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.ICMAddIn_AlertMessage_CoAuthoredDocument, Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else if (Utility.HasActiveDocument(Globals.ThisAddIn.Application))
                {
                    // The handler returns without a message when the operation check fails.
                    if (!Utility.CheckIsOperationAllowed(LobjActiveDocument, true, true))
                        return;

                    using (frmManageVariablesSet frm = new frmManageVariablesSet(Globals.ThisAddIn.Application))
                    {
                        frm.StartPosition = FormStartPosition.CenterScreen;
                        frm.ucPageHead.lblTitle.Text = Properties.Resources.frmManageVariableSet_lblTitle;
                        frm.ucTitleBar.Title.Text = Properties.Resources.frmManageVariableSet_lblTitle;
                        frm.Text = Properties.Resources.frmManageVariableSet_lblTitle;
                        frm.ucTitleBar.IconImageBox.Image = Properties.Resources.VariableSetIcon16x;
                        frm.ucPageHead.IconImageBox.Image = Properties.Resources.VariableAssociation32x;
                        frm.ucPageHead.lblStepDesc.Visible = true;
                        frm.ucPageHead.pbHelp.Visible = false;
                        frm.ucPageHead.lblStepDesc.Text = Properties.Resources.frmManageVariableSet_lblDescription;
                        frm.Icon = System.Drawing.Icon.FromHandle((Properties.Resources.ManageVariables).GetHicon());
                        frm.ShowDialog();
                    }

                }
                LobjActiveDocument = null;
                return;
            }
            catch (System.Exception ExceptionInformation)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "ManageVariableSet_Clicked", ExceptionInformation.ToString(), LogLevel.Error, true);
                return;
            }
        }

        /// <summary>
        /// Opens the export profiles dialog, but only when the document holds a non-empty
        /// "urn:cpt:variables" custom XML part. Without one, an information message is shown
        /// instead. No co-authoring check is made here.
        /// </summary>
        public void ExportData_Clicked(Microsoft.Office.Core.IRibbonControl PobjRibbonControl)
        {
            try
            {
                Document LobjActiveDocument = ThisAddIn.IsProtectedOrReadOnlyDocument(true);

                if (LobjActiveDocument == null)
                {
                    return;
                }
                if (Utility.HasActiveDocument(Globals.ThisAddIn.Application))
                {
                    // Passes false as the last argument, unlike the manage dialogs, which pass
                    // true.
                    if (!Utility.CheckIsOperationAllowed(LobjActiveDocument, true, false))
                        return;
                    // A missing part and a part with empty XML are treated the same: there are no
                    // variables to export.
                    var LobjCustomXmlVariablePart = Utility.GetCustomXMLPart(LobjActiveDocument, "urn:cpt:variables");
                    if (LobjCustomXmlVariablePart == null || string.IsNullOrEmpty(LobjCustomXmlVariablePart.XML))
                    {
                        System.Windows.Forms.MessageBox.Show(Properties.Resources.ICMAddIn_AlertMessage_NoVariables, Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    using (frmExportProfiles frm = new frmExportProfiles(Globals.ThisAddIn.Application))
                    {
                        frm.StartPosition = FormStartPosition.CenterScreen;
                        frm.ucTitleBar.Title.Text = Properties.Resources.frmExportData_lblTitle;
                        frm.ucPageHead.Title.Text = Properties.Resources.frmExportData_lblTitle;
                        frm.Text = Properties.Resources.frmExportData_lblTitle;
                        frm.ucTitleBar.IconImageBox.Image = Properties.Resources.ExportData_16x16;
                        frm.ucPageHead.IconImageBox.Image = Properties.Resources.ExportData;
                        frm.ucPageHead.lblStepDesc.Visible = true;
                        frm.ucPageHead.pbHelp.Visible = false;
                        frm.ucPageHead.lblStepDesc.Text = Properties.Resources.frmExportProfile_Step1_DESCRIPTION;
                        frm.Icon = System.Drawing.Icon.FromHandle((Properties.Resources.ExportData).GetHicon());
                        frm.ShowDialog();
                    }

                }
            }
            catch (System.Exception ExceptionInformation)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "ExportData_Clicked", ExceptionInformation.ToString(), LogLevel.Error, true);
                return;
            }
        }

        /// <summary>
        /// Saves the variable configuration XML to a file the user picks, then opens the folder
        /// holding it. When the document has no variable part, or that part is empty, the user gets
        /// the no-variables message instead.
        /// </summary>
        public void ExportVariableConfiguration_Clicked(Microsoft.Office.Core.IRibbonControl PobjRibbonControl)
        {
            try
            {
                Document LobjActiveDocument = ThisAddIn.IsProtectedOrReadOnlyDocument(true);

                if (LobjActiveDocument == null)
                {
                    return;
                }
                if (Utility.HasActiveDocument(Globals.ThisAddIn.Application))
                {
                    if (!Utility.CheckIsOperationAllowed(LobjActiveDocument, true, false))
                        return;
                    var LobjCustomXmlVariablePart = Utility.GetCustomXMLPart(LobjActiveDocument, "urn:cpt:variables");
                    if (LobjCustomXmlVariablePart != null && !string.IsNullOrEmpty(LobjCustomXmlVariablePart.XML))
                    {
                        using (SaveFileDialog dialog = new SaveFileDialog())
                        {
                            dialog.Filter = Properties.Resources.frmExportData_LocationToSave_Filter;

                            // The dialog result is not checked; a cancelled dialog leaves FileName
                            // empty, and the check below then skips the save.
                            dialog.ShowDialog();

                            if (!string.IsNullOrEmpty(dialog.FileName))
                            {
                                XmlDocument doc = new XmlDocument();
                                doc.LoadXml(LobjCustomXmlVariablePart.XML);
                                // The saved file always declares utf-16. A missing declaration is
                                // created, with the version string taken from the Xml_Declaration
                                // resource, and is placed before the root. An existing declaration
                                // only has its encoding replaced.
                                XmlDeclaration xmldecl = doc.ChildNodes.OfType<XmlDeclaration>().FirstOrDefault();
                                if (xmldecl == null)
                                {
                                    XmlDeclaration xmldeclNew = doc.CreateXmlDeclaration(Properties.Resources.Xml_Declaration, "utf-16", null);
                                    XmlElement root = doc.DocumentElement;
                                    doc.InsertBefore(xmldeclNew, root);
                                }
                                else
                                    xmldecl.Encoding = "utf-16";

                                // XmlDocument.Save writes to the chosen path, replacing any
                                // existing file.
                                doc.Save(dialog.FileName);
                                // On Unix, xdg-open gets the quoted containing directory.
                                // Elsewhere, explorer.exe gets /select with the quoted file path,
                                // so the folder opens with the file highlighted. For example,
                                // C:\out\vars.xml gives the argument /select,"C:\out\vars.xml".
                                Process.Start(Environment.OSVersion.Platform == PlatformID.Unix ? "xdg-open" : "explorer.exe", Environment.OSVersion.Platform == PlatformID.Unix ? "\"" + System.IO.Path.GetDirectoryName(dialog.FileName) + "\"" : string.Format("/select,\"{0}\"", dialog.FileName));

                            }
                        }
                    }
                    else
                        System.Windows.Forms.MessageBox.Show(Properties.Resources.ICMAddIn_AlertMessage_NoVariables, Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (System.Exception ExceptionInformation)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "ExportData_Clicked", ExceptionInformation.ToString(), LogLevel.Error, true);
                return;
            }
        }


        /// <summary>
        /// Imports a variable configuration XML file into the active document. It adds a new part
        /// when none exists, or replaces the existing part's root after the user confirms. Each
        /// success reloads the variables and refreshes the "AddVariableDynamicMenu" ribbon control.
        /// Files that cannot be loaded, or whose root namespace is not "urn:cpt:variables", are
        /// rejected with a warning.
        /// </summary>
        public void ImportVariableConfiguration_Clicked(Microsoft.Office.Core.IRibbonControl PobjRibbonControl)
        {
            bool undoAction = false;
            // The exit-handler flag is captured on entry; finally writes false back only when it
            // was false on entry and leaves a true value in place.
            var PbIsExitEventHandlerDisabled = Globals.ThisAddIn.MbIsExitEventHandlerDisabled;

            try
            {
                Document LobjActiveDocument = ThisAddIn.IsProtectedOrReadOnlyDocument(true);

                if (LobjActiveDocument == null)
                {
                    return;
                }

                if (Utility.IsDocumentInCoAuthoring(LobjActiveDocument))
                {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.ICMAddIn_AlertMessage_CoAuthoredDocument, Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                else if (Utility.HasActiveDocument(Globals.ThisAddIn.Application))
                {
                    if (!Utility.CheckIsOperationAllowed(LobjActiveDocument, true, false))
                        return;
                    using (OpenFileDialog dialog = new OpenFileDialog())
                    {
                        dialog.Filter = Properties.Resources.frmImport_Data_Filter;
                        dialog.ShowDialog();

                        // A cancelled dialog leaves FileName empty, so the import ends here with
                        // no flags changed and no undo record.
                        if (!string.IsNullOrEmpty(dialog.FileName))
                        {

                            XmlDocument xmlDocToImport = new XmlDocument();
                            // With no resolver, Load does not fetch external DTDs or entities that
                            // the chosen file references.
                            xmlDocToImport.XmlResolver = null;
                            // Sync is suspended and inserting allowed from here on; both are reset
                            // in finally on every path below.
                            Globals.ThisAddIn.MbIsContentControlSyncAllowed = false;
                            Globals.ThisAddIn.MbIsAddCCAllowed = true;
                            if (string.IsNullOrEmpty(dialog.FileName))
                            {
                                System.Windows.Forms.MessageBox.Show(Properties.Resources.frmImportData_AlertMessage_EmptyImportXML, Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            // The same undo rule as the insert handlers: the record is opened only
                            // for the matching host versions and only when none is already active.
                            // It is closed in finally.
                            if (!Globals.ThisAddIn.Application.Version.StartsWith(Properties.Resources.Addin_Version) && !Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord)
                            {
                                Globals.ThisAddIn.Application.UndoRecord.StartCustomRecord(Properties.Resources.CPTClipboardActionName);
                                undoAction = true;
                            }
                            Document LobjActiveDoc = Globals.ThisAddIn.Application.ActiveDocument;
                            try
                            {
                                xmlDocToImport.Load(dialog.FileName);
                                // A file whose root is in any other namespace is refused. Any load
                                // exception, such as malformed XML, falls into the catch below and
                                // shows the same warning.
                                if (xmlDocToImport.DocumentElement != null && !xmlDocToImport.DocumentElement.NamespaceURI.Equals("urn:cpt:variables"))
                                {
                                    System.Windows.Forms.MessageBox.Show(Properties.Resources.frmImportData_AlertMessage_InvalidImportXMLSelected, Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show(Properties.Resources.frmImportData_AlertMessage_InvalidImportXMLSelected, Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            // The lookup uses the root namespace of the imported file, which the
                            // check above has limited to "urn:cpt:variables".
                            Microsoft.Office.Core.CustomXMLParts LobjCustomXMLParts = LobjActiveDoc.CustomXMLParts.SelectByNamespace(xmlDocToImport.DocumentElement.NamespaceURI);
                            if (LobjCustomXMLParts.Count == 0)
                            {
                                // No existing part: the imported XML becomes a new custom XML
                                // part.
                                LobjCustomXMLParts.Add(xmlDocToImport.OuterXml);
                                // The variable list is rebuilt from the document, and the dynamic
                                // menu is invalidated so the ribbon refetches its content with the
                                // new variables.
                                Globals.ThisAddIn.MobjVariables = Utility.GetVariables(LobjActiveDoc, "urn:cpt:variables");
                                Globals.ThisAddIn.LobjRibbonUI.InvalidateControl("AddVariableDynamicMenu");
                                // Only a first-time import adds the default document property
                                // value, and its success message includes the trimmed
                                // Document_Types app setting. That setting must exist, or Trim
                                // throws and the exception is logged.
                                Utility.AddDefaultDocumentPropertyValue(LobjActiveDoc, false);
                                System.Windows.Forms.MessageBox.Show(string.Format(Properties.Resources.RibbonButton_ImportVariables_Success_Add_DocumentProperty, ConfigurationManager.AppSettings["Document_Types"].Trim()), Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else if (LobjCustomXMLParts.Count == 1)
                            {
                                // Exactly one existing part: it is overwritten only if the user
                                // answers Yes. With two or more matching parts, neither branch
                                // runs, and the import ends without a change or a message.
                                if (System.Windows.Forms.MessageBox.Show(Properties.Resources.frmImport_AlertMessage_OverwriteExistingCustomXML, Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    // Office collections are 1-based, so index 1 is the only
                                    // matching part.
                                    CustomXMLPart LobjCustomXMLPart = LobjCustomXMLParts[1];
                                    if (LobjCustomXMLPart != null && xmlDocToImport != null)
                                    {
                                        CustomXMLNode LobjCustomXmlNode = LobjCustomXMLPart.DocumentElement;
                                        // Sets the Name attribute on the existing root just before
                                        // that root is replaced by the imported root below.
                                        Utility.SetAttributeValue(LobjCustomXmlNode, "Name", "Variable");
                                        // Now replace the child in the selection
                                        LobjCustomXmlNode.ParentNode.ReplaceChildSubtree(xmlDocToImport.DocumentElement.OuterXml, LobjCustomXmlNode);
                                    }
                                    // After the replacement, the variables are reloaded and the
                                    // ribbon menu is refreshed, as in the add branch, but no
                                    // document property is added.
                                    Globals.ThisAddIn.MobjVariables = Utility.GetVariables(LobjActiveDoc, "urn:cpt:variables");
                                    Globals.ThisAddIn.LobjRibbonUI.InvalidateControl("AddVariableDynamicMenu");
                                    System.Windows.Forms.MessageBox.Show(Properties.Resources.RibbonButton_ImportVariables_Success, Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    LobjCustomXMLPart = null;
                                }
                            }
                            LobjActiveDoc = null;
                            LobjCustomXMLParts = null;
                            xmlDocToImport = null;
                        }
                    }
                }
                return;
            }
            catch (System.Exception ExceptionInformation)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "ImportVariableConfiguration_Clicked", ExceptionInformation.ToString(), LogLevel.Error, true);
                return;
            }
            finally
            {
                Globals.ThisAddIn.MbIsContentControlSyncAllowed = true;
                Globals.ThisAddIn.MbIsAddCCAllowed = false;
                // Restores the exit-handler flag to false only when it was false on entry.
                if (!PbIsExitEventHandlerDisabled)
                {
                    Globals.ThisAddIn.MbIsExitEventHandlerDisabled = false;
                }
                // Closes the undo record only if this call opened it, so the part change undoes as
                // one step.
                if (undoAction)
                {
                    Globals.ThisAddIn.Application.UndoRecord.EndCustomRecord();
                }
            }

        }
    }
}
