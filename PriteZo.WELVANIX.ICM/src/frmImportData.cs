/*
 * Runs a borderless Word add-in dialog that reads a chosen XML file and writes its values into the
 * content controls of the active document, optionally storing the XML in the document as a custom
 * XML part first. btnImportXML_Click picks the file and prefills the import name from the root's
 * Name attribute. btnImport_Click validates the input, stamps that name on the root, and adds or
 * overwrites the part whose namespace matches the root. It then calls ImportData, which walks the
 * add-in's variable list in three passes and maps XML elements to content-control titles. Shared
 * add-in flags are switched for the import and set back in a finally block.
 */
using log4net;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Word;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Model;
using WordDocument = Microsoft.Office.Interop.Word.Document;
using ContentControl = Microsoft.Office.Interop.Word.ContentControl;

namespace PriteZo.WELVANIX.ICM
{
    /// <summary>
    /// This Class is used to Import the XML Data
    /// </summary>
    public class frmImportData : Form
    {
        /// <summary>
        /// Creating Log Object for this class
        /// </summary>
        private static readonly ILog MobjLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Word application given to the second constructor; it stays null when the parameterless
        /// constructor is used and is handed to the theme helper on every background paint.
        /// </summary>
        private Microsoft.Office.Interop.Word.Application MobjWordTopicApplication = null;

        /// <summary>
        /// Name read from the Name attribute of the last file picked, or empty; the checkbox
        /// handler copies it back into txtName so toggling the checkbox restores the value the file
        /// supplied.
        /// </summary>
        private string MsInitialTypeOfImport = "";

        #region Constants

        /// <summary>
        /// Windows message for a left-button press in the non-client area; sent together with
        /// HTCAPTION so the borderless form can be dragged by its custom title bar.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        /// <summary>
        /// Hit-test code for the caption area, passed as the wParam of WM_NCLBUTTONDOWN in
        /// pnlTitle_MouseMove.
        /// </summary>
        public const int HTCAPTION = 0x2;

        #endregion Constants

        #region Initialize

        public frmImportData()
        {
            // Designer layout only; with this constructor MobjWordTopicApplication stays null.
            InitializeComponent();
        }

        public frmImportData(Microsoft.Office.Interop.Word.Application PobjWordTopicApplication)
        {
            InitializeComponent();
            // Kept for OnPaintBackground, which passes it to the theme helper before each paint.
            MobjWordTopicApplication = PobjWordTopicApplication;
        }

        /// <summary>
        /// Method to call this event on paint the form background.
        /// </summary>
        /// <param name="PobjPointEventArgs"></param>
        protected override void OnPaintBackground(PaintEventArgs PobjPointEventArgs)
        {
            // Theme colours are fetched again on every background paint, so the form follows a
            // theme change without being reopened.
            OfficeThemeUtils.Instance.InitLook(MobjWordTopicApplication);
            // A 90-degree angle makes the gradient run top to bottom, from the theme back colour
            // to its light fore colour, across the whole client area.
            using (var linearGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, OfficeThemeUtils.Instance.MobjBackColor, OfficeThemeUtils.Instance.MobjForeColorLight, 90f))
            {
                PobjPointEventArgs.Graphics.FillRectangle(linearGradientBrush, this.ClientRectangle);
                // Header title and separator take the dark theme colour here, because the designer
                // gives them a fixed colour.
                this.ucPageHead.lblTitle.ForeColor = ucPageHead.pnlSeperator.BackColor = OfficeThemeUtils.Instance.MobjForeColorDark;
            }
        }

        /// <summary>
        /// load event of form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmImportData_Load(object sender, EventArgs e)
        {
            try
            {
                // Hides the footer separator, sets localized label texts and tooltips, then shows
                // the Ready status with the progress bar hidden; any failure is logged rather than
                // stopping the dialog from opening.
                ucPageFooter.lblSeparator.Visible = false;
                GetLabelTextFromResourceFile();
                SetTooltipText();
                UpdateProgress(Properties.Resources.ProgressBarStatus_Ready, false);
            }
            catch (Exception loggedException)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, MethodBase.GetCurrentMethod().Name, loggedException.ToString(), LogLevel.Fatal, true);
            }
        }

        #endregion Initialize

        #region Events

        /// <summary>
        /// Button event to import xml
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Tracks whether this click opened a custom undo record, so finally closes only a
            // record it started itself.
            bool LbCPTRecordStarted = false;
            // Value of the add-in's exit-event flag on entry; finally uses it so a flag that was
            // already true before the click is left true.
            bool LbIsExitEventHandlerDisabled = Globals.ThisAddIn.MbIsExitEventHandlerDisabled;
            try
            {
                // Content-control sync is turned off and adding controls is allowed while the
                // import runs; finally sets both back to sync on and adding off, whatever they
                // were before.
                Globals.ThisAddIn.MbIsContentControlSyncAllowed = false;
                Globals.ThisAddIn.MbIsAddCCAllowed = true;
                // Shows the marquee bar and repaints at once, because the import below runs on the
                // UI thread and would otherwise block the repaint.
                UpdateProgress(Properties.Resources.ProgressBarStatus_Processing, true);

                // Each early return below puts the status back to Ready; the flags are still reset
                // by finally.
                if (string.IsNullOrEmpty(txtXMLToImport.Text))
                {
                    MessageBox.Show(Properties.Resources.frmImportData_AlertMessage_EmptyImportXML, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    UpdateProgress(Properties.Resources.ProgressBarStatus_Ready, false);
                    return;
                }
                // A name is required only when the XML is to be stored in the document; when
                // unchecked, txtName is disabled and may be empty.
                if (cbxImportInDocument.Checked)
                {
                    if (string.IsNullOrEmpty(txtName.Text))
                    {
                        MessageBox.Show(Properties.Resources.frmImportData_AlertMessage_EmptyName, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        UpdateProgress(Properties.Resources.ProgressBarStatus_Ready, false);
                        return;
                    }

                }
                // Opens one custom undo record, so the whole import can be undone in a single
                // step, unless Word is already recording one or the version string starts with the
                // resource value.
                if (!Globals.ThisAddIn.Application.Version.StartsWith(Properties.Resources.Addin_Version) && !Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord)
                {
                    Globals.ThisAddIn.Application.UndoRecord.StartCustomRecord(Properties.Resources.CPTClipboardActionName);
                    LbCPTRecordStarted = true;
                }
                // Captured once, so every step of the import targets the document that was active
                // when the button was pressed.
                var LobjActiveDocument = Globals.ThisAddIn.Application.ActiveDocument;
                var LobjXMLDocument = new XmlDocument();
                // With no resolver, DTDs and entities that the file references externally are not
                // fetched while it is loaded.
                LobjXMLDocument.XmlResolver = null;
                try
                {
                    // The path is read again at import time because the textbox can be edited
                    // after browsing; load errors of any kind are reported as an invalid file.
                    LobjXMLDocument.Load(txtXMLToImport.Text);
                }
                catch
                {
                    MessageBox.Show(Properties.Resources.frmImportData_AlertMessage_InvalidImportXMLSelected, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    UpdateProgress(Properties.Resources.ProgressBarStatus_Ready, false);
                    return;
                }

                var LobjRootNode = LobjXMLDocument.DocumentElement;
                XmlAttribute LobjNameAttribute = LobjXMLDocument.DocumentElement.Attributes["Name"];
                // Root Name is forced to equal txtName: it is created when missing and overwritten
                // when it differs, so the stored part and the UI always agree.
                if (LobjNameAttribute == null)
                {                    
                    LobjXMLDocument.DocumentElement.Attributes.Append(LobjXMLDocument.CreateAttribute("Name")).Value = txtName.Text;
                }
                else if (!LobjNameAttribute.Value.Equals(txtName.Text))
                {
                    LobjNameAttribute.Value = txtName.Text;
                }
                // Matches existing custom XML parts only by the root's namespace URI, so a file
                // with no namespace matches parts that also have none.
                CustomXMLParts LobjCustomXMLPartsForNamespace = LobjActiveDocument.CustomXMLParts.SelectByNamespace(LobjXMLDocument.DocumentElement.NamespaceURI);
                // Stays true unless a branch below decides to skip filling content controls; the
                // three branches are chosen by how many parts share the namespace.
                bool LbImportCompleted = true;
                if (cbxImportInDocument.Checked)
                {
                    // Zero matching parts: the XML is added as a new part.
                    if (LobjCustomXMLPartsForNamespace.Count == 0)
                    {
                        // Add goes through the filtered collection, and the new part comes back
                        // from that call.
                        var LobjNewCustomXMLPart = LobjCustomXMLPartsForNamespace.Add(LobjXMLDocument.OuterXml);
                        // Variable definitions are re-read after the add because the new part may
                        // itself be the variables part.
                        Globals.ThisAddIn.MobjVariables = Utility.GetVariables(LobjActiveDocument, "urn:cpt:variables");
                        // Importing the variables part only refreshes the ribbon's variable menu;
                        // content controls are not filled from it.
                        if (LobjNewCustomXMLPart.NamespaceURI.Equals("urn:cpt:variables"))
                        {
                            Globals.ThisAddIn.LobjRibbonUI.InvalidateControl("AddVariableDynamicMenu");
                            LbImportCompleted = false;
                        }
                    }
                    else if (LobjCustomXMLPartsForNamespace.Count == 1)
                    {
                        // Exactly one matching part: the user chooses between replacing it and
                        // cancelling; No leaves the document unchanged and skips the fill.
                        DialogResult LobjDialogResultOverwrite = MessageBox.Show(Properties.Resources.frmImport_AlertMessage_OverwriteExistingCustomXML, ucTitleBar.Title.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                        if (LobjDialogResultOverwrite == DialogResult.Yes)
                        {
                            // Office collections are 1-based, so index 1 is the only matching
                            // part.
                            CustomXMLPart LobjCustomPart = LobjCustomXMLPartsForNamespace[1];                            
                            // The existing part object is kept and its root subtree is swapped, so
                            // the namespace check below reads the updated part.
                            UpdateExistingCustomXMLPart(LobjCustomPart, LobjXMLDocument);
                            Globals.ThisAddIn.MobjVariables = Utility.GetVariables(LobjActiveDocument, "urn:cpt:variables");
                            if (LobjCustomPart.NamespaceURI.Equals("urn:cpt:variables"))
                            {
                                Globals.ThisAddIn.LobjRibbonUI.InvalidateControl("AddVariableDynamicMenu"); LbImportCompleted = false;
                            }
                            LobjCustomPart = null;                            
                        }
                        else
                        {
                            LbImportCompleted = false;
                        }                       
                    }
                    else if (LobjCustomXMLPartsForNamespace.Count > 1)
                    {
                        // Two or more parts share the namespace, so the import cannot choose one;
                        // a warning is shown and nothing is written.
                        MessageBox.Show(Properties.Resources.frmImport_AlertMessage_DuplicateCustomXMLParts, ucTitleBar.Title.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                        LobjActiveDocument = null;
                        LobjCustomXMLPartsForNamespace = null;
                        LobjXMLDocument = null;
                        LbImportCompleted = false;
                    }
                }
                // Reached when the checkbox is unchecked too; in that case no part is touched and
                // the XML is only used to fill content controls.
                if (LbImportCompleted)
                {
                    // The exit-event flag stays true for the whole fill and is reset in finally
                    // only if it was false on entry.
                    Globals.ThisAddIn.MbIsExitEventHandlerDisabled = true;
                    // The root's namespace is passed on so ImportData can bind the "ns" prefix for
                    // its XPath lookups.
                    ImportData(LobjActiveDocument, LobjXMLDocument, LobjXMLDocument.DocumentElement.NamespaceURI);
                    UpdateProgress(Properties.Resources.ProgressBarStatus_ImportCompleted, false);
                }
                else
                {
                    UpdateProgress(Properties.Resources.ProgressBarStatus_Ready, false);
                }
                // Both inputs are cleared after any completed path, including a declined
                // overwrite, so the next import starts from a fresh file pick.
                txtXMLToImport.Text = string.Empty;
                txtName.Text = string.Empty;                
                LobjActiveDocument = null;
                LobjCustomXMLPartsForNamespace = null;
                LobjXMLDocument = null;                
            }
            catch (Exception loggedException)
            {
                // Any failure after validation is logged as fatal and the footer shows the error
                // status; finally still runs and closes the undo record.
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, MethodBase.GetCurrentMethod().Name, loggedException.ToString(), LogLevel.Fatal, true);
                UpdateProgress(Properties.Resources.ProgressBarStatus_Error, false);
            }
            finally
            {
                // Runs on every path, including the early returns after validation messages.
                Globals.ThisAddIn.MbIsContentControlSyncAllowed = true;
                Globals.ThisAddIn.MbIsAddCCAllowed = false;
                // Clears the exit-event flag only when it was false before this click.
                if (!LbIsExitEventHandlerDisabled)
                {
                    Globals.ThisAddIn.MbIsExitEventHandlerDisabled = false;
                }
                // Closes the custom undo record only if this click opened it, keeping
                // StartCustomRecord and EndCustomRecord paired.
                if (LbCPTRecordStarted)
                {
                    Globals.ThisAddIn.Application.UndoRecord.EndCustomRecord();
                }
            }
        }

        /// <summary>
        /// Button event to close import data dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Drops the references held by the form before it closes.
                MobjToolTip = null;
                MobjWordTopicApplication = null;
                this.Close();
                GC.Collect();
            }
            catch (Exception loggedException)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, MethodBase.GetCurrentMethod().Name, loggedException.ToString(), LogLevel.Fatal, true);
            }
        }

        /// <summary>
        /// Button event to import xml data dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImportXML_Click(object sender, EventArgs e)
        {
            try
            {
                using (var LobjOpenFileDialog = new OpenFileDialog())
                {
                    // Name and remembered initial type are reset before the dialog opens, so a
                    // cancelled or invalid pick leaves no stale name behind.
                    txtName.Text = string.Empty;
                    MsInitialTypeOfImport = string.Empty;
                    LobjOpenFileDialog.Filter = Properties.Resources.frmImport_Data_Filter;
                    // The dialog result is not checked; a cancel leaves FileName empty, which the
                    // check below treats as no file.
                    LobjOpenFileDialog.ShowDialog();
                    txtXMLToImport.Text = LobjOpenFileDialog.FileName;
                    if (!string.IsNullOrEmpty(txtXMLToImport.Text))
                    {
                        var LobjXMLDocument = new XmlDocument();
                        LobjXMLDocument.XmlResolver = null;
                        try
                        {
                            // The file is parsed here only to read the root Name attribute; the
                            // import parses it again from the path.
                            LobjXMLDocument.Load(txtXMLToImport.Text);
                            XmlAttribute LobjNameAttribute = LobjXMLDocument.DocumentElement.Attributes["Name"];
                            // An empty or missing Name leaves txtName blank for the user to fill
                            // in.
                            if (LobjNameAttribute != null && !string.IsNullOrEmpty(LobjNameAttribute.Value))
                            {
                                txtName.Text = LobjNameAttribute.Value;
                                MsInitialTypeOfImport = LobjNameAttribute.Value;
                            }
                        }
                        catch
                        {
                            MessageBox.Show(Properties.Resources.frmImportData_AlertMessage_InvalidImportXMLSelected, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            // Clearing the path makes btnImport_Click reject the import until a
                            // readable file is chosen.
                            txtXMLToImport.Text = string.Empty;                        
                        }
                    }
                }
            }
            catch (Exception loggedException)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, MethodBase.GetCurrentMethod().Name, loggedException.ToString(), LogLevel.Fatal, true);
            }
        }

        /// <summary>
        /// Each toggle resets txtName to the name read from the file, so edits typed into it are
        /// dropped, and enables it only when storing in the document.
        /// </summary>
        private void cbxImportInDocument_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txtName.Text = MsInitialTypeOfImport;
                txtName.Enabled = cbxImportInDocument.Checked;
            }
            catch (Exception loggedException)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, MethodBase.GetCurrentMethod().Name, loggedException.ToString(), LogLevel.Fatal, true);
            }
        }

        #endregion Events

        #region Methods

        /// <summary>
        /// Updates an existing part in place: stamps txtName on its current root, then replaces
        /// that root with the imported root's outer XML; nothing happens when either argument is
        /// null.
        /// </summary>
        private void UpdateExistingCustomXMLPart(CustomXMLPart PobjCustomXMLPart, XmlDocument PobjXMLDocument)
        {
            if (PobjCustomXMLPart != null && PobjXMLDocument != null)
            {
                CustomXMLNode RootNode = PobjCustomXMLPart.DocumentElement;
                Utility.SetAttributeValue(RootNode, "Name", txtName.Text);
                // The imported root already carries the Name set by btnImport_Click, so the
                // replacement root keeps the same name.
                RootNode.ParentNode.ReplaceChildSubtree(PobjXMLDocument.DocumentElement.OuterXml, RootNode);
            }
        }

        /// <summary>
        /// Method to update progress bar
        /// </summary>
        /// <param name="PsMessage"></param>
        /// <param name="PbShowProgressBar"></param>
        private void UpdateProgress(string PsMessage, bool PbShowProgressBar)
        {
            // Refresh paints the status label at once, since the work that follows keeps the UI
            // thread busy.
            ucPageFooter.lblProgressStatus.Text = PsMessage;
            ucPageFooter.lblProgressStatus.Refresh();
            // True shows an animated marquee for work of unknown length; false hides the bar and
            // puts it back to block style.
            if (PbShowProgressBar)
            {
                ucPageFooter.pbrFooterProgressBar.Visible = true;
                ucPageFooter.pbrFooterProgressBar.Style = ProgressBarStyle.Marquee;
            }
            else
            {
                ucPageFooter.pbrFooterProgressBar.Visible = false;
                ucPageFooter.pbrFooterProgressBar.Style = ProgressBarStyle.Blocks;
            }
            // Asks Word to repaint as well, so the document view keeps up with the dialog status.
            Globals.ThisAddIn.Application.ScreenRefresh();
        }

        /// <summary>
        /// Wired to the title bar's TitleMouseMoved event; because the form has no border, this
        /// gives it window dragging.
        /// </summary>
        private void pnlTitle_MouseMove(object PobjSender, MouseEventArgs PobjMouseEventArgs)
        {
            if (PobjMouseEventArgs.Button == MouseButtons.Left)
            {
                // Mouse capture must be released first, or Windows ignores the simulated caption
                // press and the drag does not start.
                NativeClass.NativeMethods.ReleaseCapture();
                NativeClass.NativeMethods.SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }

        #region Resource File

        private void GetLabelTextFromResourceFile()
        {
            // Texts come from the resource file and replace the designer defaults.
            this.lblName.Text = Properties.Resources.frmImportData_lblName;            
            lblXMLToImport.Text = Properties.Resources.frmImportData_lblXMLToImport;
            btnImport.Text = Properties.Resources.frmImportData_btnImport;
            btnClose.Text = Properties.Resources.frmImportData_btnClose;
            cbxImportInDocument.Text = Properties.Resources.frmImportData_cbxImoprtInDocument;
        }

        #endregion Resource File

        #region Tooltip

        /// <summary>
        /// Created with the form; btnClose_Click drops this reference before closing.
        /// </summary>
        private ToolTip MobjToolTip = new ToolTip();
        /// <summary>
        ///This method sets the tooltip text for import xml 
        /// </summary>
        private void SetTooltipText()
        {
            // Each tooltip text is prefixed with a single space.
            MobjToolTip.SetToolTip(this.btnImportXML, " " + Properties.Resources.frmImportData_Tooltip_btnImportXML);
            MobjToolTip.SetToolTip(this.txtXMLToImport, " " + Properties.Resources.frmImportData_Tooltip_txtXMLToImport);            
            MobjToolTip.SetToolTip(this.btnImport, " " + Properties.Resources.frmImportData_Tooltip_btnImport);
            MobjToolTip.SetToolTip(this.btnClose, " " + Properties.Resources.frmImportData_Tooltip_btnClose);
            MobjToolTip.SetToolTip(this.cbxImportInDocument, " " + Properties.Resources.frmImportData_Tooltip_cbxImportInDocument);
        }

        #endregion Tooltip

        #region Import Data

        /// <summary>
        /// Fills content controls from the XML in three passes over the add-in's variable list:
        /// single non-linked variables, repeating non-linked variables, then linked variables. Each
        /// variable is looked up as a direct child of the root whose local name equals the variable
        /// name in the root's namespace; a missing element skips that variable.
        /// </summary>
        private void ImportData(WordDocument PobjDocument, XmlDocument PobjXMLDocument, string PsNamespaceURI)
        {
            var LobjNamespaceManager = new XmlNamespaceManager(PobjXMLDocument.NameTable);
            // Binds the "ns" prefix to the root's namespace so "ns:Name" lookups match the
            // document's elements; an empty URI matches elements with no namespace.
            LobjNamespaceManager.AddNamespace("ns", PsNamespaceURI);
            if (Globals.ThisAddIn.MobjVariables == null)
            {
                // Variables are loaded here only when no earlier step has already loaded them.
                Globals.ThisAddIn.MobjVariables = Utility.GetVariables(PobjDocument, "urn:cpt:variables");
            }
            if (Globals.ThisAddIn.MobjVariables.Variable.Any(LobjVar => !LobjVar.AllowMultiple && !LobjVar.Linked))
            {
                foreach (Model.Variable LobjVariable in Globals.ThisAddIn.MobjVariables.Variable.Where(LobjVar => !LobjVar.AllowMultiple && !LobjVar.Linked).ToList())
                {
                    // For example, variable "Title" selects root/ns:Title, and its data comes from
                    // a Text child, as in <Title><Text>Hello</Text></Title>.
                    XmlNode LobjNodeToImport = PobjXMLDocument.DocumentElement.SelectSingleNode("ns:" + LobjVariable.VariableName, LobjNamespaceManager);
                    if (LobjNodeToImport != null)
                    {
                        // A variable element literally named Text is replaced by its parent, the
                        // root, so the root's own Text child supplies the data.
                        if (LobjNodeToImport.Name.Equals("Text", StringComparison.OrdinalIgnoreCase))
                        {
                            LobjNodeToImport = LobjNodeToImport.ParentNode;
                        }
                        // Single variables use the first of their content-control titles in
                        // ascending order; a variable with no titled controls is skipped.
                        string LsTitle = Utility.GetDistinctContentControlTitlesInAscendingOrder(LobjVariable.VariableName).FirstOrDefault();
                        if (!string.IsNullOrEmpty(LsTitle))
                        {
                            UpdateContentControlsFromNode(PobjDocument, PobjXMLDocument, PsNamespaceURI, LobjVariable, LsTitle, LobjNodeToImport);
                        }
                    }
                }
            }
            if (Globals.ThisAddIn.MobjVariables.Variable.Any(LobjVar => LobjVar.AllowMultiple && !LobjVar.Linked))
            {
                foreach (Model.Variable LobjVariable in Globals.ThisAddIn.MobjVariables.Variable.Where(LobjVar => LobjVar.AllowMultiple && !LobjVar.Linked).ToList())
                {
                    XmlNode LobjNodeToImport = PobjXMLDocument.DocumentElement.SelectSingleNode("ns:" + LobjVariable.VariableName, LobjNamespaceManager);
                    if (LobjNodeToImport != null)
                    {
                        if (LobjNodeToImport.Name.Equals("Text", StringComparison.OrdinalIgnoreCase))
                        {
                            LobjNodeToImport = LobjNodeToImport.ParentNode;
                        }
                        // An element with no children has no repeating sections and is skipped.
                        if (LobjNodeToImport.HasChildNodes)
                        {                            
                            // Repeating sections are the direct children whose name matches the
                            // section name, ignoring case.
                            var LobjRepeatingSectionNodeList = LobjNodeToImport.ChildNodes.OfType<XmlNode>().Where(LobjChildNode => LobjChildNode.Name.Equals(LobjVariable.RepeatingSectionName, StringComparison.OrdinalIgnoreCase)).ToList();
                            // 1-based position of the current section, matched against each title
                            // detail's ParentIndex.
                            int iParentIndex = 1;
                            List<TitleDetails> LobjTitleDetailsList = Utility.GetOrderedListOfTitleDetailsForVariable(LobjVariable.VariableName, false, null, null);
                            foreach (XmlNode LobjRSNode in LobjRepeatingSectionNodeList)
                            {
                                // Sections map to titles by position: with three Row children but
                                // titles only for ParentIndex 1 and 2, rows 1 and 2 are written
                                // and the third stops the loop.
                                string LsTitle = LobjTitleDetailsList.Where(LobjTitleDetail => LobjTitleDetail.ParentIndex == iParentIndex).Select(LobjTitleDetail => LobjTitleDetail.ContentControlTitle).FirstOrDefault();
                                if (string.IsNullOrEmpty(LsTitle))
                                {
                                    break;
                                }
                                UpdateContentControlsFromNode(PobjDocument, PobjXMLDocument, PsNamespaceURI, LobjVariable, LsTitle, LobjRSNode);
                                iParentIndex++;
                            }
                        }
                    }
                }
            }
            // Linked variables are handled last; each is placed by its linked (parent) variable,
            // found by name ignoring case, and by a pair of 1-based parent and child positions.
            if (Globals.ThisAddIn.MobjVariables.Variable.Any(LobjVar => LobjVar.Linked))
            {
                foreach (Model.Variable LobjVariable in Globals.ThisAddIn.MobjVariables.Variable.Where(LobjVar => LobjVar.Linked).ToList())
                {
                    Model.Variable LobjParentLinkedVariable = Globals.ThisAddIn.MobjVariables.Variable.Where(LobjVar => LobjVar.VariableName.Equals(LobjVariable.LinkedVariable, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                    XmlNode LobjNodeToImport = PobjXMLDocument.DocumentElement.SelectSingleNode("ns:" + LobjVariable.VariableName, LobjNamespaceManager);
                    if (LobjNodeToImport != null)
                    {
                        if (LobjNodeToImport.Name.Equals("Text", StringComparison.OrdinalIgnoreCase))
                        {
                            LobjNodeToImport = LobjNodeToImport.ParentNode;
                        }
                        int iParentIndex = 1;
                        int iChildIndex = 1;
                        // Title details carry the ParentIndex and ChildIndex pairs that
                        // UpdateLinkedContentControls matches against; a variable with none is
                        // skipped.
                        List<TitleDetails> LobjTitleDetailsList = Utility.GetOrderedListOfTitleDetailsForVariable(LobjVariable.VariableName, false, null, null);
                        if (LobjTitleDetailsList != null && LobjTitleDetailsList.Count > 0)
                        {
                            // Repeating parent: each parent section found under the variable's
                            // element advances iParentIndex, and inside it the child positions
                            // restart at 1.
                            if (LobjParentLinkedVariable.AllowMultiple)
                            {
                                var LobjLinkedRepeatingSectionNodeList = LobjNodeToImport.ChildNodes.OfType<XmlNode>().Where(LobjChildNode => LobjChildNode.Name.Equals(LobjParentLinkedVariable.RepeatingSectionName, StringComparison.OrdinalIgnoreCase)).ToList();
                                foreach (XmlNode LobjLinkedRepeatingSectionNode in LobjLinkedRepeatingSectionNodeList)
                                {
                                    XmlNode LobjChildRepeatingSectionNode = LobjLinkedRepeatingSectionNode;
                                    iChildIndex = 1;
                                    if (LobjChildRepeatingSectionNode == null)
                                    {
                                        break;
                                    }
                                    if (LobjVariable.AllowMultiple)
                                    {
                                        // A repeating child takes its own sections from inside the
                                        // current parent section, for example pairs (1,1), (1,2),
                                        // then (2,1) once the next parent section starts.
                                        var LobjRepeatingSectionNodeList = LobjChildRepeatingSectionNode.ChildNodes.OfType<XmlNode>().Where(LobjChildNode => LobjChildNode.Name.Equals(LobjVariable.RepeatingSectionName, StringComparison.OrdinalIgnoreCase)).ToList();
                                        foreach (XmlNode LobjRSNode in LobjRepeatingSectionNodeList)
                                        {
                                            // A false result means no title exists for this pair,
                                            // which ends the child sections for this parent
                                            // section.
                                            if (!UpdateLinkedContentControls(PobjDocument, PobjXMLDocument, PsNamespaceURI, LobjVariable, iParentIndex, iChildIndex, LobjTitleDetailsList, LobjRSNode))
                                            {
                                                break;
                                            }
                                            iChildIndex++;
                                        }
                                    }
                                    else
                                    {
                                        // A single child uses the whole parent section with child
                                        // position 1; a missing title ends the parent loop for
                                        // this variable.
                                        if (!UpdateLinkedContentControls(PobjDocument, PobjXMLDocument, PsNamespaceURI, LobjVariable, iParentIndex, iChildIndex, LobjTitleDetailsList, LobjChildRepeatingSectionNode))
                                        {
                                            break;
                                        }
                                    }
                                    iParentIndex++;
                                }
                            }
                            else
                            {
                                // Single parent: all pairs use parent position 1, and only a
                                // repeating child advances the child position.
                                if (LobjVariable.AllowMultiple)
                                {
                                    var LobjRepeatingSectionNodeList = LobjNodeToImport.ChildNodes.OfType<XmlNode>().Where(LobjChildNode => LobjChildNode.Name.Equals(LobjVariable.RepeatingSectionName, StringComparison.OrdinalIgnoreCase)).ToList();

                                    foreach (XmlNode LobjRSNode in LobjRepeatingSectionNodeList)
                                    {
                                        if (!UpdateLinkedContentControls(PobjDocument, PobjXMLDocument, PsNamespaceURI, LobjVariable, iParentIndex, iChildIndex, LobjTitleDetailsList, LobjRSNode))
                                        {
                                            break;
                                        }
                                        iChildIndex++;
                                    }
                                    // Moves on to the next linked variable once the repeating
                                    // child sections are done.
                                    continue;
                                }
                                XmlNode LobjChildRepeatingSectionNode = LobjNodeToImport;
                                if (LobjChildRepeatingSectionNode == null)
                                {
                                    continue;
                                }                                
                                if (!UpdateLinkedContentControls(PobjDocument, PobjXMLDocument, PsNamespaceURI, LobjVariable, iParentIndex, iChildIndex, LobjTitleDetailsList, LobjChildRepeatingSectionNode))
                                {
                                    break;
                                }
                                iParentIndex++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the first title detail whose ParentIndex and ChildIndex both match and fills that
        /// title's controls; returns false when no detail matches, which the callers use as their
        /// signal to stop iterating.
        /// </summary>
        private bool UpdateLinkedContentControls(WordDocument PobjDocument, XmlDocument PobjXMLDocument, string PsNamespaceURI, Model.Variable PobjVariable, int PiParentSequenceCounter, int PiChildSequenceCounter, List<TitleDetails> PobjTitleDetailsList, XmlNode PobjChildNode)
        {
            string LsTitle = PobjTitleDetailsList.Where(LobjTitleDetail => LobjTitleDetail.ParentIndex == PiParentSequenceCounter && LobjTitleDetail.ChildIndex == PiChildSequenceCounter).Select(LobjTitleDetail => LobjTitleDetail.ContentControlTitle).FirstOrDefault();
            if (!string.IsNullOrEmpty(LsTitle))
            {
                UpdateContentControlsFromNode(PobjDocument, PobjXMLDocument, PsNamespaceURI, PobjVariable, LsTitle, PobjChildNode);
                return true;
            }            
            return false;
        }

        /// <summary>
        /// Fills every content control carrying the given title from the node's Text child,
        /// choosing the writer by the variable's type string; unknown types fall through to plain
        /// text. A null control list skips the node.
        /// </summary>
        private void UpdateContentControlsFromNode(WordDocument PobjDocument, XmlDocument PobjXMLDocument, string PsNamespaceURI, Model.Variable PobjVariable, string PsContentControlTitle, XmlNode PobjNode)
        {
            List<ContentControl> LobjContentControlList = Utility.GetContentControlsByTitle(PobjDocument, PsContentControlTitle);
            if (LobjContentControlList != null)
            {
                string LsData = GetDATAFromNode(PobjNode);
                if (PobjVariable.Type == "Variable_DataType_RichText")
                {
                    // Rich text goes through the add-in's shared helper instead of a plain
                    // Range.Text write.
                    ThisAddIn.PopulateContentFromContentControl(PobjDocument, LobjContentControlList, LsData);
                }
                else if (PobjVariable.Type == "Variable_DataType_Image")
                {
                    SetDataToPictureContentControl(PobjDocument, LobjContentControlList, LsData);
                }
                else
                {
                    SetDataToOtherContentControls(LobjContentControlList, LsData);
                }
                LsData = null;
            }
        }

        /// <summary>
        /// Writes the same value into each control, first removing both locks and then putting back
        /// each control's own lock settings; drop-down lists get the value as a selected entry, all
        /// other types get it as their range text.
        /// </summary>
        private void SetDataToOtherContentControls(List<ContentControl> PobjContentControls, string PsData)
        {
            bool LbLockContents = false;
            bool LbLockContentControl = false;
            foreach (ContentControl LobjContentControl in PobjContentControls)
            {
                LbLockContents = LobjContentControl.LockContents;
                LbLockContentControl = LobjContentControl.LockContentControl;
                LobjContentControl.LockContents = false;
                LobjContentControl.LockContentControl = false;
                if (LobjContentControl.Type == WdContentControlType.wdContentControlDropdownList)
                {
                    Utility.SetDropDownEntry(LobjContentControl, PsData);
                }
                else
                {
                    LobjContentControl.Range.Text = PsData;
                }
                LobjContentControl.LockContents = LbLockContents;
                LobjContentControl.LockContentControl = LbLockContentControl;
            }
        }

        /// <summary>
        /// Decodes the image once and assigns the same Image object to each control; the lock
        /// settings of each control are saved, cleared and put back as for text.
        /// </summary>
        private void SetDataToPictureContentControl(WordDocument PobjDocument, List<ContentControl> PobjContentControls, string PsData)
        {
            bool LbLockContents;
            bool LbLockContentControl;
            // Null when the data is empty or not valid Base64, so the controls then receive a null
            // image.
            System.Drawing.Image LobjImage = GetImageFromBase64String(PsData);
            // The host-item wrapper is required because picture controls are added through the
            // VSTO Controls collection, not the interop document.
            var LobjDocument = Globals.Factory.GetVstoObject(PobjDocument);
            foreach (ContentControl LobjContentControl in PobjContentControls)
            {
                LbLockContents = LobjContentControl.LockContents;
                LbLockContentControl = LobjContentControl.LockContentControl;
                LobjContentControl.LockContents = false;
                LobjContentControl.LockContentControl = false;
                // Wraps the existing native control as a picture control; a new GUID gives each
                // wrapper a distinct name in the Controls collection.
                Microsoft.Office.Tools.Word.PictureContentControl LobjPictureContentControl = LobjDocument.Controls.AddPictureContentControl(LobjContentControl, System.Guid.NewGuid().ToString());
                LobjPictureContentControl.Image = LobjImage;
                LobjContentControl.LockContents = LbLockContents;
                LobjContentControl.LockContentControl = LbLockContentControl;
            }
        }

        /// <summary>
        /// Turns Base64 text into a bitmap, or returns null for empty input or text that is not
        /// valid Base64.
        /// </summary>
        private Bitmap GetImageFromBase64String(string PsBase64String)
        {
            Bitmap LobjBmp = null;
            if (!string.IsNullOrEmpty(PsBase64String))
            {
                byte[] LobjArrayOfBytes = null;
                try
                {
                    // Invalid Base64 is swallowed here and leaves the byte array null, so the
                    // method returns null instead of throwing.
                    LobjArrayOfBytes = Convert.FromBase64String(PsBase64String);
                }
                catch
                {
                }
                if (LobjArrayOfBytes != null)
                {
                    using (var LobjMemoryStream = new MemoryStream(LobjArrayOfBytes))
                    {
                        // Image.FromStream needs its stream for the image's whole lifetime, so the
                        // image is copied into a new Bitmap before the stream is disposed; bytes
                        // that are not an image still throw here.
                        LobjBmp = new Bitmap(System.Drawing.Image.FromStream(LobjMemoryStream));
                    }
                }
            }
            return LobjBmp;

        }

        /// <summary>
        /// Returns the InnerText of the node's first direct child named exactly "Text"
        /// (case-sensitive), or an empty string when the node is itself named Text or has no such
        /// child.
        /// </summary>
        private string GetDATAFromNode(XmlNode PobjNode)
        {
            string LsData = "";
            if (!PobjNode.Name.Equals("Text"))
            {
                XmlNode LobjChildTextNode = PobjNode.ChildNodes.OfType<XmlNode>().Where(LobjChildNode => LobjChildNode.Name.Equals("Text")).FirstOrDefault();
                if (LobjChildTextNode != null)
                {
                    LsData = LobjChildTextNode.InnerText;
                }
            }
            return LsData;
        }

        #endregion Import Data

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Methods

        #region Designer generated code
        
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlBackground;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        public PriteZo.WELVANIX.Framework.ClientControls.PageHeading ucPageHead;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel pnlExport;
        private System.Windows.Forms.Label lblXMLToImport;
        private System.Windows.Forms.TextBox txtXMLToImport;
        private System.Windows.Forms.Button btnImportXML;
        private Framework.ClientControls.PageFooter ucPageFooter;
        public Framework.ClientControls.TitleBar ucTitleBar;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.CheckBox cbxImportInDocument;
        private System.Windows.Forms.Label lblImportInDocument;

        /// <summary>
        /// Builds a borderless dialog on a five-row table: a 25-pixel title bar, a 50-pixel
        /// heading, an input panel that fills the remaining height, a 28-pixel button row and a
        /// 38-pixel footer. The checkbox starts checked, so storing in the document is the default,
        /// and Close doubles as the Escape-key cancel button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportData));
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.ucPageHead = new Framework.ClientControls.PageHeading();
            this.ucTitleBar = new Framework.ClientControls.TitleBar();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlExport = new System.Windows.Forms.Panel();
            this.cbxImportInDocument = new System.Windows.Forms.CheckBox();
            this.lblImportInDocument = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.btnImportXML = new System.Windows.Forms.Button();
            this.txtXMLToImport = new System.Windows.Forms.TextBox();
            this.lblXMLToImport = new System.Windows.Forms.Label();
            this.ucPageFooter = new PriteZo.WELVANIX.Framework.ClientControls.PageFooter();
            this.pnlBackground.SuspendLayout();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.CancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.MinMaxButton)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.pnlExport.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.AutoSize = true;
            this.pnlBackground.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlBackground.BackColor = System.Drawing.Color.Transparent;
            this.pnlBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBackground.Controls.Add(this.tlpMain);
            this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground.Location = new System.Drawing.Point(1, 1);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(492, 253);
            this.pnlBackground.TabIndex = 0;
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.Controls.Add(this.ucPageHead, 0, 1);
            this.tlpMain.Controls.Add(this.ucTitleBar, 0, 0);
            this.tlpMain.Controls.Add(this.pnlButtons, 0, 3);
            this.tlpMain.Controls.Add(this.pnlExport, 0, 2);
            this.tlpMain.Controls.Add(this.ucPageFooter, 0, 4);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 5;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpMain.Size = new System.Drawing.Size(490, 251);
            this.tlpMain.TabIndex = 0;
            // 
            // ucPageHead
            // 
            this.ucPageHead.AutoSize = true;
            this.ucPageHead.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucPageHead.BackColor = System.Drawing.Color.White;
            this.ucPageHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPageHead.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.ucPageHead.ForeColor = System.Drawing.Color.SteelBlue;
            this.ucPageHead.Location = new System.Drawing.Point(0, 25);
            this.ucPageHead.Margin = new System.Windows.Forms.Padding(0);
            this.ucPageHead.Name = "ucPageHead";
            this.ucPageHead.Padding = new System.Windows.Forms.Padding(1);
            this.ucPageHead.Size = new System.Drawing.Size(490, 50);
            this.ucPageHead.TabIndex = 6;
            // 
            // ucPageHead.Title
            // 
            this.ucPageHead.Title.AutoSize = true;
            this.ucPageHead.Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPageHead.Title.Font = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Bold);
            this.ucPageHead.Title.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ucPageHead.Title.Location = new System.Drawing.Point(42, 4);
            this.ucPageHead.Title.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.ucPageHead.Title.Name = "lblTitle";
            this.ucPageHead.Title.Size = new System.Drawing.Size(164, 34);
            this.ucPageHead.Title.TabIndex = 1;
            this.ucPageHead.Title.Text = "Import Data";
            this.ucPageHead.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucTitleBar
            // 
            this.ucTitleBar.AutoSize = true;
            this.ucTitleBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucTitleBar.BackColor = System.Drawing.Color.DimGray;
            // 
            // ucTitleBar.CancelButton
            // 
            this.ucTitleBar.CancelButton.Location = new System.Drawing.Point(469, 3);
            this.ucTitleBar.CancelButton.Name = "pbnExit";
            this.ucTitleBar.CancelButton.Size = new System.Drawing.Size(18, 19);
            this.ucTitleBar.CancelButton.TabIndex = 2;
            this.ucTitleBar.CancelButton.TabStop = false;
            this.ucTitleBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTitleBar.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.ucTitleBar.Location = new System.Drawing.Point(0, 0);
            this.ucTitleBar.Margin = new System.Windows.Forms.Padding(0);
            // 
            // ucTitleBar.MinMaxButton
            // 
            this.ucTitleBar.MinMaxButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucTitleBar.MinMaxButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTitleBar.MinMaxButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.ucTitleBar.MinMaxButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.ucTitleBar.MinMaxButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ucTitleBar.MinMaxButton.Location = new System.Drawing.Point(496, 0);
            this.ucTitleBar.MinMaxButton.Margin = new System.Windows.Forms.Padding(0);
            this.ucTitleBar.MinMaxButton.Name = "pbMaxMinWindow";
            this.ucTitleBar.MinMaxButton.Size = new System.Drawing.Size(20, 24);
            this.ucTitleBar.MinMaxButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ucTitleBar.MinMaxButton.TabIndex = 1;
            this.ucTitleBar.MinMaxButton.TabStop = false;
            this.ucTitleBar.MinMaxButton.Visible = false;
            this.ucTitleBar.Name = "ucTitleBar";
            this.ucTitleBar.Size = new System.Drawing.Size(490, 25);
            this.ucTitleBar.TabIndex = 5;
            // 
            // ucTitleBar.Title
            // 
            this.ucTitleBar.Title.AutoSize = true;
            this.ucTitleBar.Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTitleBar.Title.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.ucTitleBar.Title.ForeColor = System.Drawing.Color.White;
            this.ucTitleBar.Title.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ucTitleBar.Title.Location = new System.Drawing.Point(3, 0);
            this.ucTitleBar.Title.Name = "lblTitle";
            this.ucTitleBar.Title.Size = new System.Drawing.Size(440, 25);
            this.ucTitleBar.Title.TabIndex = 0;
            this.ucTitleBar.Title.Text = "Import Data";
            this.ucTitleBar.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucTitleBar.TitleMouseMoved += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseMove);
            // 
            // pnlButtons
            // 
            this.pnlButtons.AutoSize = true;
            this.pnlButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlButtons.Controls.Add(this.btnImport);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtons.Location = new System.Drawing.Point(3, 185);
            this.pnlButtons.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(484, 28);
            this.pnlButtons.TabIndex = 7;
            // 
            // btnImport
            // 
            this.btnImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImport.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnImport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnImport.Image = global::PriteZo.WELVANIX.ICM.Properties.Resources.save_16xLG;
            this.btnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnImport.Location = new System.Drawing.Point(312, 0);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(70, 25);
            this.btnImport.TabIndex = 3;
            this.btnImport.Text = "&Import";
            this.btnImport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClose.Image = global::PriteZo.WELVANIX.ICM.Properties.Resources.close_16x16;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClose.Location = new System.Drawing.Point(400, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 25);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlExport
            // 
            this.pnlExport.AutoSize = true;
            this.pnlExport.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlExport.Controls.Add(this.cbxImportInDocument);
            this.pnlExport.Controls.Add(this.lblImportInDocument);
            this.pnlExport.Controls.Add(this.txtName);
            this.pnlExport.Controls.Add(this.lblName);
            this.pnlExport.Controls.Add(this.btnImportXML);
            this.pnlExport.Controls.Add(this.txtXMLToImport);
            this.pnlExport.Controls.Add(this.lblXMLToImport);
            this.pnlExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExport.Location = new System.Drawing.Point(3, 78);
            this.pnlExport.Name = "pnlExport";
            this.pnlExport.Size = new System.Drawing.Size(484, 104);
            this.pnlExport.TabIndex = 8;
            // 
            // cbxImportInDocument
            // 
            this.cbxImportInDocument.AutoSize = true;
            this.cbxImportInDocument.Checked = true;
            this.cbxImportInDocument.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxImportInDocument.Location = new System.Drawing.Point(141, 82);
            this.cbxImportInDocument.Name = "cbxImportInDocument";
            this.cbxImportInDocument.Size = new System.Drawing.Size(143, 17);
            this.cbxImportInDocument.TabIndex = 6;
            this.cbxImportInDocument.Text = "Import XML in Document";
            this.cbxImportInDocument.UseVisualStyleBackColor = true;
            this.cbxImportInDocument.CheckedChanged += new System.EventHandler(this.cbxImportInDocument_CheckedChanged);
            // 
            // lblImportInDocument
            // 
            this.lblImportInDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblImportInDocument.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblImportInDocument.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblImportInDocument.Location = new System.Drawing.Point(1, 83);
            this.lblImportInDocument.Name = "lblImportInDocument";
            this.lblImportInDocument.Size = new System.Drawing.Size(136, 17);
            this.lblImportInDocument.TabIndex = 5;
            this.lblImportInDocument.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtName
            // 
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.Location = new System.Drawing.Point(139, 51);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(290, 20);
            this.txtName.TabIndex = 4;
            // 
            // lblName
            // 
            this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblName.Location = new System.Drawing.Point(0, 51);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(136, 17);
            this.lblName.TabIndex = 3;
            this.lblName.Text = "&Type of Import:";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnImportXML
            // 
            this.btnImportXML.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportXML.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.btnImportXML.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnImportXML.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImportXML.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnImportXML.Location = new System.Drawing.Point(437, 17);
            this.btnImportXML.Name = "btnImportXML";
            this.btnImportXML.Size = new System.Drawing.Size(32, 20);
            this.btnImportXML.TabIndex = 2;
            this.btnImportXML.Text = "..";
            this.btnImportXML.UseVisualStyleBackColor = false;
            this.btnImportXML.Click += new System.EventHandler(this.btnImportXML_Click);
            // 
            // txtXMLToImport
            // 
            this.txtXMLToImport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtXMLToImport.Location = new System.Drawing.Point(139, 17);
            this.txtXMLToImport.Name = "txtXMLToImport";
            this.txtXMLToImport.Size = new System.Drawing.Size(290, 20);
            this.txtXMLToImport.TabIndex = 1;
            // 
            // lblXMLToImport
            // 
            this.lblXMLToImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblXMLToImport.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblXMLToImport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblXMLToImport.Location = new System.Drawing.Point(0, 17);
            this.lblXMLToImport.Name = "lblXMLToImport";
            this.lblXMLToImport.Size = new System.Drawing.Size(136, 17);
            this.lblXMLToImport.TabIndex = 0;
            this.lblXMLToImport.Text = "&XML to Import:";
            this.lblXMLToImport.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ucPageFooter
            // 
            this.ucPageFooter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucPageFooter.BackColor = System.Drawing.Color.Transparent;
            this.ucPageFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPageFooter.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.ucPageFooter.Location = new System.Drawing.Point(3, 213);
            this.ucPageFooter.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ucPageFooter.Name = "ucPageFooter";
            this.ucPageFooter.Size = new System.Drawing.Size(484, 35);
            this.ucPageFooter.TabIndex = 9;
            // 
            // frmImportData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(494, 255);
            this.Controls.Add(this.pnlBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmImportData";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Load += new System.EventHandler(this.frmImportData_Load);
            this.pnlBackground.ResumeLayout(false);
            this.pnlBackground.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.CancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.MinMaxButton)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.pnlExport.ResumeLayout(false);
            this.pnlExport.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
