/*
 * Supplies the Word ribbon's callback results: labels, supertips, screentips and icons for
 * controls chosen by their Tag, the XML content of the wizard dynamic menu, and the click handler
 * for removing import indicators. Office calls these methods by the names given in ribbon XML and
 * passes the control, whose Tag carries either a fixed command key or the name of a variable,
 * variable set or wizard. Name-based lookups read the Variables model that Utility.GetVariables
 * returns for the active document under the "urn:cpt:variables" namespace. The wizard menu XML
 * built here wires its buttons back to the wizard screentip, supertip and icon callbacks in this
 * file, so the names it writes into each tag are the keys those callbacks search for. Most of the
 * code runs inside try blocks that log through Logger with MobjLog and return an empty string or
 * null rather than letting an exception reach Office.
 */
using System;
using Core = Microsoft.Office.Core;
using System.Collections.Generic;
using PriteZo.WELVANIX.ICM.Properties;
using System.Linq;
using System.Text;
using Microsoft.Office.Interop.Word;
using System.Windows.Forms;
using PriteZo.WELVANIX.ICM.Model;
using Word = Microsoft.Office.Interop.Word;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using PriteZo.WELVANIX.Common.DataContracts;
using PriteZo.WELVANIX.Framework.Client.Utils;
using Variable = PriteZo.WELVANIX.ICM.Model.Variable;
using Variables = PriteZo.WELVANIX.ICM.Model.Variables;


namespace PriteZo.WELVANIX.ICM.Ribbon
{
    public partial class CPTSCMRibbon : Core.IRibbonExtensibility, IDisposable
    {


        /// <summary>
        /// getLabel callback: picks the label by the control's Tag, so every tag string here must
        /// match the tag attribute in the ribbon XML. Unknown tags return an empty label. Office
        /// asks again only when the control is invalidated, so labels that depend on the selection
        /// or on settings stay as they were until then.
        /// </summary>
        public string GetLabelText(Core.IRibbonControl PobjControl)
        {
            string LsLabelText = string.Empty;
            try
            {
                // Switches on Tag, not Id, so one callback can serve several controls that share a
                // tag.
                switch (PobjControl.Tag)
                {
                    case "AddVariable":
                        LsLabelText = WELVANIX.ICM.Properties.Resources.RibbonButton_AddVariable_LabelText;
                        break;
                    case "AddVariableAssociation":
                        LsLabelText = WELVANIX.ICM.Properties.Resources.RibbonButton_AddVariableSet_LabelText;
                        break;
                    case "ManageVariableSet":
                        LsLabelText = WELVANIX.ICM.Properties.Resources.RibbonButton_ManageVariableSet_LabelText;
                        break;
                    case "ManageWizard":
                        LsLabelText = Resources.RibbonButton_ManageWizard_LabelText;
                        break;
                    // Added on 01Aug2016 to support Wizard feature
                    case "Wizards":
                        LsLabelText = Resources.RibbonButton_Wizard_LabelText;
                        break;
                    case "ManageVariable":
                        LsLabelText = WELVANIX.ICM.Properties.Resources.RibbonButton_ManageVariables_LabelText;
                        break;
                    case "ExportData":
                        LsLabelText = WELVANIX.ICM.Properties.Resources.RibbonButton_ExportData_LabelText;
                        break;
                    case "VariableConfiguration":
                        LsLabelText = WELVANIX.ICM.Properties.Resources.RibbonButton_ExportVariable_LabelText;
                        break;
                    // Added on 19-12-2015 to support import variable configuration to CPT ICM.
                    case "ImportVariableConfiguration":
                        LsLabelText = WELVANIX.ICM.Properties.Resources.RibbonButton_ImportVariable_LabelText;
                        break;
                    case "ImportData":
                        LsLabelText = WELVANIX.ICM.Properties.Resources.RibbonButton_ImportData_LabelText;
                        break;
                    case "DeleteVariable":
                        LsLabelText = WELVANIX.ICM.Properties.Resources.RibbonButton_Delete_LabelText;
                        break;
                    // The delete label depends on what the selection is in when Office asks, not
                    // on any stored state.
                    case "Delete_Content_Control":
                        LsLabelText = string.Empty;
                        string LsSetName = string.Empty;
                        Selection LobjSelection = Globals.ThisAddIn.Application.Selection;
                        // Content controls lying inside the current selection.
                        List<ContentControl> LlstContentControls = LobjSelection.ContentControls.OfType<ContentControl>().ToList();
                        // Controls around the selection, as reported by
                        // Utility.GetParentContentControls for this selection and the inner list.
                        List<ContentControl> LlstParentContentControls = Utility.GetParentContentControls(LobjSelection, LlstContentControls);
                        // With no control inside or around the selection, the label stays empty.
                        if (LlstContentControls.Count == 0 && LlstParentContentControls.Count == 0)
                        {
                            break;
                        }
                        // Uses the single parent control only when the selection holds at most one
                        // control and exactly one parent exists. A cursor inside one titled
                        // control gives 0 or 1 inner and 1 parent, so that parent is used; a
                        // selection spanning two controls gives 2 inner, so the result is null and
                        // the label is empty.
                        ContentControl LobjContentControl = LlstContentControls.Count <= 1 && LlstParentContentControls.Count == 1 ?
                            LlstParentContentControls.FirstOrDefault() : null;
                        // Variables are found by the control's Title, so an untitled control
                        // cannot be resolved and leaves the label empty.
                        if (LobjContentControl == null || string.IsNullOrEmpty(LobjContentControl.Title))
                        {
                            break;
                        }
                        Variable LobjSelectedVariable = Utility.GetVariableByContentControlTitle(LobjContentControl.Title, null);
                        // A variable that belongs to a set gets the "delete set" text; an unknown
                        // variable or one outside any set gets the "delete instance" text.
                        LsLabelText = LobjSelectedVariable != null && Utility.IsVariablePartOfSet(LobjSelectedVariable, out LsSetName) ?
                            WELVANIX.ICM.Properties.Resources.Ctx_Delete_variable_set :
                            WELVANIX.ICM.Properties.Resources.Ctx_Delete_variable_instance;
                        break;
                    case "About":
                        LsLabelText = WELVANIX.ICM.Properties.Resources.CommandBarButton_About_LabelText;
                        break;
                    case "usefulLinks":
                        LsLabelText = WELVANIX.ICM.Properties.Resources.CommandBarMenu_UsefulLinks_LabelText;
                        break;
                    case "ConvertSelected":
                        // The frmAbout_CONVERT_REMOVE_MOVE_NEXT setting picks the move-next
                        // wording or the plain wording, and both are formatted with the add-in's
                        // text tool name.
                        LsLabelText = Settings.Default.frmAbout_CONVERT_REMOVE_MOVE_NEXT == true ?
                            string.Format(WELVANIX.ICM.Properties.Resources.RibbonButton_ConvertSelected_LabelText, Globals.ThisAddIn.LsTextToolName) :
                          string.Format(WELVANIX.ICM.Properties.Resources.RibbonButton_ConvertSelected_ExampleLabelText, Globals.ThisAddIn.LsTextToolName);
                        break;
                    case "ConvertAll":
                        // The tool name is inserted into the resource with string.Format, so the
                        // resource must hold a valid format placeholder or Format throws and the
                        // catch leaves the label empty.
                        LsLabelText = string.Format(WELVANIX.ICM.Properties.Resources.RibbonButton_ConvertAll_LableText, Globals.ThisAddIn.LsTextToolName);
                        break;

                    case "RemoveImportIndicator":
                        // The same setting switches between the move-next and the plain button
                        // name for removing one import indicator.
                        LsLabelText = Settings.Default.frmAbout_CONVERT_REMOVE_MOVE_NEXT == true ?
                            WELVANIX.ICM.Properties.Resources.Ms_RemoveImportIndicatorNextButtonName :
                            WELVANIX.ICM.Properties.Resources.Ms_RemoveImportIndicatorButtonName;
                        break;

                    case "RemoveImportIndicatorsAll":
                        LsLabelText = WELVANIX.ICM.Properties.Resources.Ms_RemoveImportIndicatorsAllButtonName;
                        break;
                    case "RemoveSelected":
                        LsLabelText = Settings.Default.frmAbout_CONVERT_REMOVE_MOVE_NEXT == true ?
                            string.Format(WELVANIX.ICM.Properties.Resources.RibbonButton_RemoveSelected_LabelText, Globals.ThisAddIn.LsTextToolName) :
                            string.Format(WELVANIX.ICM.Properties.Resources.RibbonButton_RemoveSelected_ExampleLabelText, Globals.ThisAddIn.LsTextToolName);
                        break;
                    case "RemoveAll":
                        LsLabelText = string.Format(WELVANIX.ICM.Properties.Resources.RibbonButton_RemoveAll_LableText, Globals.ThisAddIn.LsTextToolName);
                        break;
                    case "Next":
                        LsLabelText = WELVANIX.ICM.Properties.Resources.RibbonButton_Next_LabelText;
                        break;
                    case "Previous":
                        LsLabelText = WELVANIX.ICM.Properties.Resources.RibbonButton_Previous_LableText;
                        break;
                    case "MarkUnmarkAsKey":
                        // Literal English text, not a resource. The label flips according to
                        // whether Utility.IsMarkedAsKey finds the current selection of the active
                        // document marked as key.
                        LsLabelText = Utility.IsMarkedAsKey( Globals.ThisAddIn.Application.ActiveDocument, Globals.ThisAddIn.Application.Selection, null) ? "Unmark as key" : "Mark as key";
                        break;

                    case "DocumentConversion":
                        LsLabelText = WELVANIX.ICM.Properties.Resources.RibbonButton_DocumentConversion_LabelText;
                        break;
                    case "DocumentUpdate":
                        LsLabelText = WELVANIX.ICM.Properties.Resources.RibbonButton_DocumentUpdate_LabelText;
                        break;

                    case "NextVariableInstance":
                        // Shares the label resource used by the "Next" tag.
                        LsLabelText = WELVANIX.ICM.Properties.Resources.RibbonButton_Next_LabelText;
                        break;

                    case "ReadabilityStatistic":
                        LsLabelText = Resources.RibbonButton_ReadabilityStatistic_Name;
                        break;
                    case "RegistryTool":
                        LsLabelText = Resources.Registry_Tool_Text;
                        break;
                }

            }
            catch (Exception LobjException)
            {
                // On any failure the label is whatever had been assigned before the throw, usually
                // empty.
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "GetLabelText", LobjException.ToString(), LogLevel.Error);
            }

            return LsLabelText;
        }

        /// <summary>
        /// getSupertip callback for fixed commands, keyed by Tag like GetLabelText. Tags with no
        /// case, such as "Delete_Content_Control" and "MarkUnmarkAsKey", get an empty supertip.
        /// </summary>
        public string GetRibbonButtonSuperTipText(Core.IRibbonControl PobjControl)
        {
            string LsSuperTip = string.Empty;
            try
            {
                switch (PobjControl.Tag)
                {
                    case "AddVariable":
                        LsSuperTip = Resources.RibbonButton_AddVariable_Description;
                        break;
                    case "AddVariableAssociation":
                        LsSuperTip = Resources.RibbonButton_AddVariableSet_Description;
                        break;
                    case "ManageVariable":
                        LsSuperTip = Resources.frmManageVariables_lblDescription;
                        break;
                    case "ManageVariableSet":
                        LsSuperTip = Resources.frmManageVariableSet_lblDescription;
                        break;
                    case "ExportData":
                        LsSuperTip = Resources.frmExportProfile_Step1_DESCRIPTION;
                        break;
                    case "VariableConfiguration":
                        LsSuperTip = Resources.RibbonButton_ExportVariable_Description;
                        break;
                    // Added on 19-12-2015 to support import variable configuration to CPT ICM.
                    case "ImportVariableConfiguration":
                        LsSuperTip = Resources.RibbonButton_ImportVariable_Description;
                        break;
                    case "ImportData":
                        LsSuperTip = Resources.frmImportData_lblDescription;
                        break;
                    case "DeleteVariable":
                        LsSuperTip = Resources.RibbonButton_Delete_Description;
                        break;
                    case "About":
                        LsSuperTip = Resources.RibbonButton_About_Description;
                        break;
                    case "usefulLinks":
                        LsSuperTip = Resources.RibbonMenu_Useful_Description;
                        break;
                    case "ConvertSelected":
                    // The "__btn" and "__mnu" tags share the ConvertSelected text, so the button
                    // and menu forms of the command show one supertip.
                    case "Convert__btn":
                    case "Convert__mnu":
                        LsSuperTip = string.Format(Resources.RibbonButton_ConvertSelected_Description, Globals.ThisAddIn.LsTextToolName);
                        break;
                    case "ConvertAll":
                        LsSuperTip = string.Format(Resources.RibbonButton_ConvertAll_Description, Globals.ThisAddIn.LsTextToolName);
                        break;
                    case "Remove__btn":
                    // Likewise, both forms of Remove share the RemoveSelected supertip.
                    case "Remove__mnu":
                    case "RemoveSelected":
                        LsSuperTip = string.Format(Resources.RibbonButton_RemoveSelected_Description, Globals.ThisAddIn.LsTextToolName);
                        break;
                    case "RemoveAll":
                        LsSuperTip = string.Format(Resources.RibbonButton_RemoveAll_Description, Globals.ThisAddIn.LsTextToolName);
                        break;
                    case "Next":
                        // Next and Previous supertips are formatted with the text tool name,
                        // unlike their labels.
                        LsSuperTip = string.Format(Resources.RibbonButton_Next_Description, Globals.ThisAddIn.LsTextToolName);
                        break;
                    case "Previous":
                        LsSuperTip = string.Format(Resources.RibbonButton_Previous_Description, Globals.ThisAddIn.LsTextToolName);
                        break;
                    case "DropWordStyles":
                        LsSuperTip = Resources.RibbonButton_TextTools_Description;
                        break;
                    case "ManageWizard":
                        LsSuperTip = Resources.RibbonButton_ManageWizard_Description;
                        break;

                    case "RemoveImportIndicator":
                        // Follows the same move-next setting as the label of this button, so the
                        // label and supertip change together.
                        LsSuperTip = Settings.Default.frmAbout_CONVERT_REMOVE_MOVE_NEXT == true ?
                            Resources.RibbonButton_Remove_Import_Indicators_move_next_Description :
                            Resources.RibbonButton_Remove_Import_Indicators_Description;
                        break;

                    case "RemoveImportIndicatorsAll":
                        LsSuperTip = Resources.RibbonButton_RemoveAllImportIndicatorsToolTip;
                        break;

                    case "Wizards":
                        LsSuperTip = Resources.RibbonButton_AddWizard_Description;
                        break;

                    case "DocumentConversion":
                        LsSuperTip = Resources.RibbonButton_DocumentConversion_Description;
                        break;
                    case "DocumentUpdate":
                        LsSuperTip = Resources.RibbonButton_DocumentUpdate_SuperTip;
                        break;

                    case "NextVariableInstance":
                        // Uses the RibbonButton_Next_Label resource here, not a description
                        // resource.
                        LsSuperTip = Resources.RibbonButton_Next_Label;
                        break;
                    
                    case "ReadabilityStatistic":
                        LsSuperTip = Resources.RibbonButton_ReadabilityStatistic_SuperTip;
                        break;

                    case "RegistryTool":
                        LsSuperTip = Resources.Registry_Tool_ToolTip;
                        break;
                }
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "GetRibbonButtonSuperTipText", LobjException.ToString(), LogLevel.Error);
            }

            return LsSuperTip;
        }

        /// <summary>
        /// getImage callback. Returns the add icon for the control with Id "AddNew"; for every
        /// other control it treats the Tag as a variable name and returns that variable's stored
        /// icon, or null when there is none. The wizard buttons built below also point here, so a
        /// wizard gets an icon only if a variable of the same name has one.
        /// </summary>
        public Bitmap GetMenuIcon(Core.IRibbonControl PobjControl)
        {
            Bitmap LobjBitmap = null;
            try
            {
                // Checks Id rather than Tag, and tests for null first so controls without an Id
                // fall through to the lookup.
                if (PobjControl.Id != null && PobjControl.Id.Equals("AddNew"))
                {
                    LobjBitmap = WELVANIX.ICM.Properties.Resources.add_16xMD;
                }
                else
                {
                    Document LobjDocument = Globals.ThisAddIn.Application.ActiveDocument;

                    string LsVariableName = string.Empty;
                    // A tag of the form "name::suffix" is cut to its first part. "Amount::2" gives
                    // "Amount"; "Amount" gives one part and is used whole; "a::b::c" gives three
                    // parts and the whole tag is used as the name.
                    string[] LsArrTag = PobjControl.Tag.Split(new string[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
                    if (LsArrTag.Count() == 2)
                    {
                        LsVariableName = LsArrTag[0];
                    }
                    else
                    {
                        LsVariableName = PobjControl.Tag;
                    }

                    // Starts from a new Variable, so an empty name skips the lookup and the icon
                    // test runs against this fresh instance.
                    Variable LobjVariable = new Variable();
                    if (!string.IsNullOrEmpty(LsVariableName))
                    {
                        // Takes the first variable whose VariableName matches exactly
                        // (case-sensitive); no match yields null.
                        LobjVariable = Utility.GetVariables(LobjDocument, "urn:cpt:variables").
                            Variable.Where(x => x.VariableName.Equals(LsVariableName)).FirstOrDefault();
                    }
                    // No variable or no icon bytes leaves the result null, so Office shows no
                    // image.
                    if (LobjVariable != null && LobjVariable.Icon != null)
                    {
                        // The icon bytes are decoded as an image stream. Bytes that are not a
                        // readable image make the Bitmap constructor throw, which is logged and
                        // returns null.
                        using (MemoryStream LobjMs = new MemoryStream(LobjVariable.Icon))
                        {
                            LobjBitmap = new Bitmap(LobjMs);
                        }
                    }
                }
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "GetMenuIcon", LobjException.ToString(), LogLevel.Error);
            }

            return LobjBitmap;
        }

        /// <summary>
        /// getScreentip callback for variable buttons: parses the Tag like GetMenuIcon and returns
        /// the matching variable's DisplayName, or an empty string when none matches.
        /// </summary>
        public string GetScreenTipForVariable(Core.IRibbonControl PobjControl)
        {
            string LsVariableDisplayName = string.Empty;
            try
            {
                string LsVariableName = string.Empty;
                string[] LsArrTag = PobjControl.Tag.Split(new string[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
                if (LsArrTag.Count() == 2)
                {
                    LsVariableName = LsArrTag[0];
                }
                else
                {
                    LsVariableName = PobjControl.Tag;
                }

                Variable LobjVariable = new Variable();
                if (!string.IsNullOrEmpty(LsVariableName))
                {
                    LobjVariable = Utility.GetVariables(Globals.ThisAddIn.Application.ActiveDocument,
                        "urn:cpt:variables").Variable.Where(x => x.VariableName.Equals(LsVariableName)).FirstOrDefault();
                }
                if (LobjVariable != null)
                {
                    LsVariableDisplayName = LobjVariable.DisplayName;
                }
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "GetScreenTipForVariable", LobjException.ToString(), LogLevel.Error);
            }
            return LsVariableDisplayName;
        }

        /// <summary>
        /// getSupertip callback for variable buttons. A variable that is found but has no
        /// description, or is not found at all, gets the default variable description resource;
        /// only an exception leaves the result empty.
        /// </summary>
        public string GetSuperTip(Core.IRibbonControl PobjControl)
        {
            string LsVariableDescription = string.Empty;
            try
            {
                string LsVariableName = string.Empty;
                string[] LsArrTag = PobjControl.Tag.Split(new string[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
                if (LsArrTag.Count() == 2)
                {
                    LsVariableName = LsArrTag[0];
                }
                else
                {
                    LsVariableName = PobjControl.Tag;
                }

                Variable LobjVariable = new Variable();
                if (!string.IsNullOrEmpty(LsVariableName))
                {
                    LobjVariable = Utility.GetVariables(Globals.ThisAddIn.Application.ActiveDocument,
                        "urn:cpt:variables").Variable.Where(x => x.VariableName.Equals(LsVariableName)).FirstOrDefault();
                }

                if (LobjVariable != null && !string.IsNullOrEmpty(LobjVariable.Description))
                {
                    LsVariableDescription = LobjVariable.Description;
                }
                else
                {
                    LsVariableDescription = Resources.ICM_AddIn_Default_Variable_Description;
                }
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "GetSuperTip", LobjException.ToString(), LogLevel.Error);
            }
            return LsVariableDescription;
        }

        /// <summary>
        /// getScreentip for variable set buttons. The Tag is used whole as the set's Name, with no
        /// "::" split, and the DisplayName is returned only when it is non-empty.
        /// </summary>
        public string GetScreenTipForVariableSet(Core.IRibbonControl PobjControl)
        {
            string LsVariableSetDisplayName = string.Empty;
            try
            {
                string LsVariableName = string.Empty;
                LsVariableName = PobjControl.Tag;

                VariableSet LobjVariableSet = new VariableSet();
                if (!string.IsNullOrEmpty(LsVariableName))
                {
                    LobjVariableSet = Utility.GetVariables(Globals.ThisAddIn.Application.ActiveDocument,
                        "urn:cpt:variables").VariableSet.Where(
                        x => x.Name.Equals(LsVariableName)).FirstOrDefault();
                }

                if (LobjVariableSet != null && !string.IsNullOrEmpty(LobjVariableSet.DisplayName))
                {
                    LsVariableSetDisplayName = LobjVariableSet.DisplayName;
                }
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "GetScreenTipForVariableSet", LobjException.ToString(), LogLevel.Error);
            }
            return LsVariableSetDisplayName;
        }

        /// <summary>
        /// getSupertip for variable set buttons; falls back to the default set description when no
        /// set matches the Tag or its description is empty.
        /// </summary>
        public string GetSupertipTipForVariableSet(Core.IRibbonControl PobjControl)
        {
            string LsVariableSetDescription = string.Empty;
            try
            {
                string LsVariableName = string.Empty;
                LsVariableName = PobjControl.Tag;

                VariableSet LobjVariableSet = new VariableSet();
                if (!string.IsNullOrEmpty(LsVariableName))
                {
                    LobjVariableSet = Utility.GetVariables(Globals.ThisAddIn.Application.ActiveDocument, "urn:cpt:variables").VariableSet.Where(x => x.Name.Equals(LsVariableName)).FirstOrDefault();
                }

                if (LobjVariableSet != null && !string.IsNullOrEmpty(LobjVariableSet.Description))
                {
                    LsVariableSetDescription = LobjVariableSet.Description;
                }
                else
                {
                    LsVariableSetDescription = Resources.ICM_AddIn_Default_VariableSet_Description;
                }
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "GetSupertipTipForVariableSet", LobjException.ToString(), LogLevel.Error);
            }
            return LsVariableSetDescription;
        }

        /// <summary>
        /// getScreentip for wizard buttons. When a wizard matches, its Name equals the Tag, so the
        /// screentip is the wizard name itself; no match gives an empty string.
        /// </summary>
        public string GetScreenTipForWizard(Core.IRibbonControl PobjControl)
        {
            string LsWizardName = string.Empty;
            try
            {
                string LsVariableName = string.Empty;
                LsVariableName = PobjControl.Tag;

                // Reads the Wizard list, not the Variable list, matching on Name exactly as
                // OnGetContentForWizards wrote it into the tag.
                Wizard LobjWizard = new Wizard();
                if (!string.IsNullOrEmpty(LsVariableName))
                {
                    LobjWizard = Utility.GetVariables(Globals.ThisAddIn.Application.ActiveDocument, "urn:cpt:variables").Wizard.Where(x => x.Name.Equals(LsVariableName)).FirstOrDefault();
                }

                if (LobjWizard != null && !string.IsNullOrEmpty(LobjWizard.Name))
                {
                    LsWizardName = LobjWizard.Name;
                }
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "GetScreenTipForWizard", LobjException.ToString(), LogLevel.Error);
            }
            return LsWizardName;
        }

        /// <summary>
        /// getSupertip for wizard buttons; a missing wizard or an empty description falls back to
        /// the default wizard description resource.
        /// </summary>
        public string GetSupertipTipForWizard(Core.IRibbonControl PobjControl)
        {
            string LsWizardDescription = string.Empty;
            try
            {
                string LsVariableName = string.Empty;
                LsVariableName = PobjControl.Tag;

                Wizard LobjWizard = new Wizard();
                if (!string.IsNullOrEmpty(LsVariableName))
                {
                    LobjWizard = Utility.GetVariables(Globals.ThisAddIn.Application.ActiveDocument, "urn:cpt:variables").Wizard.Where(x => x.Name.Equals(LsVariableName)).FirstOrDefault();
                }

                if (LobjWizard != null && !string.IsNullOrEmpty(LobjWizard.Description))
                {
                    LsWizardDescription = LobjWizard.Description;
                }
                else
                {
                    LsWizardDescription = Resources.ICM_AddIn_Default_Wizard_Description;
                }
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "GetSupertipTipForWizard", LobjException.ToString(), LogLevel.Error);
            }
            return LsWizardDescription;
        }

        /// <summary>
        /// getContent callback for the wizards dynamic menu: returns the menu as customUI XML built
        /// fresh from the active document each time Office requests it.
        /// </summary>
        public string OnGetContentForWizards(Core.IRibbonControl PobjControl)
        {
            // This check runs outside the try block. A null result ends the method with an empty
            // string and invalidates the menu, so Office asks for its content again the next time
            // it is needed.
            Document LobjDocument = ThisAddIn.IsProtectedOrReadOnlyDocument(true, null);
            if (LobjDocument == null)
            {
                MobjRibbonUI.InvalidateControl("AddWizardDynamicMenu");
                return string.Empty;
            }

            // The root element must carry the customUI namespace shown here, or Office rejects the
            // returned menu XML.
            StringBuilder LsMenuXml = new StringBuilder("<menu xmlns=\"http://schemas.microsoft.com/office/2006/01/customui\" >");

            try
            {
                Variables LobjVariables = Utility.GetVariables(LobjDocument, "urn:cpt:variables");
                MobjWizardSet = LobjVariables.Wizard;

                // No wizards at all, or none active, gives one disabled "NoWizard" button, so the
                // menu is never empty.
                if (LobjVariables.Wizard == null || LobjVariables.Wizard.Count == 0 ||
                    (LobjVariables.Wizard != null && !LobjVariables.Wizard.Where(x => x.IsActive).Any()))
                {
                    LsMenuXml.AppendFormat("<button id=\"{0}\" tag=\"{0}\" enabled=\"false\" label=\"{1}\"/>",
                         "NoWizard",
                         Resources.RibbonButton_AddWizard_NoWizardAvailable);
                    LsMenuXml.Append("</menu>");
                }
                else
                {
                    int LiSubMenuId = 1;
                    // Only active wizards, sorted by Name. For active "Beta" and "Alpha" and an
                    // inactive "Gamma", the list becomes Alpha, Beta.
                    LobjVariables.Wizard = LobjVariables.Wizard.Where(LobjVar => LobjVar.IsActive).OrderBy(LobjVar => LobjVar.Name).ToList();
                    foreach (Wizard LobjWizard in LobjVariables.Wizard)
                    {
                        if (LobjWizard != null && LobjWizard.IsActive)
                        {
                            // Names go into XML attribute values, so &, <, > and quotes must be
                            // escaped; "A&B" becomes "A&amp;B". Word unescapes attributes when it
                            // parses the menu, so callbacks get the original name back in the tag,
                            // and the wizard lookups compare against that name.
                            string LsEscapedWizardName = System.Security.SecurityElement.Escape(LobjWizard.Name);
                            // The numeric id keeps each control id unique and valid even when
                            // names contain spaces or symbols, while the tag carries the name that
                            // the callbacks look up. The getImage, getScreentip, getSupertip and
                            // onAction attributes name methods of this class, which Office calls
                            // with this button as the control.
                            LsMenuXml.AppendFormat("<button id=\"SubMenuBtn_{0}\" tag=\"{1}\" label=\"{2}\" getImage=\"GetMenuIcon\" getScreentip=\"GetScreenTipForWizard\" onAction=\"AddWizard\" getSupertip='GetSupertipTipForWizard' />",
                                LiSubMenuId,
                                LsEscapedWizardName,
                                LsEscapedWizardName);
                        }

                        // Counts every wizard in the filtered list, so the ids run SubMenuBtn_1,
                        // SubMenuBtn_2 and so on in name order: Alpha gets 1 and Beta gets 2 in
                        // the example above.
                        LiSubMenuId++;
                    }

                    LsMenuXml.Append("</menu>");
                }
                LobjDocument = null;
            }
            catch (Exception LobjException)
            {
                // The method logs under the name "OnGetContentForWizard", so search the log for
                // that spelling.
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "OnGetContentForWizard", LobjException.ToString(), LogLevel.Error);
            }
            return LsMenuXml.ToString();
        }

        #region Remove Indicator

        /// <summary>
        /// This method removes import indicator to selected 'ContentControl'.
        /// </summary>
        /// <param name="PobjIRibbonControl"></param>
        public void RemoveImportIndicators_Clicked(Core.IRibbonControl PobjIRibbonControl)
        {
            // onAction handler for the two remove-import-indicator buttons. Early returns inside
            // the try still pass through the finally block, so the add-in flags are reset on every
            // path that enters the try.
            bool lbIsScreenUpdatingEnabled = Globals.ThisAddIn.Application.ScreenUpdating = true;
            bool lbIsUndoRecordEnabled = false;
            // Records the document's TrackRevisions state before any change so the finally block
            // can compare against it.
            bool lbCurrentTrackRevision = Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions;
            bool lbHideTracking = false;
            try
            {
                // A null result ends the click with no change to the document.
                Document LobjDocument = ThisAddIn.IsProtectedOrReadOnlyDocument(true, null);
                if (LobjDocument == null)
                    return;

                // Co-authored documents get an information message and no change.
                if (Utility.IsDocumentInCoAuthoring(LobjDocument))
                {
                    MessageBox.Show(WELVANIX.ICM.Properties.Resources.ICMAddIn_AlertMessage_CoAuthoredDocument, WELVANIX.ICM.Properties.Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                //Support using text formatting for unconverted variable instances
                Globals.ThisAddIn.AvoidEnterContentControl = true;

                // The tag picks whether only the current indicator is removed before moving on, or
                // every indicator in the document; any other tag does nothing.
                switch (PobjIRibbonControl.Tag)
                {
                    case "RemoveImportIndicator":
                        RemoveSelectedVisualIndicatorAndMoveNext(LobjDocument, lbHideTracking, lbCurrentTrackRevision, lbIsUndoRecordEnabled);
                        break;

                    case "RemoveImportIndicatorsAll":
                        RemoveAllVisualIndicators(LobjDocument, lbHideTracking, lbCurrentTrackRevision, lbIsUndoRecordEnabled);
                        break;
                }
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "RemoveImportIndicators_Clicked", LobjException.ToString(), LogLevel.Error);
            }
            finally
            {
                // Cleared on every exit, whether the removal succeeded, failed or returned early.
                Globals.ThisAddIn.MbIsAddCCAllowed = false;
                if(lbHideTracking && lbCurrentTrackRevision != Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions)
                {
                    Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions = true;
                }
                if (lbIsUndoRecordEnabled)
                    Globals.ThisAddIn.Application.UndoRecord.EndCustomRecord();

                if (lbIsScreenUpdatingEnabled)
                    Globals.ThisAddIn.Application.ScreenUpdating = true;

                //Support using text formatting for unconverted variable instances
                Globals.ThisAddIn.AvoidEnterContentControl = false;
            }
        }

        #endregion
    }


}
