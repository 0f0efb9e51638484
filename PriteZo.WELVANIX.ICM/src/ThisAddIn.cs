using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Word;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.ICM.Properties;
using ContentControl = Microsoft.Office.Interop.Word.ContentControl;
using Document = Microsoft.Office.Interop.Word.Document;
using Variable = PriteZo.WELVANIX.ICM.Model.Variable;
using Variables = PriteZo.WELVANIX.ICM.Model.Variables;

namespace PriteZo.WELVANIX.ICM
{
    /// <summary>
    /// ICM's add-in object (the first commit holds none; written from its callers): the state the
    /// ribbon, forms and Utility share, the document events that bind the content controls, and
    /// the content-control handlers that keep reused instances, titles and locks in step.
    /// </summary>
    public sealed partial class ThisAddIn
    {
        /// <summary>Namespace of the variables part.</summary>
        public const string VariableXMLNameSpace = "urn:cpt:variables";

        public Microsoft.Office.Tools.Word.Document MobjToolsImportWordDocument;
        public Variables MobjVariables;
        public IRibbonUI LobjRibbonUI;
        public string LsTextToolName;
        public string LsStyleName;
        public string MsSelectedVariableName;

        public bool MbIsExitEventHandlerDisabled;
        public bool MbIsContentControlSyncAllowed = true;
        public bool MbIsAddCCAllowed;
        public bool AvoidEnterContentControl;
        public bool MbIsWordImportInProgress;
        public bool MbIsWizard;
        public bool MbIsImport;
        public bool MbIsSetBindingofNewlyAddedContentControl = true;
        public bool MbIsExportFormOpen;
        public bool MbIsCSRDocumentConversion;
        public bool MbDeleteContentControlClicked;
        public bool IsDeleteVariableOrVariableSet;
        public bool MbIsAllowForDocumentConversion;

        private static readonly log4net.ILog MobjLog = log4net.LogManager.GetLogger(typeof(ThisAddIn));

        private void ThisAddIn_Startup(object sender, EventArgs e)
        {
            Application.DocumentOpen += Application_DocumentOpen;
            Application.NewDocument += Application_DocumentOpen;
            Application.DocumentChange += Application_DocumentChange;
        }

        private void ThisAddIn_Shutdown(object sender, EventArgs e)
        {
            Application.DocumentOpen -= Application_DocumentOpen;
            Application.NewDocument -= Application_DocumentOpen;
            Application.DocumentChange -= Application_DocumentChange;
        }

        /// <summary>
        /// A document with a variables part: its variables are read, it is upgraded when older
        /// than this add-in, and its content controls get their handlers.
        /// </summary>
        private void Application_DocumentOpen(Document PobjDocument)
        {
            try
            {
                if (PobjDocument.CustomXMLParts.SelectByNamespace(VariableXMLNameSpace).Count == 0)
                {
                    return;
                }
                MobjVariables = Utility.GetVariables(PobjDocument, VariableXMLNameSpace);
                if (!Utility.CheckAndUpgradeDocumentIfNotCompatible(PobjDocument, out string LsMessage, out DialogResult LenmResult, false) && !string.IsNullOrEmpty(LsMessage))
                {
                    MessageBox.Show(LsMessage, Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                Utility.BindEventHandlersToTheContentControls(PobjDocument, EventHandlerAction.Bind);
                LobjRibbonUI?.Invalidate();
            }
            catch (Exception LobjException)
            {
                Framework.Client.Utils.Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "Application_DocumentOpen", LobjException.ToString(), Framework.Client.Utils.LogLevel.Error);
            }
        }

        /// <summary>
        /// Word raises it on every switch, open and close: Convert Document is allowed while the
        /// active document's document type property is CSR.
        /// </summary>
        private void Application_DocumentChange()
        {
            try
            {
                MbIsAllowForDocumentConversion = Utility.HasActiveDocument(Application) && Constants.Ms_DOCUMENT_TYPE_FOR_DCOUMENT_CONVERSION.Equals(Utility.ReadDocumentProperty(Application.ActiveDocument, Utility.GetDocPropertyKey()));
                LobjRibbonUI?.Invalidate();
            }
            catch (Exception LobjException)
            {
                Framework.Client.Utils.Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "Application_DocumentChange", LobjException.ToString(), Framework.Client.Utils.LogLevel.Error);
            }
        }

        /// <summary>
        /// The document to work on (PobjDocument, else the active one), or null when it is
        /// protected or read-only; appendProtectChar: the user is told it is locked.
        /// </summary>
        public static Document IsProtectedOrReadOnlyDocument(bool appendProtectChar = false, Document PobjDocument = null)
        {
            Document LobjDocument = PobjDocument ?? (Utility.HasActiveDocument(Globals.ThisAddIn.Application) ? Globals.ThisAddIn.Application.ActiveDocument : null);
            if (LobjDocument != null && (LobjDocument.ReadOnly || LobjDocument.ProtectionType != WdProtectionType.wdNoProtection))
            {
                if (appendProtectChar)
                {
                    MessageBox.Show(Resources.ICMAddIn_AlertMessage_SectionLockedForEditing, Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return null;
            }
            return LobjDocument;
        }

        /// <summary>
        /// Gives the controls the title PsTitle (with the instance index of their node when
        /// PbAddIndex), unlocking them for the change, and returns them. Callers hand on their
        /// context too (the variables, or a linked item's parent node); the titles need neither.
        /// </summary>
        public static List<ContentControl> UpdateContentControlsTitles(Document PobjDocument, List<ContentControl> PobjContentControls, string PsTitle, bool PbAddIndex = false, Variable PobjVariable = null, object PobjContext = null)
        {
            bool LbExitDisabled = Globals.ThisAddIn.MbIsExitEventHandlerDisabled;
            Globals.ThisAddIn.MbIsExitEventHandlerDisabled = true;
            try
            {
                foreach (ContentControl LobjContentControl in PobjContentControls ?? new List<ContentControl>())
                {
                    bool LbLockContentControl = LobjContentControl.LockContentControl;
                    LobjContentControl.LockContentControl = false;
                    LobjContentControl.Title = PbAddIndex && PobjVariable != null
                        ? Utility.GetUpdatedTitleWithIndex(PobjDocument, PobjVariable, LobjContentControl.XMLMapping.XPath, PsTitle)
                        : PsTitle;
                    LobjContentControl.LockContentControl = LbLockContentControl;
                }
            }
            finally
            {
                Globals.ThisAddIn.MbIsExitEventHandlerDisabled = LbExitDisabled;
            }
            return PobjContentControls;
        }

        /// <summary>
        /// A control the user deletes: its reference in the content-control references part is
        /// marked Deleted in place (not during undo/redo, nor when the add-in deletes it itself).
        /// </summary>
        public static void ContentControl_Deleting(object sender, ContentControlDeletingEventArgs e)
        {
            if (e.IsDeletedDuringUndo || Globals.ThisAddIn.MbDeleteContentControlClicked || !(sender is Microsoft.Office.Tools.Word.ContentControl LobjControl))
            {
                return;
            }
            CustomXMLPart LobjPart = Utility.GetCustomXMLPart(LobjControl.InnerObject.Range.Document, Constants.MsNAMESPACE_CONTENT_CONTROL_REFERENCES);
            foreach (CustomXMLNode LobjReference in LobjPart?.DocumentElement.ChildNodes.OfType<CustomXMLNode>() ?? Enumerable.Empty<CustomXMLNode>())
            {
                if (Utility.GetAttributeValue(LobjReference, "ID", out string LsID) && LsID == LobjControl.ID)
                {
                    Utility.SetAttributeValue(LobjReference, "Deleted", "true");
                }
            }
        }

        public static void RichTextContentControl_Exiting(object sender, ContentControlExitingEventArgs e) => OnExiting(sender);
        public static void PlainTextContentControl_Exiting(object sender, ContentControlExitingEventArgs e) => OnExiting(sender);
        public static void PictureContentControl_Exiting(object sender, ContentControlExitingEventArgs e) => OnExiting(sender);
        public static void DropDownListContentControl_Exiting(object sender, ContentControlExitingEventArgs e) => OnExiting(sender);
        public static void DatePickerContentControl_Exiting(object sender, ContentControlExitingEventArgs e) => OnExiting(sender);
        public static void ComboBoxContentControl_Exiting(object sender, ContentControlExitingEventArgs e) => OnExiting(sender);
        public static void CheckBoxContentControl_Exiting(object sender, ContentControlExitingEventArgs e) => OnExiting(sender);

        private static void OnExiting(object sender)
        {
            if (!Globals.ThisAddIn.MbIsExitEventHandlerDisabled && Globals.ThisAddIn.MbIsContentControlSyncAllowed && sender is Microsoft.Office.Tools.Word.ContentControl LobjControl)
            {
                ContentControlOnExit(LobjControl.InnerObject, null, null);
            }
        }

        /// <summary>
        /// The content of the control left is copied to its other instances (the controls with the
        /// same title, or those given).
        /// </summary>
        public static void ContentControlOnExit(ContentControl PobjContentControl, List<ContentControl> PobjContentControls, Variables PobjVariables)
        {
            if (PobjContentControl == null || string.IsNullOrEmpty(PobjContentControl.Title))
            {
                return;
            }
            Document LobjDocument = PobjContentControl.Range.Document;
            // The instances include the control left; the setters skip it by its ID.
            List<ContentControl> LobjInstances = PobjContentControls ?? Utility.GetContentControlsByTitle(LobjDocument, PobjContentControl.Title);
            if (PobjContentControl.Type == WdContentControlType.wdContentControlPicture)
            {
                Utility.SetContentToImageContentControls(LobjDocument, LobjInstances, PobjContentControl);
            }
            else
            {
                Utility.SetContentToContentControls(LobjInstances, PobjContentControl, true);
            }
        }

        /// <summary>Unlocks the control (and its nested controls) so it can be deleted.</summary>
        public static void ResetContentControlsLockForDeletion(Document PobjDocument, ContentControl PobjContentControl, Variables PobjVariables)
        {
            foreach (ContentControl LobjContentControl in Utility.GetContentControlsToDelete(PobjContentControl))
            {
                LobjContentControl.LockContentControl = false;
                LobjContentControl.LockContents = false;
            }
        }

        /// <summary>Puts PsData into every control of the list.</summary>
        public static void PopulateContentFromContentControl(Document PobjDocument, List<ContentControl> PobjContentControls, string PsData)
        {
            foreach (ContentControl LobjContentControl in PobjContentControls)
            {
                bool LbLockContents = LobjContentControl.LockContents;
                LobjContentControl.LockContents = false;
                LobjContentControl.Range.Text = PsData;
                LobjContentControl.LockContents = LbLockContents;
            }
        }

        /// <summary>Deletes the control, keeping its content.</summary>
        public static void DeleteContentControl(ContentControl PobjContentControl)
        {
            PobjContentControl.LockContentControl = false;
            PobjContentControl.Delete(false);
        }

        /// <summary>Adds to PobjTarget the controls of PobjControls it does not hold yet.</summary>
        public static void AddControlsToCollection(List<ContentControl> PobjTarget, List<ContentControl> PobjControls)
        {
            List<string> LobjIDs = PobjTarget.Select(LobjCC => LobjCC.ID).ToList();
            PobjTarget.AddRange(PobjControls.Where(LobjCC => !LobjIDs.Contains(LobjCC.ID)));
        }

        /// <summary>
        /// Delete Variable: the controls given, or those in the selection (the control itself when
        /// PobjSender is one), with their nested controls and, for variables that say so, their
        /// reused instances.
        /// </summary>
        public void DeleteVariable_Clicked(object PobjSender, Selection PobjSelection, List<ContentControl> PobjContentControls = null, bool PbShowMessage = true, Document PobjDocument = null)
        {
            Document LobjDocument = PobjDocument ?? Application.ActiveDocument;
            List<ContentControl> LobjControls = PobjContentControls
                ?? (PobjSender is ContentControl LobjSenderControl ? new List<ContentControl> { LobjSenderControl }
                : PobjSelection.Range.ContentControls.OfType<ContentControl>().ToList());
            List<ContentControl> LobjParents = Utility.GetParentContentControls(PobjContentControls == null ? PobjSelection : null, LobjControls);
            if (LobjParents.Count == 0)
            {
                if (PbShowMessage)
                {
                    MessageBox.Show(Resources.Select_Item_For_Operation, Resources.ICM_AddIn_DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return;
            }
            DeleteAllContentControlsInTheSelection(LobjDocument, LobjControls, LobjParents, false, MobjVariables ?? Utility.GetVariables(LobjDocument, VariableXMLNameSpace), PbShowMessage);
        }

        /// <summary>
        /// Deletes the parent controls with their nested controls and reused instances, with their
        /// content when PbDeleteContents; the add-in's own deletion, so the Deleting handler stays out.
        /// </summary>
        public void DeleteAllContentControlsInTheSelection(Document PobjDocument, List<ContentControl> PobjContentControls, List<ContentControl> PobjParentContentControls, bool PbDeleteContents, Variables PobjVariables, bool PbShowMessage)
        {
            List<ContentControl> LobjToDelete = Utility.GetContentControlsToDelete(PobjParentContentControls);
            AddControlsToCollection(LobjToDelete, Utility.GetReusedControlsToDelete(PobjDocument, PobjVariables, LobjToDelete, LobjToDelete.Select(LobjCC => LobjCC.ID).ToList(), false));
            MbDeleteContentControlClicked = true;
            try
            {
                // Nested controls first, so no parent takes a child away before it is reached.
                foreach (ContentControl LobjContentControl in LobjToDelete.AsEnumerable().Reverse())
                {
                    LobjContentControl.LockContents = false;
                    LobjContentControl.LockContentControl = false;
                    LobjContentControl.Delete(PbDeleteContents);
                }
            }
            finally
            {
                MbDeleteContentControlClicked = false;
                IsDeleteVariableOrVariableSet = false;
            }
        }

        /// <summary>Add Variable menu button: the variable its tag names, at the selection.</summary>
        public void AddContentControl(IRibbonControl PobjRibbonControl)
        {
            Document LobjDocument = Application.ActiveDocument;
            MobjVariables = Utility.GetVariables(LobjDocument, VariableXMLNameSpace);
            Variable LobjVariable = MobjVariables?.Variable.FirstOrDefault(LobjVar => LobjVar.VariableName == PobjRibbonControl.Tag);
            if (LobjVariable != null)
            {
                Utility.AddContentControl(LobjDocument, LobjVariable, LobjVariable.VariableName);
            }
        }
    }
}
