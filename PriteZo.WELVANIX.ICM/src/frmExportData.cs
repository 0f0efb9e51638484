/*
 * Runs a borderless Word add-in dialog that exports one custom XML part of the active document to
 * an XML file, optionally passed through an XSLT stylesheet, and can also delete a chosen part.
 * LoadSchemaDropdown fills the combo box with parts whose values are keyed as "Id||NamespaceURI";
 * export, delete and the hover tooltip each split that key to find the part again. btnExport_Click
 * checks the inputs, takes the part XML through ExportData and, when a stylesheet is given,
 * XSLTTransform, then checks that the result is well formed before saving it. UpdateProgress
 * reports each stage in the footer. The last selected part's display text is kept in settings and
 * reselected on the next load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using PriteZo.WELVANIX.ICM.Properties;
using Microsoft.Office.Interop.Word;
using System.Linq;
using log4net;
using System.Reflection;
using Microsoft.Office.Tools.Word;
using System.IO;
using System.Xml;
using PriteZo.WELVANIX.Framework.Client.Utils;
using Microsoft.Office.Core;
using PriteZo.WELVANIX.ICM.NativeClass;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.Common.DataContracts;
using Document = Microsoft.Office.Interop.Word.Document;
using ContentControl = Microsoft.Office.Interop.Word.ContentControl;

namespace PriteZo.WELVANIX.ICM
{
    public partial class frmExportData : Form
    {
        /// <summary>
        /// Win32 message for a left button press in the non-client area. pnlTitle_MouseMove sends
        /// it so that Windows moves this borderless form.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 161;
        /// <summary>
        /// Hit-test code telling Windows the press was on the caption, which starts its built-in
        /// window-move loop.
        /// </summary>
        public const int HTCAPTION = 2;

        /// <summary>
        /// One logger for the class, named after the declaring type and shared by every handler's
        /// catch block.
        /// </summary>
        private static readonly ILog MobjLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Word application handed to the theme helper on each background paint. It is null when
        /// the parameterless constructor is used, and it is cleared again on Close.
        /// </summary>
        private Microsoft.Office.Interop.Word.Application MobjWordTopicApplication;

        #region Form START up methods

        /// <summary>
        /// Leaves MobjWordTopicApplication null, so OnPaintBackground passes null to the theme
        /// helper.
        /// </summary>
        public frmExportData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the form for the given Word application.
        /// </summary>
        /// <param name="PobjWordTopicApplication">The Word application.</param>
        public frmExportData(Microsoft.Office.Interop.Word.Application PobjWordTopicApplication)
        {
            InitializeComponent();
            MobjWordTopicApplication = PobjWordTopicApplication;
        }

        /// <summary>
        /// Paints the form background with the Office theme gradient.
        /// </summary>
        /// <param name="PobjPointEventArgs">The <see cref="PaintEventArgs"/> instance containing the event data.</param>
        protected override void OnPaintBackground(PaintEventArgs PobjPointEventArgs)
        {
            // The theme is re-read on every background paint, so the colours follow the current
            // Office theme rather than one read at startup.
            Framework.Client.Utils.OfficeThemeUtils.Instance.InitLook(MobjWordTopicApplication);
            // An angle of 90 makes the gradient run vertically, from the theme back colour to the
            // light fore colour, across the whole client area.
            using (LinearGradientBrush LobjBrush = new LinearGradientBrush(ClientRectangle, Framework.Client.Utils.OfficeThemeUtils.Instance.MobjBackColor,
                Framework.Client.Utils.OfficeThemeUtils.Instance.MobjForeColorLight, 90))
            {
                PobjPointEventArgs.Graphics.FillRectangle(LobjBrush, ClientRectangle);
                // The heading title and its separator get the dark theme colour here, because the
                // designer values are replaced at paint time.
                ucPageHead.lblTitle.ForeColor = ucPageHead.pnlSeperator.BackColor
                    = Framework.Client.Utils.OfficeThemeUtils.Instance.MobjForeColorDark;
            }

        }

        /// <summary>
        /// Runs once when the form loads. It sets the resource texts and tooltips, fills the part
        /// list, then restores the saved selection. Any failure is logged, and the form still
        /// opens.
        /// </summary>
        private void frmExportData_Load(object sender, EventArgs e)
        {
            try
            {
                ucPageFooter.lblSeparator.Visible = false;
                GetLabelTextFromResourceFile();
                SetTooltipText();
                // The list must be filled before the saved text is applied, because that text can
                // only select an existing item.
                LoadSchemaDropdown();
                if (!string.IsNullOrEmpty(Settings.Default.ICMAddin_CPTNamespace))
                {
                    // The combo box is a DropDownList, so setting Text selects the item whose
                    // display text matches; the item chosen in LoadSchemaDropdown stays when
                    // nothing matches.
                    cbSchema.Text = Settings.Default.ICMAddin_CPTNamespace;
                }
                UpdateProgress(Properties.Resources.ProgressBarStatus_Ready, false);
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "frmExportData_Load", ex.ToString(), LogLevel.Error, true);
            }
        }

        #endregion

        #region Button click methods

        /// <summary>
        /// Exports the selected part. It validates in order (part chosen, then save path), exports,
        /// applies the optional XSLT, checks well-formedness, then saves and shows the file in
        /// Explorer. Every early return resets the footer to Ready, because the first step switched
        /// the marquee on.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                UpdateProgress(Properties.Resources.ProgressBarStatus_Processing, true);

                if (cbSchema.SelectedItem == null)
                {
                    MessageBox.Show(Properties.Resources.frmExportData_AlertMessage_SelectNamespace, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    UpdateProgress(Properties.Resources.ProgressBarStatus_Ready, false);
                    return;
                }
                else if (string.IsNullOrEmpty(txtLocationToSave.Text))
                {
                    MessageBox.Show(Properties.Resources.frmExportData_AlertMessage_EmptyLocationToSave, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    UpdateProgress(Properties.Resources.ProgressBarStatus_Ready, false);
                    return;
                }

                string lsOpenXML = string.Empty;
                string lsXSLTFinalData = string.Empty;

                Document lobjDocument = Globals.ThisAddIn.Application.ActiveDocument;
                // The combo value has the form "Id||NamespaceURI" (built in LoadSchemaDropdown);
                // the first segment is the part Id, e.g. "{A1}||urn:x" gives "{A1}".
                string selCustomXMLPartID = cbSchema.SelectedValue.ToString().Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault();
                var customXMLPart = lobjDocument.CustomXMLParts.SelectByID(selCustomXMLPartID);
                if (customXMLPart != null)
                {
                    lsOpenXML = customXMLPart.XML;
                }

                // A missing part and a part with empty XML are both reported with the same
                // data-not-present warning.
                if (string.IsNullOrEmpty(lsOpenXML))
                {
                    MessageBox.Show(Properties.Resources.frmExportData_AlertMessage_DataXMLNotPresent, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    UpdateProgress(Properties.Resources.ProgressBarStatus_Ready, false);
                    return;
                }

                // The part XML is rebuilt through ExportData, replacing the raw text read above,
                // before any transform.
                lsOpenXML = ExportData(lobjDocument, customXMLPart, cbIncludeFormatting.Checked);
                // An empty stylesheet path skips the transform and exports the rebuilt XML as is.
                lsXSLTFinalData = string.IsNullOrEmpty(txtXSLTFilePath.Text) ? lsOpenXML : XSLTTransform(lsOpenXML, txtXSLTFilePath.Text);

                // The result must be non-empty and pass IsValidXml before it is parsed and saved,
                // so the file written is always reparsed by XmlDocument.
                if (!string.IsNullOrEmpty(lsXSLTFinalData) && lsXSLTFinalData.IsValidXml())
                {
                    var objDoc = new XmlDocument();
                    objDoc.LoadXml(lsXSLTFinalData);
                    objDoc.Save(txtLocationToSave.Text);
                    // Opens Explorer with the saved file selected; the quotes keep paths
                    // containing spaces intact.
                    System.Diagnostics.Process.Start("explorer.exe", string.Format("/select,\"{0}\"", txtLocationToSave.Text));
                    // The path is cleared after a successful save, so the next export needs a new
                    // location.
                    txtLocationToSave.Text = string.Empty;
                    UpdateProgress(Properties.Resources.ProgressBarStatus_ExportCompleted, false);
                }
                else
                {
                    // Decides which warning to show. When a stylesheet was used and the
                    // untransformed XML is valid, the stylesheet is blamed; otherwise the exported
                    // XML itself is reported as invalid.
                    if (!string.IsNullOrEmpty(txtXSLTFilePath.Text) && lsOpenXML.IsValidXml())
                    {
                        MessageBox.Show(Properties.Resources.frmExportData_AlertMessage_InvalidXSLTFile, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        UpdateProgress(Properties.Resources.ProgressBarStatus_Ready, false);
                        lobjDocument = null;
                        customXMLPart = null;
                        return;
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.frmExportData_AlertMessage_ExportXMLIsNotValid, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        UpdateProgress(Properties.Resources.ProgressBarStatus_Ready, false);
                        lobjDocument = null;
                        customXMLPart = null;
                        return;
                    }
                }
                lobjDocument = null;
                customXMLPart = null;
            }
            catch (Exception ex)
            {
                // Exceptions from the transform, the save or the Explorer launch arrive here and
                // leave the footer showing the error status.
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "btnExport_Click", ex.ToString(), LogLevel.Error, true);
                UpdateProgress(Properties.Resources.ProgressBarStatus_Error, false);
            }
            finally
            {
                // Runs on success, warning and error alike, storing the selected display text that
                // frmExportData_Load puts back into the combo box.
                if (cbSchema.SelectedItem != null)
                {
                    Settings.Default.ICMAddin_CPTNamespace = cbSchema.Text;
                }
            }
        }

        /// <summary>
        /// Parses the part XML into an XmlDocument and returns its OuterXml, so the output is the
        /// part re-serialised by System.Xml. The document variables are loaded into
        /// Globals.ThisAddIn.MobjVariables on first use only.
        /// </summary>
        private string ExportData(Microsoft.Office.Interop.Word.Document PobjDocument, Microsoft.Office.Core.CustomXMLPart PobjCustomXMLPart, bool PbIncludeFormating)
        {
            XmlDocument LobjXMLDocument = new XmlDocument();
            LobjXMLDocument.LoadXml(PobjCustomXMLPart.XML);
            XmlNamespaceManager LobjNamespaceMgr = new XmlNamespaceManager(LobjXMLDocument.NameTable);
            LobjNamespaceMgr.AddNamespace("ns", PobjCustomXMLPart.NamespaceURI);

            if (Globals.ThisAddIn.MobjVariables == null)
            {
                Globals.ThisAddIn.MobjVariables = Utility.GetVariables(PobjDocument, "urn:cpt:variables");
            }

            string LsNamespaceURI = PobjCustomXMLPart.NamespaceURI;

            return LobjXMLDocument.OuterXml;
        }

        /// <summary>
        /// Adds a Key attribute only when Utility.GetKeyAttributeValueFromTitle reports true for
        /// the given title.
        /// </summary>
        private void AddKeyAttributeIfRequired(XmlDocument LobjXMLDocument, XmlNode LobjNode, string PsTitle)
        {
            if (Utility.GetKeyAttributeValueFromTitle(PsTitle))
            {
                SetKeyAttribute(LobjXMLDocument, LobjNode);
            }
        }

        /// <summary>
        /// Adds Key with the True resource value. A node named Text (any case) puts it on its
        /// parent, so the flag sits on the element that owns the Text child. Append replaces an
        /// existing attribute of the same name, so repeated calls leave one Key.
        /// </summary>
        private void SetKeyAttribute(XmlDocument LobjXMLDocument, XmlNode LobjNode)
        {
            XmlAttribute LobjAttribute = LobjXMLDocument.CreateAttribute("Key");
            LobjAttribute.Value = Resources.True;
            if (LobjNode.Name.Equals("Text", StringComparison.OrdinalIgnoreCase))
            {
                LobjNode.ParentNode.Attributes.Append(LobjAttribute);
            }
            else
            {
                LobjNode.Attributes.Append(LobjAttribute);
            }
        }

        /// <summary>
        /// Removes default-namespace declarations by string replacement, then sets the namespace
        /// once on the root. Only the exact form xmlns="uri" with double quotes is removed; for
        /// example, xmlns='uri' or a prefixed declaration survives.
        /// </summary>
        private string RemoveNamespaceFromExistingNodes(CustomXMLPart PobjCustomXMLPart)
        {
            string LsOriginalXML = PobjCustomXMLPart.XML.Replace(string.Format("xmlns=\"{0}\"", PobjCustomXMLPart.NamespaceURI), "");
            var LobjXMLDocument = new XmlDocument();
            LobjXMLDocument.LoadXml(LsOriginalXML);
            LobjXMLDocument.DocumentElement.SetAttribute("xmlns", PobjCustomXMLPart.NamespaceURI);

            return LobjXMLDocument.OuterXml;
        }

        /// <summary>
        /// Builds a Text element in the given namespace. Controls showing placeholder text give an
        /// empty element. Formatted rich text goes into a CDATA section, since it is markup; other
        /// data is set as InnerText and escaped.
        /// </summary>
        private XmlNode GetTextNode(Document PobjDocument, XmlDocument PobjXMLDocument, ContentControl PobjContentControl, string PsNameSpaceURI, bool PbIncludeFormating)
        {
            XmlNode LObjTextNode = PobjXMLDocument.CreateElement("Text", PsNameSpaceURI);
            var LsTextData = (PobjContentControl.ShowingPlaceholderText ? "" : GetDATAFromContentControl(PobjDocument, PobjXMLDocument, PobjContentControl, PbIncludeFormating));
            if (!string.IsNullOrEmpty(LsTextData))
            {
                if (PbIncludeFormating && PobjContentControl.Type == WdContentControlType.wdContentControlRichText)
                {
                    var LobjCDataNode = PobjXMLDocument.CreateCDataSection(LsTextData);
                    LObjTextNode.AppendChild(LobjCDataNode);
                }
                else
                {
                    LObjTextNode.InnerText = LsTextData;
                }
            }
            return LObjTextNode;
        }

        /// <summary>
        /// Gets the DATA from content control.
        /// </summary>
        /// <param name="PobjDocument">The document.</param>
        /// <param name="PobjContentControl">The content control.</param>
        /// <returns></returns>
        private string GetDATAFromContentControl(Document PobjDocument, XmlDocument PobjXMLDocument, ContentControl PobjContentControl, bool PbIncludeFormating)
        {
            string LsTextData = "";
            if (PbIncludeFormating && PobjContentControl.Type == WdContentControlType.wdContentControlRichText)
            {
                LsTextData = Utility.GetXML(Utility.CleanUpOpenXML((PobjContentControl.Range.WordOpenXML)));
            }
            else if (PobjContentControl.Type == WdContentControlType.wdContentControlPicture)
            {
                using (var LobjVSTODocument = Globals.Factory.GetVstoObject(PobjDocument))
                {
                    PictureContentControl LobjPictureControl = LobjVSTODocument.Controls.AddPictureContentControl(PobjContentControl, Guid.NewGuid().ToString());
                    Image LobjImage = null;
                    try
                    {
                        // An exception while reading the image is swallowed, leaving null, which
                        // GetBase64StringFromImage turns into an empty string.
                        LobjImage = LobjPictureControl.Image;
                    }
                    catch
                    {
                    }
                    LsTextData = GetBase64StringFromImage(LobjImage);
                }
            }
            else
            {
                // Empty or null range text returns an empty string, so callers never receive null
                // from this branch.
                LsTextData = string.IsNullOrEmpty(PobjContentControl.Range.Text) ? "" : System.Text.RegularExpressions.Regex.Replace(PobjContentControl.Range.Text, @"", "", System.Text.RegularExpressions.RegexOptions.Compiled);
            }

            return LsTextData;
        }

        /// <summary>
        /// Gets the CDATA node.
        /// </summary>
        /// <param name="PobjDocument">The document.</param>
        /// <param name="PobjXMLDocument">The XML document.</param>
        /// <param name="PobjContentControl">The content control.</param>
        /// <returns></returns>
        private XmlCDataSection GetCDATANode(Document PobjDocument, XmlDocument PobjXMLDocument, ContentControl PobjContentControl, bool PbIncludeFormating)
        {
            XmlCDataSection LobjCurrentNode = null;
            if (PbIncludeFormating && PobjContentControl.Type == WdContentControlType.wdContentControlRichText)
            {
                string LsTextData = Utility.GetXML(Utility.CleanUpOpenXML((PobjContentControl.Range.WordOpenXML)));
                LobjCurrentNode = PobjXMLDocument.CreateCDataSection(LsTextData);
            }
            else if (PobjContentControl.Type == WdContentControlType.wdContentControlPicture)
            {
                var LobjVSTODocument = Globals.Factory.GetVstoObject(PobjDocument);
                PictureContentControl LobjPictureControl = LobjVSTODocument.Controls.AddPictureContentControl(PobjContentControl, Guid.NewGuid().ToString());
                Image LobjImage = null;
                try
                {
                    LobjImage = LobjPictureControl.Image;
                }
                catch
                {
                }
                string LsTextData = GetBase64StringFromImage(LobjImage);
                LobjCurrentNode = PobjXMLDocument.CreateCDataSection(LsTextData);
            }
            else
            {
                LobjCurrentNode = PobjXMLDocument.CreateCDataSection(PobjContentControl.Range.Text);
            }

            return LobjCurrentNode;
        }

        /// <summary>
        /// Copies the image into a new Bitmap and saves it as BMP, so the base64 string always
        /// holds BMP bytes whatever the source format. A null image gives an empty string.
        /// </summary>
        private string GetBase64StringFromImage(Image PobjImage)
        {
            // Converting Image to Base64 String
            string LsBase64String = string.Empty;
            if (PobjImage != null)
            {
                using (MemoryStream LobjMemoryStream = new MemoryStream())
                {
                    System.Drawing.Bitmap LobjBitmap = new System.Drawing.Bitmap(PobjImage);
                    LobjBitmap.Save(LobjMemoryStream, System.Drawing.Imaging.ImageFormat.Bmp);
                    LsBase64String = Convert.ToBase64String(LobjMemoryStream.ToArray());
                }
            }

            return LsBase64String;
        }

        /// <summary>
        /// Returns null for empty input and for input that is not valid base64, because the
        /// decoding error is swallowed; otherwise it decodes the bytes with Image.FromStream.
        /// </summary>
        private Image GetImageFromBase64String(string PsBase64String)
        {
            // Converting Base64 String to Image
            Image LobjImageStr = null;
            if (!string.IsNullOrEmpty(PsBase64String))
            {
                byte[] LobjBmpBytes = null;
                try
                {
                    LobjBmpBytes = Convert.FromBase64String(PsBase64String);
                }
                catch
                {
                }
                if (LobjBmpBytes != null)
                {
                    using (MemoryStream LobjImgMemoryStream = new MemoryStream(LobjBmpBytes))
                    {
                        LobjImageStr = Image.FromStream(LobjImgMemoryStream);
                    }
                }
            }

            return LobjImageStr;
        }

        /// <summary>
        /// Exports as plain XML.
        /// </summary>
        /// <param name="PobjDocument">The document.</param>
        /// <param name="PobjCustomXMLPart">The custom XML part.</param>
        /// <param name="PsXML">The xml.</param>
        /// <returns>Plain XML text</returns>
        private string ExportAsPlainXML(Document PobjDocument, Microsoft.Office.Core.CustomXMLPart PobjCustomXMLPart, string PsXML)
        {
            var LobjXMLDocument = new XmlDocument();
            var LobjNamespaceMgr = new XmlNamespaceManager(LobjXMLDocument.NameTable);
            LobjNamespaceMgr.AddNamespace("ns", PobjCustomXMLPart.NamespaceURI);
            LobjXMLDocument.LoadXml(PobjCustomXMLPart.XML);

            if (Globals.ThisAddIn.MobjVariables == null)
            {
                Globals.ThisAddIn.MobjVariables = Utility.GetVariables(PobjDocument, "urn:cpt:variables");
            }

            LobjXMLDocument = ExportAsPlainText(LobjXMLDocument, LobjNamespaceMgr);

            return LobjXMLDocument.OuterXml;
        }

        /// <summary>
        /// Exports as plain text.
        /// </summary>
        /// <param name="PobjXMLDocument">The XML document.</param>
        /// <param name="PobjNamespaceMgr">The namespace MGR.</param>
        /// <returns>A plain text</returns>
        private XmlDocument ExportAsPlainText(XmlDocument PobjXMLDocument, XmlNamespaceManager PobjNamespaceMgr)
        {
            foreach (XmlElement LobjXMLElement in PobjXMLDocument.SelectNodes(".//*[starts-with(text(), '<?xml version')]", PobjNamespaceMgr))
            {
                var LobjXMLCDataSection = PobjXMLDocument.CreateCDataSection(Utility.GetPlainTextFromOpenXML(LobjXMLElement.InnerText));
                // Clearing InnerText removes the existing children first, so the element ends with
                // the CDATA section as its only content.
                LobjXMLElement.InnerText = string.Empty;
                LobjXMLElement.AppendChild(LobjXMLCDataSection);
            }

            foreach (XmlElement LobjXMLElement in PobjXMLDocument.SelectNodes(".//*[starts-with(text(), '<?mso-application')]", PobjNamespaceMgr))
            {
                var LobjXMLCDataSection = PobjXMLDocument.CreateCDataSection(Utility.GetPlainTextFromOpenXML(LobjXMLElement.InnerText));
                LobjXMLElement.InnerText = string.Empty;
                LobjXMLElement.AppendChild(LobjXMLCDataSection);
            }

            return PobjXMLDocument;
        }

        /// <summary>
        /// Also triggered by Esc, because the designer sets this button as the form's CancelButton.
        /// The Word reference is dropped before closing.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                MobjWordTopicApplication = null;
                this.Close();
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "btnClose_Click", ex.ToString(), LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Deletes the selected part from the active document after a Yes/No confirmation. Whatever
        /// the outcome (cancel, delete or error), the finally block reloads the list, so the
        /// entries and the Delete button reflect the parts that remain.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                UpdateProgress(Properties.Resources.ProgressBarStatus_Processing, true);
                Document LobjDocument = Globals.ThisAddIn.Application.ActiveDocument;
                if (DialogResult.Yes != MessageBox.Show(Properties.Resources.frmExportData_AlertMessage_NamespaceDeletion, ucTitleBar.Title.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    UpdateProgress(Properties.Resources.ProgressBarStatus_Ready, false);
                    return;
                }

                if (cbSchema.SelectedValue != null && !string.IsNullOrEmpty(cbSchema.SelectedValue.ToString()))
                {
                    // Takes the part Id from the "Id||NamespaceURI" value, as btnExport_Click
                    // does.
                    string selCustomXMLPartID = cbSchema.SelectedValue.ToString().Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault();
                    var customXMLPart = LobjDocument.CustomXMLParts.SelectByID(selCustomXMLPartID);
                    if (customXMLPart != null)
                    {
                        // When the Id matches no part, nothing is deleted and the footer keeps the
                        // Processing text until the reload.
                        customXMLPart.Delete();
                        UpdateProgress(Properties.Resources.ProgressBarStatus_Deleted, false);
                    }
                }
                LobjDocument = null;
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "btnDelete_Click", ex.ToString(), LogLevel.Error, true);
                UpdateProgress(Properties.Resources.ProgressBarStatus_Error, false);
            }
            finally
            {
                //Refresh Schema dropdown
                LoadSchemaDropdown();
            }
        }

        #endregion

        #region Schema dropdown control methods

        /// <summary>
        /// Re-evaluates the Delete button whenever the selection changes, including the
        /// SelectedIndex set in LoadSchemaDropdown.
        /// </summary>
        private void cbSchema_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Despite its name, lsNamespace holds the part Id, the first segment of the combo
                // value.
                string lsNamespace = cbSchema.SelectedItem != null ? cbSchema.SelectedValue.ToString().Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault() : "";
                // Tag holds the Id of the urn:cpt:variables part (set in LoadSchemaDropdown), so
                // that part can never be deleted; an empty Id also keeps the button disabled.
                btnDelete.Enabled = !string.IsNullOrEmpty(lsNamespace) && cbSchema.Tag != null && !lsNamespace.Equals(cbSchema.Tag.ToString());
                if (btnDelete.Enabled)
                {
                    // Stays enabled only when ThisAddIn.IsProtectedOrReadOnlyDocument(false, null)
                    // returns a non-null value.
                    btnDelete.Enabled = ThisAddIn.IsProtectedOrReadOnlyDocument(false, null) != null;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "cbSchema_SelectedIndexChanged", ex.ToString(), LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Applies an XSLT file to an XML string and returns the output as text. The input is read
        /// with comments and insignificant whitespace dropped. The stylesheet is loaded from the
        /// path on every call, so a missing or invalid file throws to btnExport_Click, which shows
        /// the error status.
        /// </summary>
        private string XSLTTransform(string PsXMLDataToTransform, string PsXSLTFileName)
        {
            var LobjXMLReaderSettings = new XmlReaderSettings { IgnoreComments = true, IgnoreWhitespace = true };

            var LobjStringWriter = new StringWriter();
            using (XmlReader LobjXMLReader = XmlReader.Create(new StringReader(PsXMLDataToTransform), LobjXMLReaderSettings))
            {
                System.Xml.Xsl.XslCompiledTransform LobjXSLTTransform = new System.Xml.Xsl.XslCompiledTransform();
                LobjXSLTTransform.Load(PsXSLTFileName);
                XmlWriter LobjXMLWriter = new XmlTextWriter(LobjStringWriter);
                LobjXSLTTransform.Transform(LobjXMLReader, LobjXMLWriter);
            }
            return LobjStringWriter.ToString();
        }

        /// <summary>
        /// Builds the hover tooltip from the selected item: its display text, its namespace (the
        /// last segment of the value) and its part Id (the first segment). For example,
        /// "{A1}||urn:x" shows namespace urn:x and Id {A1}.
        /// </summary>
        private void cbSchema_MouseHover(object sender, EventArgs e)
        {
            var LobjControl = sender as ComboBox;
            try
            {
                if (LobjControl.SelectedItem != null)
                {
                    string selCustomXMLPartID = LobjControl.SelectedValue.ToString().Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault();
                    string selNamespace = LobjControl.SelectedValue.ToString().Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries).LastOrDefault();
                    string lsToolTipText = string.Format("{0}{1}{2}{3}{4}{5}", "Name: ", LobjControl.Text, "\nNamespace: ", selNamespace, "\n", Resources.ComboBox_TooltipText_CustomXMLPartID + " " + selCustomXMLPartID);

                    ttComboBoxItem.SetToolTip(cbSchema, lsToolTipText);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "cbSchema_MouseHover", ex.ToString(), LogLevel.Error, true);
            }
            finally
            {
                // Runs whether or not the text was set, hiding any tooltip currently shown for the
                // combo box.
                ttComboBoxItem.Hide(LobjControl);
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Handles the TitleMouseMoved event of the title bar to drag the form.
        /// </summary>
        /// <param name="PobjSender">The source of the event.</param>
        /// <param name="PobjMouseEventArgs">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void pnlTitle_MouseMove(Object PobjSender, MouseEventArgs PobjMouseEventArgs)
        {
            if (PobjMouseEventArgs.Button == MouseButtons.Left)
            {
                NativeMethods.ReleaseCapture();
                NativeMethods.SendMessage(Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }

        /// <summary>
        /// Updates the progress on screen.
        /// </summary>
        /// <param name="PsMessage">The status message.</param>
        /// <param name="PbShowProgressBar">If set to <c>true</c>, Show progress bar.</param>
        private void UpdateProgress(string PsMessage, bool PbShowProgressBar)
        {
            ucPageFooter.lblProgressStatus.Text = PsMessage;
            ucPageFooter.lblProgressStatus.Refresh();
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
            Globals.ThisAddIn.Application.ScreenRefresh();
        }

        /// <summary>
        /// Gets the text for Label controls from Resource File
        /// </summary>
        private void GetLabelTextFromResourceFile()
        {
            lblSelectNamespace.Text = Properties.Resources.frmExportData_lblSelectNamespace;
            lblLocationToSave.Text = Properties.Resources.frmExportData_lblLocationToSave;
            lblXSLTFile.Text = Properties.Resources.frmExportData_lblXSLTFile;
            cbOverwriteExistingFile.Text = Properties.Resources.frmExportData_cbOverwriteExistingFile;
            cbIncludeFormatting.Text = Properties.Resources.frmExportData_cbincludeFormatting;
            btnExport.Text = Properties.Resources.frmExportData_btnExport;
            btnClose.Text = Properties.Resources.frmExportData_btnClose;
            btnDelete.Text = Properties.Resources.frmExportData_btnDelete;
        }

        /// <summary>
        /// Sets the tooltip text.
        /// </summary>
        private void SetTooltipText()
        {
            ttComboBoxItem.SetToolTip(txtLocationToSave, " " + Properties.Resources.frmExportData_Tooltip_LocationToSave);
            ttComboBoxItem.SetToolTip(btnLocationToSave, " " + Properties.Resources.frmExportData_Tooltip_LocationToSave);
            ttComboBoxItem.SetToolTip(txtXSLTFilePath, " " + Properties.Resources.frmExportData_Tooltip_XSLTFile);
            ttComboBoxItem.SetToolTip(btnXSLTFile, " " + Properties.Resources.frmExportData_Tooltip_XSLTFile);
            ttComboBoxItem.SetToolTip(btnDelete, " " + Properties.Resources.frmExportData_Tooltip_btnDelete);
            ttComboBoxItem.SetToolTip(btnExport, " " + Properties.Resources.frmExportData_Tooltip_btnExport);
            ttComboBoxItem.SetToolTip(btnClose, " " + Properties.Resources.frmExportData_Tooltip_btnClose);
        }

        /// <summary>
        /// Rebuilds the list of exportable parts. It keeps parts in the urn:cpt:variables namespace
        /// or in any namespace that the document variables name. Each entry is keyed
        /// "Id||NamespaceURI" and shows a name. Tag is reset and then set to the variables part's
        /// Id, which the Delete logic checks.
        /// </summary>
        private void LoadSchemaDropdown()
        {
            cbSchema.DataSource = null;
            cbSchema.Tag = string.Empty;
            Document LobjDocument = Globals.ThisAddIn.Application.ActiveDocument;

            // The distinct CustomXMLPartNamespace values of all variables decide which parts
            // appear; when this list is empty the dropdown stays empty, and even the variables
            // part is not listed.
            var LobjUniqueNamespaces = Utility.GetVariables(LobjDocument, "urn:cpt:variables").Variable.Select(LobjVar => LobjVar.CustomXMLPartNamespace).Distinct().ToList();
            Dictionary<string, string> LobjDictionary = new Dictionary<string, string>();
            if (LobjUniqueNamespaces != null && LobjUniqueNamespaces.Count > 0)
            {
                foreach (var LobjCPart in LobjDocument.CustomXMLParts.OfType<CustomXMLPart>().Where(LobjCPart => !string.IsNullOrEmpty(LobjCPart.NamespaceURI) && (LobjCPart.NamespaceURI.Equals("urn:cpt:variables") || LobjUniqueNamespaces.Any(LsNamespace => !string.IsNullOrEmpty(LsNamespace) && LsNamespace.Equals(LobjCPart.NamespaceURI)))).ToList())
                {
                    string LsCPartName = string.Empty;
                    string LsCPartKey = string.Format("{0}{1}{2}", LobjCPart.Id, "||", LobjCPart.NamespaceURI);
                    // The display name comes from a root attribute whose base name is exactly
                    // Name.
                    CustomXMLNode LobjXMLAttr = LobjCPart.DocumentElement.Attributes.OfType<CustomXMLNode>().FirstOrDefault(LobjAttr => LobjAttr.BaseName.Equals("Name"));
                    if (LobjCPart.NamespaceURI.Equals("urn:cpt:variables"))
                    {
                        // Records the variables part's Id so that cbSchema_SelectedIndexChanged
                        // can keep it from being deleted.
                        cbSchema.Tag = LobjCPart.Id;
                        if (LobjXMLAttr == null || string.IsNullOrEmpty(LobjXMLAttr.NodeValue))
                        {
                            LsCPartName = Resources.Variables_Xml_Default_Name;
                        }
                    }
                    else if (LobjCPart.NamespaceURI.Equals(Properties.Resources.NameSpace, StringComparison.OrdinalIgnoreCase) && LobjCPart.DocumentElement.BaseName.Equals("ClinicalStudy", StringComparison.OrdinalIgnoreCase))
                    {
                        if (LobjXMLAttr == null || string.IsNullOrEmpty(LobjXMLAttr.NodeValue))
                        {
                            LsCPartName = "Protocol";
                        }
                    }
                    // When no default was chosen above, the Name attribute's value is assigned
                    // inside the condition. If that is missing or empty, the default name appears
                    // in brackets; for example, an unnamed part in another namespace shows "[" +
                    // default + "]".
                    if (string.IsNullOrEmpty(LsCPartName) && (LobjXMLAttr == null || string.IsNullOrEmpty(LsCPartName = LobjXMLAttr.NodeValue)))
                    {
                        LsCPartName = string.Format("[{0}]", Resources.Custom_Xml_Part_Name_Attribute_Default_Name);
                    }
                    else
                    {
                        LsCPartName = string.Format("{0}", LsCPartName);
                    }

                    // Dictionary keys carry the part Id, so two parts sharing a namespace still
                    // get separate entries.
                    LobjDictionary.Add(LsCPartKey, LsCPartName);
                }
            }

            cbSchema.ValueMember = "Key";
            // Items are KeyValuePair entries from the dictionary: the value is the
            // "Id||NamespaceURI" key, and the display member name comes from the Value resource.
            cbSchema.DisplayMember = Resources.Value;
            if (LobjDictionary != null && LobjDictionary.Count > 0)
            {
                cbSchema.DataSource = new BindingSource(LobjDictionary, null);
            }

            if (cbSchema.Items.Count > 0)
            {
                // Selecting the first item raises SelectedIndexChanged, which sets the Delete
                // button's enabled state.
                cbSchema.SelectedIndex = 0;
                btnDelete.Visible = true;
            }
            else
            {
                // Delete is hidden when no part is listed, and shown otherwise.
                btnDelete.Visible = false;
            }
            LobjDocument = null;
        }

        /// <summary>
        /// Handles clicking the location to export button to launch a dialog to allow the user specify a filename and directory to save the export to.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnLocationToSave_Click(object sender, EventArgs e)
        {
            // Lets the user pick the save path. OverwritePrompt is turned off when the overwrite
            // box is checked; the save in btnExport_Click writes to the path either way.
            try
            {
                using (SaveFileDialog SaveFileDialog = new SaveFileDialog())
                {
                    SaveFileDialog.Filter = Properties.Resources.frmExportData_LocationToSave_Filter;
                    SaveFileDialog.OverwritePrompt = !cbOverwriteExistingFile.Checked;
                    SaveFileDialog.ShowDialog();
                    // The text box takes FileName whatever the dialog result, so cancelling a
                    // fresh dialog empties it and Export then stops at the empty-location warning.
                    txtLocationToSave.Text = SaveFileDialog.FileName;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "btnLocationToSave_Click", ex.ToString(), LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Handles clicking to launch a sub-window to allow a user browse to a XSLT file.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnXSLTFile_Click(object sender, EventArgs e)
        {
            // Lets the user pick a stylesheet. As with the save path, cancelling a fresh dialog
            // empties the box, and Export then runs without a transform.
            try
            {
                using (OpenFileDialog OpenFileDialog = new OpenFileDialog())
                {
                    OpenFileDialog.Filter = Properties.Resources.frmExportData_XSLT_Filter;
                    OpenFileDialog.ShowDialog();
                    txtXSLTFilePath.Text = OpenFileDialog.FileName;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, "btnXSLTFile_Click", ex.ToString(), LogLevel.Error, true);
            }
        }

        #endregion
    }
}
