/*
 * Wraps the add-in's Word content controls in VSTO extended controls with Exiting and Deleting
 * handlers, maps variable data types to content control types, and upgrades documents whose stored
 * version is too old. The public binding entry points first resolve an extended document and then
 * pass each matching control to the private BindEventHandlersByType overload, which picks a
 * wrapper by Word control type. CheckAndUpgradeDocumentIfNotCompatible asks the user to confirm
 * and then runs steps chosen by version. Below 2.0 it rewrites references, bindings and locks, and
 * below 6.0 it writes the document property. It then normalises every Variable node, stamps the
 * version, saves, and clears the undo stack.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Word;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.ICM.Properties;
using System.Configuration;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Xml.Schema;
using PriteZo.WELVANIX.ICM;
using Microsoft.Office.Tools;
using PriteZo.WELVANIX.Framework.ClientControls;
using PriteZo.WELVANIX.Common.DataContracts;

namespace PriteZo.WELVANIX.ICM
{
    public static partial class Utility
    {
        #region "Methods - Event Handler Management"
        /// <summary>
        /// Binds or removes handlers for each control in the document whose Title starts with
        /// Resources.frmAddVariable_lblCPT. A C# using block accepts a null resource and skips
        /// Dispose in that case. So only a VSTO document created here by GetVstoObject is disposed,
        /// and the shared MobjToolsImportWordDocument on ThisAddIn is never disposed by this
        /// method. ToList fixes the filtered set before any wrapper is added.
        /// </summary>
        public static void BindEventHandlersToTheContentControls(Microsoft.Office.Interop.Word.Document PobjDocument, EventHandlerAction PobjAction)
        {
            // get the extended document object instance
            using (Microsoft.Office.Tools.Word.Document LobjOwnedDocument = (object)Globals.ThisAddIn.MobjToolsImportWordDocument == null ? Globals.Factory.GetVstoObject(PobjDocument) : null)
            {
                // Prefers the add-in's shared extended document when one is set, and otherwise
                // uses the one created just above for this call only.
                Microsoft.Office.Tools.Word.Document LobjExtendedDocument = LobjOwnedDocument ?? Globals.ThisAddIn.MobjToolsImportWordDocument;
                // iterate through the content controls of the type default content control in document
                // add our own extended content control over it and bind required events
                // this will also work for reopening a document that has bookmarked variables
                foreach (Microsoft.Office.Interop.Word.ContentControl LobjCC in GetAllContentControlsFromDocument(PobjDocument).Where(LobjCC => !string.IsNullOrEmpty(LobjCC.Title) && LobjCC.Title.StartsWith(Resources.frmAddVariable_lblCPT)).ToList())
                {
                    // Each control is handed to the type switch and then released with
                    // Marshal.ReleaseComObject, but only when it really is a COM object.
                    BindEventHandlersByType(LobjExtendedDocument, LobjCC, PobjAction);
                    // Release the COM object
                    if (Marshal.IsComObject(LobjCC)) Marshal.ReleaseComObject(LobjCC);
                }
            }
        }

        /// <summary>
        /// Adds a VSTO wrapper over the native control according to its Word type, naming each
        /// wrapper with a fresh GUID so repeated calls never reuse a name. For every wrapped type,
        /// both handlers are detached first and re-attached only when the action is not Remove.
        /// Detaching first leaves each handler attached at most once on the wrapper. Remove
        /// therefore only detaches and adds nothing back. Building block gallery, group, and any
        /// type with no case get no wrapper and no handlers.
        /// </summary>
        private static void BindEventHandlersByType(Microsoft.Office.Tools.Word.Document PobjExtendedDocument, Microsoft.Office.Interop.Word.ContentControl PobjContentControl, EventHandlerAction PobjAction)
        {
            // The native Type decides which Add*ContentControl call is made, so it must already be
            // correct before binding, for example after UpdateContentControlType.
            switch (PobjContentControl.Type)
            {
                // Rich text wrappers get the rich text Exiting handler; every wrapped type shares
                // the same ContentControl_Deleting handler.
                case Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlRichText:
                    {
                        // add extended/derived content control over it
                        Microsoft.Office.Tools.Word.RichTextContentControl LobjDCC = PobjExtendedDocument.Controls.AddRichTextContentControl(PobjContentControl, Guid.NewGuid().ToString());
                        // bind the relevant event one by one
                        LobjDCC.Exiting -= ThisAddIn.RichTextContentControl_Exiting;
                        LobjDCC.Deleting -= ThisAddIn.ContentControl_Deleting;
                        if (PobjAction != EventHandlerAction.Remove)
                        {
                            LobjDCC.Exiting += ThisAddIn.RichTextContentControl_Exiting;
                            LobjDCC.Deleting += ThisAddIn.ContentControl_Deleting;
                        }

                        // Ends the rich text case; the remaining cases break after their block but
                        // follow the same add, detach, re-attach order.
                        break;
                    }

                // Plain text controls use a PlainTextContentControl wrapper and the plain text
                // Exiting handler.
                case Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlText:
                    {
                        // add extended/derived content control over it
                        Microsoft.Office.Tools.Word.PlainTextContentControl LobjDCC = PobjExtendedDocument.Controls.AddPlainTextContentControl(PobjContentControl, Guid.NewGuid().ToString());
                        // bind the relevant event one by one
                        LobjDCC.Exiting -= ThisAddIn.PlainTextContentControl_Exiting;
                        LobjDCC.Deleting -= ThisAddIn.ContentControl_Deleting;
                        if (PobjAction != EventHandlerAction.Remove)
                        {
                            LobjDCC.Exiting += ThisAddIn.PlainTextContentControl_Exiting;
                            LobjDCC.Deleting += ThisAddIn.ContentControl_Deleting;
                        }
                    }

                    break;
                // A combo box is the type UpdateContentControlType chooses for Choice variables
                // that allow user input.
                case Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlComboBox:
                    {
                        // add extended/derived content control over it
                        Microsoft.Office.Tools.Word.ComboBoxContentControl LobjDCC = PobjExtendedDocument.Controls.AddComboBoxContentControl(PobjContentControl, Guid.NewGuid().ToString());
                        // bind the relevant event one by one
                        LobjDCC.Exiting -= ThisAddIn.ComboBoxContentControl_Exiting;
                        LobjDCC.Deleting -= ThisAddIn.ContentControl_Deleting;
                        if (PobjAction != EventHandlerAction.Remove)
                        {
                            LobjDCC.Exiting += ThisAddIn.ComboBoxContentControl_Exiting;
                            LobjDCC.Deleting += ThisAddIn.ContentControl_Deleting;
                        }
                    }

                    break;
            // A drop-down list is the type used for Choice variables that do not allow user input.
            case Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlDropdownList:
                    {
                        // add extended/derived content control over it
                        Microsoft.Office.Tools.Word.DropDownListContentControl LobjDCC = PobjExtendedDocument.Controls.AddDropDownListContentControl(PobjContentControl, Guid.NewGuid().ToString());
                        // bind the relevant event one by one
                        LobjDCC.Exiting -= ThisAddIn.DropDownListContentControl_Exiting;
                        LobjDCC.Deleting -= ThisAddIn.ContentControl_Deleting;
                        if (PobjAction != EventHandlerAction.Remove)
                        {
                            LobjDCC.Exiting += ThisAddIn.DropDownListContentControl_Exiting;
                            LobjDCC.Deleting += ThisAddIn.ContentControl_Deleting;
                        }
                    }

                    break;
                // Picture controls are wrapped and bound like the others, although no variable
                // data type in the mapping below produces this type.
                case Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlPicture:
                    {
                        // add extended/derived content control over it
                        Microsoft.Office.Tools.Word.PictureContentControl LobjDCC = PobjExtendedDocument.Controls.AddPictureContentControl(PobjContentControl, Guid.NewGuid().ToString());
                        // bind the relevant event one by one
                        LobjDCC.Exiting -= ThisAddIn.PictureContentControl_Exiting;
                        LobjDCC.Deleting -= ThisAddIn.ContentControl_Deleting;
                        if (PobjAction != EventHandlerAction.Remove)
                        {
                            LobjDCC.Exiting += ThisAddIn.PictureContentControl_Exiting;
                            LobjDCC.Deleting += ThisAddIn.ContentControl_Deleting;
                        }
                    }

                    break;
                // Date controls get a DatePickerContentControl wrapper and their own Exiting
                // handler.
                case Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlDate:
                    {
                        // add extended/derived content control over it
                        Microsoft.Office.Tools.Word.DatePickerContentControl LobjDCC = PobjExtendedDocument.Controls.AddDatePickerContentControl(PobjContentControl, Guid.NewGuid().ToString());
                        // bind the relevant event one by one
                        LobjDCC.Exiting -= ThisAddIn.DatePickerContentControl_Exiting;
                        LobjDCC.Deleting -= ThisAddIn.ContentControl_Deleting;
                        if (PobjAction != EventHandlerAction.Remove)
                        {
                            LobjDCC.Exiting += ThisAddIn.DatePickerContentControl_Exiting;
                            LobjDCC.Deleting += ThisAddIn.ContentControl_Deleting;
                        }
                    }

                    break;
                // Check boxes have no specialised wrapper call here, so the generic
                // AddContentControl wrapper is used with the check box Exiting handler.
                case Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlCheckBox:
                    {
                        // add extended/derived content control over it
                        Microsoft.Office.Tools.Word.ContentControl LobjDCC = PobjExtendedDocument.Controls.AddContentControl(PobjContentControl, Guid.NewGuid().ToString());
                        // bind the relevant event one by one
                        LobjDCC.Exiting -= ThisAddIn.CheckBoxContentControl_Exiting;
                        LobjDCC.Deleting -= ThisAddIn.ContentControl_Deleting;
                        if (PobjAction != EventHandlerAction.Remove)
                        {
                            LobjDCC.Exiting += ThisAddIn.CheckBoxContentControl_Exiting;
                            LobjDCC.Deleting += ThisAddIn.ContentControl_Deleting;
                        }
                    }

                    break;
                // Building block galleries are matched but left without a wrapper or handlers.
                case Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlBuildingBlockGallery:
                    {
                        break;
                    }
                // Group controls are also skipped, so any controls nested inside them are only
                // bound when reached separately.
                case Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlGroup:
                    {
                        break;
                    }
            }
        }

        // This is overloaded of BindEventHandlersByType and used to
        // bind event handlers for stand alone content controls - not being bound to any extended content controls
        public static void BindEventHandlersByType(Microsoft.Office.Interop.Word.Document PobjDocument, Microsoft.Office.Interop.Word.ContentControl PobjContentControl, EventHandlerAction PobjAction)
        {
            // Public overload for a single control taking the native document. It resolves the
            // extended document the same way as the bulk method and disposes it only when it was
            // created here.
            using (Microsoft.Office.Tools.Word.Document LobjOwnedDocument = (object)Globals.ThisAddIn.MobjToolsImportWordDocument == null ? Globals.Factory.GetVstoObject(PobjDocument) : null)
            {
                Microsoft.Office.Tools.Word.Document LobjExtendedDocument = LobjOwnedDocument ?? Globals.ThisAddIn.MobjToolsImportWordDocument;
                // Passes the caller's action on unchanged, so Remove detaches handlers from the
                // new wrapper without re-adding them.
                BindEventHandlersByType(LobjExtendedDocument, PobjContentControl, PobjAction);
            }
        }

        /// <summary>
        /// Always binds (never removes) handlers for the controls lying inside the range of
        /// PobjUpdatedContentControl that IsCPTControl accepts. Any exception, whether from
        /// resolving the extended document or from adding a wrapper, is swallowed. Controls bound
        /// before the failure keep their handlers, and the rest stay unbound with no error shown.
        /// </summary>
        public static void BindEventHandlersToNestedControls(Microsoft.Office.Interop.Word.Document PobjDocument, Microsoft.Office.Interop.Word.ContentControl PobjUpdatedContentControl)
        {
            // get the extended document object instance
            try
            {
                // Resolves the extended document the same way as
                // BindEventHandlersToTheContentControls; only a document created here is disposed.
                using (Microsoft.Office.Tools.Word.Document LobjOwnedDocument = (object)Globals.ThisAddIn.MobjToolsImportWordDocument == null ? Globals.Factory.GetVstoObject(PobjDocument) : null)
                {
                    Microsoft.Office.Tools.Word.Document LobjExtendedDocument = LobjOwnedDocument ?? Globals.ThisAddIn.MobjToolsImportWordDocument;
                    // iterate through the content controls of the type default content control in document
                    // add our own extended content control over it and bind required events
                    // this will also work for reopening a document that has bookmarked variables

                    // 14-Oct-2021 The StackOverflowException occurred, when nested control resided within content control (set via Form Designer)
                    foreach (Microsoft.Office.Interop.Word.ContentControl LobjCC in PobjUpdatedContentControl.Range.ContentControls.OfType<Microsoft.Office.Interop.Word.ContentControl>().Where(LobjCC => IsCPTControl(LobjCC)).ToList())
                    {
                        // Range.ContentControls can include controls nested at any depth inside
                        // the range. Each is wrapped with a new GUID-named wrapper.
                        BindEventHandlersByType(LobjExtendedDocument, LobjCC, EventHandlerAction.Bind);
                    }
                }
            }
            catch (Exception)
            {
                // Exception occurs while VSTO Extended object type and Door object type are same (We used to have scenario only in the Release build,
                // where building blocks enabled in those specific scenario)
                // To avoid that exception and make Add-In running , we avoid this method's execution right now.
            }
        }
        #endregion

        #region "Methods - Content Control Management"
        /// <summary>
        /// First sets the native control type from the updated variable, then calls
        /// RecreateContentControl with the control's current title and the rich text type. The
        /// order matters: UpdateContentControlType must run before the recreate step sees the
        /// control.
        /// </summary>
        public static void UpdateContentControlToRichTextType(Microsoft.Office.Interop.Word.Document PobjDocument, Model.Variable PobjOldVariable, Model.Variable PobjUpdatedVariable, Microsoft.Office.Interop.Word.ContentControl PobjContentControl)
        {
            // For a Text variable this also sets MultiLine from AllowCarriageReturn before
            // recreation.
            UpdateContentControlType(PobjContentControl, PobjUpdatedVariable);
            RecreateContentControl(PobjDocument, PobjContentControl, PobjContentControl.Title, false, Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlRichText, PobjUpdatedVariable);
        }

        /// <summary>
        /// Builds a control title that carries an index when the variable repeats or is linked.
        /// GetNodeIndex fills the parent section count and the section index from the mapped XPath.
        /// For example, base "Amount" with AllowMultiple, not linked, and a parent count of 3 gives
        /// "Amount[3]". If it is linked and the section index is 2, it gives "Amount[3:2]". A
        /// variable that is neither gets the base title back unchanged, and GetNodeIndex is not
        /// called.
        /// </summary>
        public static string GetUpdatedTitleWithIndex(Microsoft.Office.Interop.Word.Document PobjDocument, Model.Variable PobjVariable, string PsMappedXPath, string PsUpdatedTitleWithoutIndex)
        {
            string LsUpdatedTitle = PsUpdatedTitleWithoutIndex;
            if (PobjVariable.AllowMultiple || PobjVariable.Linked)
            {
                // Both outputs start at zero and are overwritten by GetNodeIndex before they are
                // used.
                int LiNoOfParentSection = 0;
                int LiSectionIndex = 0;
                GetNodeIndex(PobjDocument, PobjVariable, PsMappedXPath, out LiNoOfParentSection, out LiSectionIndex);
                // Linked takes priority, so a variable that is both multiple and linked gets the
                // two-part "[n:m]" form.
                LsUpdatedTitle = !PobjVariable.Linked ? string.Format("{0}[{1}]", LsUpdatedTitle, LiNoOfParentSection) : string.Format("{0}[{1}:{2}]", LsUpdatedTitle, LiNoOfParentSection, LiSectionIndex);
            }

            return LsUpdatedTitle;
        }

        /// <summary>
        /// Changes the control's Type in place to match the variable's data type. Each type is
        /// matched either by its literal resource key or by the resource string, so both spellings
        /// are recognised. The RichText check also accepts the "_2013" key. An unmatched type
        /// leaves the control unchanged. Type must not be null, because Equals is called on it.
        /// </summary>
        public static void UpdateContentControlType(Microsoft.Office.Interop.Word.ContentControl PobjContentControl, Model.Variable PobjVariable)
        {
            if (PobjVariable.Type.Equals("Variable_DataType_Text") || PobjVariable.Type.Equals(Resources.Variable_DataType_Text))
            {
                PobjContentControl.Type = Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlText;
                // Only Text controls have MultiLine set here; it follows the variable's
                // AllowCarriageReturn flag.
                PobjContentControl.MultiLine = PobjVariable.AllowCarriageReturn;
            }
            else if (PobjVariable.Type.Equals("Variable_DataType_RichText") || PobjVariable.Type.Equals(Resources.Variable_DataType_RichText) || PobjVariable.Type.Equals("Variable_DataType_RichText_2013"))
            {
                PobjContentControl.Type = Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlRichText;
            }
            else if (PobjVariable.Type.Equals("Variable_DataType_Date") || PobjVariable.Type.Equals(Resources.Variable_DataType_Date))
            {
                PobjContentControl.Type = Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlDate;
            }
            else if (PobjVariable.Type.Equals("Variable_DataType_Choice") || PobjVariable.Type.Equals(Resources.Variable_DataType_Choice))
            {
                // Choice variables become a combo box when free input is allowed and a drop-down
                // list otherwise.
                if (PobjVariable.AllowUserInput)
                {
                    PobjContentControl.Type = Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlComboBox;
                }
                else
                {
                    PobjContentControl.Type = Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlDropdownList;
                }
            }
        }

        /// <summary>
        /// Uses the same data type mapping as UpdateContentControlType but only returns the type
        /// and never touches the control. Any unmatched type falls back to rich text. For example,
        /// a Choice variable without AllowUserInput returns wdContentControlDropdownList.
        /// </summary>
        public static Microsoft.Office.Interop.Word.WdContentControlType GetContentControlType(Microsoft.Office.Interop.Word.ContentControl PobjContentControl, Model.Variable PobjVariable)
        {
            // Rich text is both the default and the result for an explicit RichText type.
            Microsoft.Office.Interop.Word.WdContentControlType LobjContentControlType = Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlRichText;
            if (PobjVariable.Type.Equals("Variable_DataType_Text") || PobjVariable.Type.Equals(Resources.Variable_DataType_Text))
            {
                LobjContentControlType = Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlText;
            }
            else if (PobjVariable.Type.Equals("Variable_DataType_RichText") || PobjVariable.Type.Equals(Resources.Variable_DataType_RichText) || PobjVariable.Type.Equals("Variable_DataType_RichText_2013"))
            {
                LobjContentControlType = Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlRichText;
            }
            else if (PobjVariable.Type.Equals("Variable_DataType_Date") || PobjVariable.Type.Equals(Resources.Variable_DataType_Date))
            {
                LobjContentControlType = Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlDate;
            }
            else if (PobjVariable.Type.Equals("Variable_DataType_Choice") || PobjVariable.Type.Equals(Resources.Variable_DataType_Choice))
            {
                if (PobjVariable.AllowUserInput)
                {
                    LobjContentControlType = Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlComboBox;
                }
                else
                {
                    LobjContentControlType = Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlDropdownList;
                }
            }

            return LobjContentControlType;
        }
        #endregion

        #region "Upgrade Methods"
        /// <summary>
        /// Returns true when no upgrade is needed or when an accepted upgrade completes. It returns
        /// false when the user declines or cancels, or when any step throws; the exception text is
        /// then placed in PsMessage. A new document gets a Yes/No prompt, and an existing one gets
        /// Yes/No/Cancel. PobjDialogResult reports the answer, and it stays No when no prompt was
        /// shown. On success, PsMessage holds what SaveDocument returns.
        /// </summary>
        public static bool CheckAndUpgradeDocumentIfNotCompatible(Microsoft.Office.Interop.Word.Document PobjDocument, out string PsMessage, out System.Windows.Forms.DialogResult PobjDialogResult, bool PbIsNewDocument)
        {
            // LbRetValue is set true only as the last step of an accepted upgrade, so any
            // exception before that point leaves it false.
            bool LbRetValue = false;
            // Stays true until the upgrade finishes, so the finally block shows the failure box
            // whenever the user said Yes but the work did not complete.
            bool LbShowUpgradeErrorMessage = true;
            bool LbSaveDocument = false;
            // Records whether this method opened the custom undo record, so finally only ends a
            // record it started itself.
            bool LbRecordEnable = false;
            // Assigned before the try so the finally block can read it even if IsUpgradeNeeded
            // throws.
            PobjDialogResult = System.Windows.Forms.DialogResult.No;
            try
            {
                PsMessage = string.Empty;
                double LdblDocumentCptVersion = 0.0;
                Model.Variables LobjVariables = null;
                if (IsUpgradeNeeded(PobjDocument, out LdblDocumentCptVersion))
                {
                    if (PbIsNewDocument)
                    {
                        PobjDialogResult = System.Windows.Forms.MessageBox.Show(Resources.ICMAddin_AlertMessage_UPGRADE_NEWTEMPLATE, Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    }
                    else
                    {
                        PobjDialogResult = System.Windows.Forms.MessageBox.Show(Resources.ICMAddin_AlertMessage_UPGRADE_TEMPLATE, Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
                    }

                    if (PobjDialogResult == System.Windows.Forms.DialogResult.Yes)
                    {
                        Microsoft.Office.Core.CustomXMLPart LobjCustomXMLPart = null;
                        // Documents below version 2.0 need the structural steps: remove
                        // references, shorten long names, remove bindings and lock repeating
                        // controls.
                        if (LdblDocumentCptVersion < 2.0)
                        {
                            // Opens a custom undo record only when the host version does not start
                            // with Resources.Addin_Version and no custom record is already
                            // running. This avoids nesting inside another record.
                            if (!Globals.ThisAddIn.Application.Version.StartsWith(Resources.Addin_Version) && !Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord)
                            {
                                Globals.ThisAddIn.Application.UndoRecord.StartCustomRecord(Resources.CPTClipboardActionName);
                                LbRecordEnable = true;
                            }
                            Microsoft.Office.Core.CustomXMLPart LobjCCReferencesCustomXMLPart = null;
                            // Add CC Reference XML to document if does not exists
                            // cross verify the content control references exists in the document or not
                            Model.ContentControlReferences LobjCCReferences = Utility.GetCCReferences(PobjDocument, "urn:cpt:ContentControlReferences", out LobjCCReferencesCustomXMLPart, false);
                            // Forms design mode is turned off for the structural changes and
                            // turned back on at the end of this block only if it was on at the
                            // start.
                            bool LbIsDesignMode = PobjDocument.FormsDesign;
                            if (LbIsDesignMode)
                            {
                                PobjDocument.ToggleFormsDesign();
                            }

                            LobjVariables = Utility.GetVariables(PobjDocument, "urn:cpt:variables", out LobjCustomXMLPart);
                            // Because && binds tighter than ||, this reads as (non-empty name and
                            // AllowMultiple and over 56 characters) or (Linked and over 56
                            // characters). OrderByDescending on a bool places Linked variables
                            // first. For example, a 60-character linked name and a 60-character
                            // multiple name are both selected, with the linked one first.
                            List<Model.Variable> LlstLongVariables = LobjVariables.Variable.Where(LobjVar => !string.IsNullOrEmpty(LobjVar.VariableName) && LobjVar.AllowMultiple && LobjVar.VariableName.Length > 56 || LobjVar.Linked && LobjVar.VariableName.Length > 56).OrderByDescending(LobjVar => LobjVar.Linked).ToList();
                            // for upgrade : while upgrading the old document to new format, check for variable name with length > 50 (max limit for XMl Node name). if exists then update all the content
                            // controls and CCReference XML with modified variable name but keep old variable name in Friendly Name atribute
                            if (LobjCustomXMLPart != null && LobjVariables.Variable.Count > 0)
                            {
                                // Runs only when a variables part was found and it holds at least
                                // one variable; the returned references replace the ones read
                                // earlier.
                                LobjCCReferences = UpdateLongerNameAndUnsupportedTypeOfVar(PobjDocument, LobjCCReferences, LobjCustomXMLPart, LobjVariables, LlstLongVariables);
                            }

                            // delete CCReference XML and all its content from document
                            if (LobjCCReferencesCustomXMLPart != null)
                            {
                                // delete the content control references if exists in the document
                                if (LobjCCReferences.ContentControlReference.Count > 0)
                                {
                                    // Control titles are rewritten while the reference data still
                                    // exists, and only then is the reference part deleted.
                                    UpdateControlsTitleToRemoveReferences(PobjDocument, LobjCCReferences);
                                }

                                // delete the content control references
                                LobjCCReferencesCustomXMLPart.Delete();
                            }

                            // After bindings are removed the variables are read again, because the
                            // earlier steps may have rewritten the variables part. The fresh list
                            // is then used for locking.
                            RemoveBindingOfControls(PobjDocument);
                            LobjVariables = GetVariables(PobjDocument, "urn:cpt:variables", out LobjCustomXMLPart);
                            // Locks the controls of repeating variables so they cannot be deleted.
                            LockExistingControls(PobjDocument, LobjVariables.Variable);
                            if (LbIsDesignMode)
                            {
                                PobjDocument.ToggleFormsDesign();
                            }
                        }

                        // Documents at version 2.0 or later skip the block above, so the variables
                        // and their part are loaded here instead.
                        if (LobjVariables is null)
                        {
                            LobjVariables = GetVariables(PobjDocument, "urn:cpt:variables", out LobjCustomXMLPart);
                        }

                        // set/update addin version
                        if (LdblDocumentCptVersion < 6.0)
                        {
                            // write the cpt and addin version as document properties
                            Utility.AddDefaultDocumentPropertyValue(PobjDocument);
                            // set remote addin for this set of variables, so that it runs irrespective of remote stream to download and so modify the variable definition file
                            UpdateVariablesForRemoteAddin(LobjVariables.Variable);
                        }

                        // check and upgrade variable definitions here
                        foreach (Model.Variable LobjVariable in LobjVariables.Variable)
                        {
                            // Finds the matching Variable element by its name, ignoring case, and
                            // by an exact Name attribute match on VariableName. The result may be
                            // null when no node matches.
                            Microsoft.Office.Core.CustomXMLNode LobjVariableNode = LobjCustomXMLPart.DocumentElement.ChildNodes.OfType<Microsoft.Office.Core.CustomXMLNode>().FirstOrDefault(LobjNode => LobjNode.BaseName.Equals("Variable", StringComparison.OrdinalIgnoreCase) && LobjNode.Attributes.OfType<Microsoft.Office.Core.CustomXMLNode>().Any(LobjAttr => LobjAttr.BaseName.Equals("Name") && LobjAttr.NodeValue == LobjVariable.VariableName));
                            // A variable without an ID gets a new GUID, written both to the model
                            // and to the XML node so they stay in step.
                            if (LobjVariable.ID == Guid.Empty)
                            {
                                LobjVariable.ID = Guid.NewGuid();
                                SetAttributeValue(LobjVariableNode, Resources.ID, LobjVariable.ID.ToString());
                            }

                            if (!string.IsNullOrEmpty(LobjVariable.RemoteAddin))
                            {
                                SetAttributeValue(LobjVariableNode, "RemoteAddin", LobjVariable.RemoteAddin);
                            }

                            // Only an exactly empty Choices string removes the attribute; a null
                            // Choices value leaves it in place.
                            if (LobjVariable.Choices == string.Empty)
                            {
                                DeleteAttribute(LobjVariableNode, "Choices");
                            }

                            // These three attributes are removed from every variable node whatever
                            // their values.
                            DeleteAttribute(LobjVariableNode, "CustomXMLPartID");
                            DeleteAttribute(LobjVariableNode, "CustomXMLPartNamespace");
                            DeleteAttribute(LobjVariableNode, "LinkedSection");
                        }

                        // update variable version attribute
                        string LsVariableVersion = ConfigurationManager.AppSettings["VARIABLES_XML_VERSION"];
                        // Stamps the root element with the VARIABLES_XML_VERSION app setting, so
                        // the document is treated as upgraded from then on.
                        SetAttributeValue(LobjCustomXMLPart.DocumentElement, "Version", LsVariableVersion);
                        // The variables part is looked up again by namespace and its current XML
                        // is parsed, so AddXmlDeclarationToCustomXmlPart receives the content as
                        // it stands after the edits above.
                        Microsoft.Office.Core.CustomXMLPart LobjVariablesCustomXMLPart = GetCustomXMLPart(PobjDocument, "urn:cpt:variables");
                        XmlDocument LXmlDoc = new XmlDocument();
                        LXmlDoc.LoadXml(LobjVariablesCustomXMLPart.XML);
                        AddXmlDeclarationToCustomXmlPart(PobjDocument, LXmlDoc);
                        // Force save the document
                        SaveDocument(PobjDocument, out PsMessage);

                        // Release the object
                        LobjCustomXMLPart = null;
                        // These three flags are reached only after the save has returned, so they
                        // mark full success for the finally block.
                        LbRetValue = true;
                        LbSaveDocument = true;
                        LbShowUpgradeErrorMessage = false;
                    }
                }
                else
                {
                    // No upgrade needed counts as success, and no prompt is shown.
                    LbRetValue = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception is caught here, so the method always returns normally; the caller
                // gets false and the exception text.
                PsMessage = ex.ToString();
            }
            finally
            {
            // Shows the generic failure box only when the user accepted and the success flag was
            // never cleared. The non-short-circuit & still works correctly for two bools.
            if (PobjDialogResult == System.Windows.Forms.DialogResult.Yes & LbShowUpgradeErrorMessage)
            {
                System.Windows.Forms.MessageBox.Show("Failed to upgrade template. Please check logs for more details.", Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Closes the custom undo record opened at the start of the version 2.0 path, including
            // after a failure.
            if (LbRecordEnable)
            {
                Globals.ThisAddIn.Application.UndoRecord.EndCustomRecord();
            }

            // After a successful upgrade and save the undo stack is cleared, so the upgrade steps
            // cannot be undone one by one.
            if (LbSaveDocument)
            {
                PobjDocument.UndoClear();
            }
        }

        return LbRetValue;
        }

        /// <summary>
        /// A missing property is added with "WELVANIX", or with an empty value when LbAddDefaultValue is
        /// false. An existing empty value is set to "WELVANIX" regardless of the flag, and a non-empty
        /// value is kept.
        /// </summary>
        public static void AddDefaultDocumentPropertyValue(Microsoft.Office.Interop.Word.Document PobjDocument, bool LbAddDefaultValue = true)
        {
            // The property name comes from the Document_Types app setting, trimmed.
            // ReadDocumentProperty returns null when the property is absent and an empty string
            // when it exists with an empty value, which is what the two branches below tell apart.
            DocumentProperties LobjDocProperties = (DocumentProperties)PobjDocument.CustomDocumentProperties;// do not change the value
            string LsRetValue = ReadDocumentProperty(PobjDocument, ConfigurationManager.AppSettings["Document_Types"].Trim());
            if (LsRetValue == null)
            {
                if (LbAddDefaultValue)
                    LobjDocProperties.Add(ConfigurationManager.AppSettings["Document_Types"].Trim(), false, MsoDocProperties.msoPropertyTypeString, "WELVANIX", Type.Missing);
                else
                    LobjDocProperties.Add(ConfigurationManager.AppSettings["Document_Types"].Trim(), false, MsoDocProperties.msoPropertyTypeString, string.Empty, Type.Missing);
            }
            else if (LsRetValue != null && LsRetValue.Equals(string.Empty))
            {
                // Overwrites the value of the existing property through the collection indexer; a
                // non-empty value falls through both branches and is left as it is.
                LobjDocProperties[ConfigurationManager.AppSettings["Document_Types"].Trim()].Value = "WELVANIX";
            }
        }
        /// <summary>
        /// Returns the trimmed DocType user setting when it is non-empty, and otherwise the trimmed
        /// Document_Types app setting. For example, a DocType of "  " falls back to the app
        /// setting.
        /// </summary>
        public static string GetDocPropertyKey()
        {
            if (string.IsNullOrEmpty(Settings.Default.DocType.Trim()))
                return ConfigurationManager.AppSettings["Document_Types"].Trim();
            else
                return Settings.Default.DocType.Trim();
        }

        /// <summary>
        /// Scans the document's custom properties for an exact, case-sensitive name match and
        /// returns the first match's value as a string. It returns null when none matches. A null
        /// or empty name is returned as it is without scanning, so the result is null for null and
        /// "" for "".
        /// </summary>
        public static string ReadDocumentProperty(Microsoft.Office.Interop.Word.Document PobjDocument, string PsPropertyName)
        {

            if (string.IsNullOrEmpty(PsPropertyName))
                return PsPropertyName;

            DocumentProperties PobjDocProps = (DocumentProperties)PobjDocument.CustomDocumentProperties;// do not change the value
            foreach (DocumentProperty LobjProp in PobjDocProps)
            {
                if (LobjProp.Name == PsPropertyName)
                {
                    return LobjProp.Value.ToString();
                }
            }
            return null;
        }



        #region private methods
        /// <summary>
        /// For every variable with AllowMultiple, sets LockContentControl on each of its controls
        /// that is not yet locked. Controls that are already locked, and the controls of
        /// non-repeating variables, are left untouched. The list from GetContentControlsForVariable
        /// is fixed with ToList before any lock is set.
        /// </summary>
        private static void LockExistingControls(Microsoft.Office.Interop.Word.Document PobjDocument, List<Model.Variable> PobjVariables)
        {
            foreach (Model.Variable LobjVariable in PobjVariables.Where(LobjVar => LobjVar.AllowMultiple == true).ToList())
            {
                foreach (Microsoft.Office.Interop.Word.ContentControl LobjCC in PriteZo.WELVANIX.ICM.Utility.GetContentControlsForVariable(PobjDocument, LobjVariable.VariableName).Where(LobjCC => LobjCC.LockContentControl == false).ToList())
                {
                    LobjCC.LockContentControl = true;
                }
            }
        }

#endregion

#endregion
    }
}
