/*
 * Exports the content of the headings checked in the tvHeadings tree into the folder named in
 * txtLocationToSave, either as an XML file or as an Excel workbook, each only when its option is
 * checked in clbExportOption. The XML path runs on a separate STA thread that saves the user's
 * clipboard, copies each selected Word range through the clipboard with
 * GetTextDataFromClipboardWithGivenRange, writes the text as CDATA inside nested Section elements,
 * and then restores the clipboard. The Excel path starts an Excel instance, creates a workbook
 * from a template, passes its worksheets to ExportContentToExcel and ExportVariableinExcel, then
 * saves and quits. Both paths report progress through MobjBackgroundWorker and add the saved file
 * name to MsFileNames.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using PriteZo.WELVANIX.Common.DataContracts;
using PriteZo.WELVANIX.Common.Library;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.Framework.ClientControls;
using PriteZo.WELVANIX.ICM.Model;

namespace PriteZo.WELVANIX.ICM
{
    public partial class frmExportProfiles : Form
    {
        /// <summary>
        /// Export Word document content as XML file
        /// </summary>
        /// <param name="PobjDocument">Microsoft.Office.Interop.Word.Document</param>
        /// <param name="PobjSelectedProfile">ExportProfile</param>
        private void ExportContentAsXML(Microsoft.Office.Interop.Word.Document PobjDocument, PriteZo.WELVANIX.ICM.Model.ExportProfile PobjSelectedProfile)
        {
            string LsFileName;
            // The whole XML export, including the clipboard work, is skipped unless the XML
            // content option is checked.
            if (clbExportOption.CheckedItems.Contains(Properties.Resources.frmExportProfiles_ExportOptionContent_XML))
            {
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResult, Properties.Resources.Exporting_Content_As_XML));
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, Properties.Resources.Exporting_Content_As_XML));
                // The timestamp is fixed before the thread starts, so the captured name stays the
                // same throughout the export; for example, MsFileName "Spec" gives "Spec_Content_"
                // followed by an eight-digit date, an underscore and a six-digit time, such as
                // "..._140509.xml".
                LsFileName = string.Format("{0}_Content_{1}.xml", MsFileName, DateTime.Now.ToString("yyyyMMdd_HHmmss"));

                // This thread is to prevent the Error caused by 'Measure Unicode Text failure'
                // The exact cause is unknown, the hypothesis was the benchmarking of unicode text by
                // XMLWriter uses clipboard, which creates some COM exception during the process. Not having any other ways here.
                System.Threading.Thread LobjThread = new System.Threading.Thread(delegate ()
                {
                    // Both start out empty so the finally block has a defined value even if
                    // reading the clipboard throws; an empty saved line makes the finally block
                    // clear the clipboard instead of restoring it.
                    string LsClipBoardContentCaption = string.Empty;
                    string LsClipBoardContentLine = string.Empty;
                    try
                    {
                        // Store the existing data as the Clipboard will be getting used
                        // after the operation this needs to be resetted.
                        LsClipBoardContentLine = Utility.GetClipboardContent(out LsClipBoardContentCaption);
                        // Indented UTF-16 output; the XML declaration that WriteStartDocument
                        // writes will name this encoding.
                        XmlWriterSettings LobjOXMLSettings = new XmlWriterSettings();
                        LobjOXMLSettings.Indent = true;
                        LobjOXMLSettings.Encoding = System.Text.Encoding.Unicode;

                        string LsCheckedContentNode = string.Empty;
                        // The counter restarts at 1 for every XML export and goes up once for each
                        // section whose text is exported, so a header-only section does not
                        // advance it.
                        MiCurrentSelectedOptionIndex = 1;
                        // The number of checked nodes found here becomes the total shown in the
                        // progress text, as in "3 of 7".
                        List<TreeNode> llstCheckedTreenodes = Utility.GetCheckedTreeNodes(tvHeadings.Nodes, new List<TreeNode>(), out LsCheckedContentNode);
                        MiSelectedOptionCount = llstCheckedTreenodes.Count;
                        // Opens a new XML file for write data
                        using (XmlWriter LobjXmlWriter = XmlWriter.Create(txtLocationToSave.Text + "\\" + LsFileName, LobjOXMLSettings))
                        {
                            // The document has one root element, Content, and all Section elements
                            // go inside it.
                            LobjXmlWriter.WriteStartDocument();
                            LobjXmlWriter.WriteStartElement("Content");


                            // Only top-level nodes and their direct children are written, which
                            // gives at most two levels of nested Section elements.
                            foreach (TreeNode LobjIteratingTreeNode in tvHeadings.Nodes)
                            {
                                // A top node is written if it is checked itself, or if
                                // GetCheckedNodes finds checked entries among its child nodes, so
                                // a checked child always gets its parent written as well.
                                if (LobjIteratingTreeNode.Checked || Utility.GetCheckedNodes(LobjIteratingTreeNode.Nodes, new List<string>(), false).Count > 0)
                                {

                                    // Set when the parent is unchecked but has checked children;
                                    // the parent is then written only as a Section with its Number
                                    // and Title and no text.
                                    bool LbIsExportOnlyableHeader = false;

                                    if (!LobjIteratingTreeNode.Checked)
                                    {
                                        LbIsExportOnlyableHeader = true;
                                    }

                                    // Get the Node Tag
                                    string[] LobjTag = LobjIteratingTreeNode.Tag.ToString().Split(';').ToArray();

                                    // The Tag is read by position: 0 is the start and 1 the end
                                    // character position of the Word range, 2 the section number,
                                    // 3 the title. For example, "120;480;2.1.;Scope" gives Number
                                    // "2.1", Title "Scope" and the range 120 to 480.
                                    if (LobjTag.Count() > 0)
                                    {
                                        // Trimming removes dots at both ends, so "2.1." is written
                                        // as "2.1".
                                        string LsSubSecNumber = LobjTag[2].Trim(new char[] { '.' });
                                        string LsSubSecTitle = LobjTag[3];

                                        // This element stays open until after the child loop, so
                                        // child sections are nested inside it.
                                        LobjXmlWriter.WriteStartElement("Section");
                                        LobjXmlWriter.WriteAttributeString("Number", LsSubSecNumber);
                                        LobjXmlWriter.WriteAttributeString("Title", LsSubSecTitle);

                                        if (!LbIsExportOnlyableHeader)
                                        {
                                            // A Tag with non-numeric positions throws here; the
                                            // catch below logs it, the rest of the export stops,
                                            // and the file name is not added to MsFileNames.
                                            int LiStart = Convert.ToInt32(LobjTag[0]);
                                            int LiEnd = Convert.ToInt32(LobjTag[1]);

                                            // Text comes from copying the range through the
                                            // clipboard; an empty result is reported as missing
                                            // content and no CDATA is written.
                                            string LsDataFromClipboard = GetTextDataFromClipboardWithGivenRange(LiStart, LiEnd);
                                            if (!string.IsNullOrEmpty(LsDataFromClipboard))
                                            {
                                                LobjXmlWriter.WriteCData(LsDataFromClipboard);
                                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfile_Content_Exported, LobjIteratingTreeNode.Text)));
                                            }
                                            else
                                                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfile_Variable_MissingContent, LobjIteratingTreeNode.Text)));
                                            // Progress is reported only for sections that had a
                                            // range to export, using the current index and the
                                            // total of checked nodes.
                                            UpdateProgress(string.Format(Properties.Resources.frmExportProfile_Export_Content_ProgressBar, MiCurrentSelectedOptionIndex, MiSelectedOptionCount), true, true);
                                            MiCurrentSelectedOptionIndex++;
                                        }



                                        // Child nodes are visited after the parent's own text, so
                                        // in the XML each child Section comes after the parent's
                                        // CDATA.
                                        if (LobjIteratingTreeNode.Nodes.Count != 0)
                                        {
                                            foreach (TreeNode LobjItTrSubNode in LobjIteratingTreeNode.Nodes)
                                            {
                                                // Unchecked children are skipped completely; unlike
                                                // their parent, they get no header-only element.
                                                if (LobjItTrSubNode.Checked)
                                                {
                                                    // Export those node in case of Nodes has a valid Tag numbers 
                                                    string[] LobjSubNodeTag = LobjItTrSubNode.Tag.ToString().Split(';').ToArray();
                                                    if (LobjSubNodeTag.Count() > 0)
                                                    {
                                                        // Children use the same Tag layout as the top node,
                                                        // and their text is always exported because the
                                                        // child is checked.
                                                        string LsSubSubSecNumber = LobjSubNodeTag[2].Trim(new char[] { '.' });
                                                        string LsSubSubSecTitle = LobjSubNodeTag[3];
                                                        int LiSubNodeStart = Convert.ToInt32(LobjSubNodeTag[0]);
                                                        int LiSubNodeEnd = Convert.ToInt32(LobjSubNodeTag[1]);

                                                        // Written inside the still-open parent Section.
                                                        LobjXmlWriter.WriteStartElement("Section");
                                                        LobjXmlWriter.WriteAttributeString("Number", LsSubSubSecNumber);
                                                        LobjXmlWriter.WriteAttributeString("Title", LsSubSubSecTitle);

                                                        string LsTextDataFromClipboard = GetTextDataFromClipboardWithGivenRange(LiSubNodeStart, LiSubNodeEnd);
                                                        if (!string.IsNullOrEmpty(LsTextDataFromClipboard))
                                                        {
                                                            LobjXmlWriter.WriteCData(LsTextDataFromClipboard);
                                                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfile_Content_Exported, LobjItTrSubNode.Text)));
                                                        }
                                                        else
                                                            MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, string.Format(Properties.Resources.frmExportProfile_Variable_MissingContent, LobjItTrSubNode.Text)));

                                                        // Closes the child section before the next sibling
                                                        // starts, so siblings do not nest inside one
                                                        // another.
                                                        LobjXmlWriter.WriteEndElement();

                                                        UpdateProgress(string.Format(Properties.Resources.frmExportProfile_Export_Content_ProgressBar, MiCurrentSelectedOptionIndex, MiSelectedOptionCount), true, true);
                                                        MiCurrentSelectedOptionIndex++;
                                                    }
                                                }
                                            }
                                        }

                                        // Closes the parent section only after all its children
                                        // have been written.
                                        LobjXmlWriter.WriteEndElement();
                                    }
                                }
                            }

                            // Closes the root element; the end of the using block then disposes
                            // the writer, which flushes the file before the saving messages are
                            // sent.
                            LobjXmlWriter.WriteEndElement();
                            LobjXmlWriter.WriteEndDocument();
                        }

                        // These messages and the file name below are reached only when no
                        // exception happened, so a failed export does not appear in MsFileNames.
                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResult, Properties.Resources.frmExportProfile_File_Saving));
                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, Properties.Resources.frmExportProfile_File_Saving));
                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResult, "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -"));
                        MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -"));
                        // Adds the file name without the folder path.
                        MsFileNames.Add(LsFileName);
                    }
                    catch (Exception ex)
                    {
                        // Errors are logged rather than rethrown, so the thread ends normally,
                        // Join returns and the caller carries on.
                        Framework.Client.Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.Export_Content_As_XML, ex.ToString(), LogLevel.Error, true);
                    }
                    finally
                    {
                        // set the clipboard back to original, 
                        if (!string.IsNullOrEmpty(LsClipBoardContentLine))
                            Utility.SetClipBoardContent(LsClipBoardContentLine, LsClipBoardContentCaption);
                        else
                            Clipboard.Clear();
                    }
                });
                // The WinForms Clipboard class needs a single-threaded apartment thread, and the
                // other clipboard calls in this thread rely on that.
                LobjThread.SetApartmentState(System.Threading.ApartmentState.STA);
                LobjThread.Start();
                // Join blocks the caller until the thread finishes, so the export is in effect
                // synchronous and MsFileNames is up to date afterwards.
                LobjThread.Join();
                // End of thread (Measure Text Unicode failure)
            }
        }

        /// <summary>
        /// Copies a character range of the active Word document to the clipboard, reads it back as
        /// Unicode text, trims it, removes the placeholder text of content controls still showing
        /// their prompt, and cleans it with RemoveINSColor and RemoveUnwantedAnnotationTags. It
        /// overwrites the clipboard and leaves restoring it to the caller. It returns an empty
        /// string when the range has no text or no data object can be read.
        /// </summary>
        private static string GetTextDataFromClipboardWithGivenRange(int PiStart, int PiEnd)
        {
            IDataObject LobjOriginalClipBoardData = null;
            List<string> lstContentControlText = new List<string>();
            // The range is taken from whatever document is active, not from a document passed in,
            // so the Tag positions must refer to that document.
            Microsoft.Office.Interop.Word.Document LObjDoc = Globals.ThisAddIn.Application.ActiveDocument;
            Microsoft.Office.Interop.Word.Range LObjRange = LObjDoc.Range(PiStart, PiEnd);

            // Placeholder prompts are collected first so that they can be removed from the copied
            // text and do not show up as exported content.
            foreach (Microsoft.Office.Interop.Word.ContentControl item in LObjRange.ContentControls)
            {
                if (item.ShowingPlaceholderText)
                {
                    if (!string.IsNullOrEmpty(item.PlaceholderText?.Value))
                        lstContentControlText.Add(item.PlaceholderText.Value);
                }
            }

            // An empty range returns at once, and the clipboard is left untouched.
            if (!string.IsNullOrEmpty(LObjRange.Text))
            {
                LObjRange.Copy();
                LobjOriginalClipBoardData = Clipboard.GetDataObject();
                if (LobjOriginalClipBoardData != null)
                {
                    // The text is trimmed before the placeholders are removed, so space left
                    // behind by a removed placeholder at either end stays in the result.
                    string LsTempResult = LobjOriginalClipBoardData.GetData(DataFormats.UnicodeText).ToString();
                    LsTempResult = LsTempResult.Trim();
                    foreach (string item in lstContentControlText)
                    {
                        // Replace removes every occurrence of each placeholder string anywhere in
                        // the copied text, not only where the control sits.
                        LsTempResult = LsTempResult.Replace(item, string.Empty);
                    }
                    LsTempResult = LsTempResult.RemoveINSColor().RemoveUnwantedAnnotationTags();
                    return LsTempResult;
                }
                else
                    return string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// Method to export the Excel output
        /// </summary>
        /// <param name="PobjDocument">Word Document</param>
        /// <param name="PobjTemplateDocument">Template document XDocument</param>
        /// <param name="PbIncludeFormating">Boolean flag if Include Formatting is enabled or disabled</param>
        /// <param name="PobjSelectedProfile">ExportProfile</param>
        private void ExportContentAsExcel(Microsoft.Office.Interop.Word.Document PobjDocument, XDocument PobjTemplateDocument, bool PbIncludeFormating, PriteZo.WELVANIX.ICM.Model.ExportProfile PobjSelectedProfile)
        {
            // The Excel export is skipped unless the Excel content option is checked.
            if (clbExportOption.CheckedItems.Contains(Properties.Resources.frmExportProfiles_ExportOptionContent_Excel))
            {
                // Creating the Application starts a new Excel instance, which has to be closed
                // with Quit at the end.
                Microsoft.Office.Interop.Excel.Application LobjExcelApplication = new Microsoft.Office.Interop.Excel.Application();
                if (LobjExcelApplication == null)
                {
                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResult, Properties.Resources.Excel_Not_Export_Content_As_Excel));
                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, Properties.Resources.Excel_Not_Export_Content_As_Excel));
                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResult, "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -"));
                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -"));
                    return;
                }
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResult, Properties.Resources.frmExportProfile_Export_ExcelContent_Started));
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, Properties.Resources.frmExportProfile_Export_ExcelContent_Started));

                // The Excel file name has no "_Content_" part and uses the same timestamp format,
                // for example "Spec_..._140509.xlsx".
                string LsFileName = string.Format("{0}_{1}.xlsx", MsFileName, DateTime.Now.ToString("yyyyMMdd_HHmmss"));
                #region Add New Excel Document
                // Add a new Workbook to Excel based on the template.
                string LsExcelTemplate = PobjSelectedProfile.ExcelTemplate == null ? "ExcelExport.Template.xltx" : PobjSelectedProfile.ExcelTemplate;
                // When network deployed, templates are read from the application folder. Otherwise
                // the path goes up from the base directory, so "...\proj\bin\Debug\" resolves to
                // "...\proj\WELVANIX Templates\".
                Microsoft.Office.Interop.Excel.Workbook LobjTemplateBook = LobjExcelApplication.Workbooks.Add((System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed ? AppDomain.CurrentDomain.BaseDirectory + "\\WELVANIX Templates\\" + LsExcelTemplate : Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory).Parent.Parent.FullName + "\\WELVANIX Templates\\" + LsExcelTemplate));

                #endregion

                #region Add selected Content to Excel file
                //Content Excel started
                ExportContentToExcel(PobjDocument, LobjTemplateBook.Worksheets);
                //Content Excel ended
                //Variable Excel started
                List<Variable> llstSelectedVariables = (GetCheckedVariables());
                
                // The last argument is true only when the profile names a template other than the
                // default.
                ExportVariableinExcel(llstSelectedVariables, PobjDocument,  PobjTemplateDocument, LobjTemplateBook.Worksheets, !LsExcelTemplate.Equals("ExcelExport.Template.xltx"));
                //Variable Excel ended
                #endregion

                #region Save and close Excel file
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResult, Properties.Resources.frmExportProfile_File_Saving));
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, Properties.Resources.frmExportProfile_File_Saving));
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResult, "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -"));
                MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Properties.Resources.TextResultDetails, "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -"));
                // The workbook is saved into the chosen folder under the timestamped name; the
                // arguments left as Type.Missing keep Excel's defaults.
                LobjTemplateBook.SaveAs(txtLocationToSave.Text + "\\" + LsFileName, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // The file name is recorded right after a successful SaveAs, before the workbook
                // is closed.
                MsFileNames.Add(LsFileName);
                // Passing 0 closes without saving again, because the workbook has just been saved
                // under its new name.
                LobjTemplateBook.Close(0, Type.Missing, Type.Missing);

                #endregion

                // Quit and then release the COM reference so the Excel instance started above can
                // shut down and does not stay running in the background.
                LobjExcelApplication.Quit();
                if (System.Runtime.InteropServices.Marshal.IsComObject(LobjExcelApplication)) System.Runtime.InteropServices.Marshal.ReleaseComObject(LobjExcelApplication);
            }
        }
    }
}
