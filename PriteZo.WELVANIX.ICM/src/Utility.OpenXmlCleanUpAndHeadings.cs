using log4net;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Text;
using Word = Microsoft.Office.Interop.Word;
using System.Windows.Forms;
using System.IO;
using System.Xml.Linq;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Properties;
using System.Xml;
using System.Drawing;
using System.Windows.Media.Imaging;

namespace PriteZo.WELVANIX.ICM
{
    public static partial class Utility
    {
        #region PublicFunctions
        /// <summary>
        /// This function returns the Parent content control of the range being passed by checkin if the parent content control has same title as the content control title passed
        /// if ny title is passed otherwise it returns the one of the content controls present in the range
        /// </summary>
        /// <param name="PobjRange">Area of the document for which the parent content control is to be fetched</param>
        /// <param name="PsContentControlTitle">Name of the content control to match</param>
        /// <returns>Returns matched content control</returns>
        public static Word.ContentControl GetParentContentControlFromRange(Word.Range PobjRange, string PsContentControlTitle = "", bool PbCheckForNestedRange = false)
        {
            Word.ContentControl LobjParentContentControl = null;
            int LiContentControlsCount = 0;
            // The enclosing control is used only when the range holds no controls of its own.
            if (PobjRange.ContentControls.Count == 0)
            {

                LobjParentContentControl = PobjRange.ParentContentControl;
            }
            if (LobjParentContentControl == null)
            {
                
                // The count is set only on this path. When the parent came from
                // ParentContentControl it stays 0, so the nested walk below never runs in that
                // case.
                if ((LiContentControlsCount = PobjRange.ContentControls.Count) > 0)
                {
                    LobjParentContentControl = PobjRange.ContentControls.OfType<Word.ContentControl>().FirstOrDefault();
                }
            }

            // A case-insensitive title match returns at once and skips the nested walk. An empty
            // title on either side never matches.
            if (LobjParentContentControl != null && (!string.IsNullOrEmpty(PsContentControlTitle) && !string.IsNullOrEmpty(LobjParentContentControl.Title) && LobjParentContentControl.Title.Equals(PsContentControlTitle, StringComparison.OrdinalIgnoreCase)))
            {
                return LobjParentContentControl;
            }

            // The nested walk runs only when the range itself holds more than one control.
            if (LobjParentContentControl != null & PbCheckForNestedRange && LiContentControlsCount > 1)
            {
                Word.ContentControl LobjChildCC = null;


                //For Nested CCs 
                do
                {
                    int LiParentCCStart = LobjParentContentControl.Range.Start;
                    int LiParentCCend = LobjParentContentControl.Range.End;
                    // A child qualifies only if it fills the current control, with each edge
                    // allowed to sit one position inside. For example, a parent spanning 10..50
                    // accepts a child spanning 11..49 but not 12..49. Excluding the current ID
                    // keeps the loop from picking itself, and the loop stops at the innermost such
                    // control.
                    LobjChildCC = LobjParentContentControl.Range.ContentControls.OfType<Word.ContentControl>().Where(LobjCC => !LobjCC.ID.Equals(LobjParentContentControl.ID) && (LiParentCCStart == LobjCC.Range.Start || LiParentCCStart == (LobjCC.Range.Start - 1)) && (LiParentCCend == LobjCC.Range.End || LiParentCCend == (LobjCC.Range.End + 1))).FirstOrDefault();
                    if (LobjChildCC != null)
                    {
                        LobjParentContentControl = LobjChildCC;
                    }
                } while (LobjChildCC != null);
            }

            return LobjParentContentControl;
        }


        /// <summary>
        /// This function returns the Parent content control of the passed selection and also it returns all the the top level parent content control  present in the seletion 
        /// </summary>
        /// <param name="LobjSelection">Selection fo the document for which the content control is to be fetched</param>
        /// <param name="PobjContentControlsInTheSelection">List of all the content controls present in the selection</param>
        /// <returns></returns>
        public static List<Word.ContentControl> GetParentContentControls(Word.Selection LobjSelection, List<Word.ContentControl> PobjContentControlsInTheSelection)
        {
            List<Word.ContentControl> LobjParentContentControls = new List<Word.ContentControl>();

            // With no controls inside the selection, the control enclosing the selection is used.
            // A null selection gives an empty list.
            if (PobjContentControlsInTheSelection.Count == 0 && LobjSelection != null && LobjSelection.Range.ParentContentControl != null)
            {
                LobjParentContentControls.Add(LobjSelection.Range.ParentContentControl);
            }
            else if (PobjContentControlsInTheSelection.Count == 1)
            {
                Word.ContentControl LobjParentContentControl = PobjContentControlsInTheSelection.FirstOrDefault();
                if (LobjParentContentControl != null)
                {
                    LobjParentContentControls.Add(LobjParentContentControl);
                }
            }
            else
            {
                // A control is kept if it has no parent, or if its parent is not also in the list.
                // For example, from A containing B, plus C, the result is A and C. A's parent may
                // lie outside the selection, and A is still kept.
                LobjParentContentControls = PobjContentControlsInTheSelection
                .Where(LobjCC => LobjCC.ParentContentControl == null || !LobjCC.ID.Equals(LobjCC.ParentContentControl.ID) && !PobjContentControlsInTheSelection.Any(LobjContentCtr => LobjContentCtr.ID.Equals(LobjCC.ParentContentControl.ID)))
                .ToList();
            }

            return LobjParentContentControls;
        }
        /// <summary>
        /// This function clean up list items and revision attribute from the XML
        /// </summary>
        /// <param name="PobjXDocument">XML that has to be cleaned up for list items and revision attributes</param>
        /// <returns>Returns updated XML</returns>
        public static XDocument CleanUpOpenXML(XDocument PobjXDocument)
        {
            //Calling to remove the unwanted nodes from the open XML
            if (!Globals.ThisAddIn.Application.Version.StartsWith(Resources.Addin_Version) && !Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord)
            {
                // The record starts only when the Word version does not begin with Addin_Version
                // and no custom record is already recording. This method never ends it.
                Globals.ThisAddIn.Application.UndoRecord.StartCustomRecord(Resources.CPTClipboardActionName);
            }

            XNamespace LobjWordMLNamespace = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

            //Removing all the rsid attributes under a particular section
            PobjXDocument.Descendants().Attributes(LobjWordMLNamespace + Resources.rsidTr).Remove();
            PobjXDocument.Descendants().Attributes(LobjWordMLNamespace + Resources.rsidSect).Remove();
            PobjXDocument.Descendants().Attributes(LobjWordMLNamespace + Resources.rsidRDefault).Remove();
            PobjXDocument.Descendants().Attributes(LobjWordMLNamespace + Resources.rsidR).Remove();
            PobjXDocument.Descendants().Attributes(LobjWordMLNamespace + Resources.rsidDel).Remove();
            PobjXDocument.Descendants().Attributes(LobjWordMLNamespace + Resources.rsidP).Remove();
            PobjXDocument.Descendants().Attributes(LobjWordMLNamespace + Resources.rsidRPr).Remove();
            PobjXDocument.Descendants().Attributes(LobjWordMLNamespace + Resources.rsidRoot).Remove();
            // This removes w:rsid elements themselves, where the lines above removed only the rsid
            // attributes.
            PobjXDocument.Descendants(LobjWordMLNamespace + Resources.rsid).Remove();

            // The passed document is changed in place, and the same instance is returned.
            PobjXDocument = RemoveExtraNodes(PobjXDocument);
            return PobjXDocument;
        }

        /// <summary>
        /// This function clean up list items and revision attribute from the XML String
        /// </summary>
        /// <param name="PsContent">XML that has to be cleaned up for list items and revision attributes</param>
        /// <returns>Returns updated XML String </returns>
        public static string CleanUpOpenXML(string PsContent)
        {
            if (!Globals.ThisAddIn.Application.Version.StartsWith(Resources.Addin_Version) && !Globals.ThisAddIn.Application.UndoRecord.IsRecordingCustomRecord)
            {
                // Same undo-record rule as the XDocument overload. The record starts before the
                // content is checked, so it also starts for empty or invalid input.
                Globals.ThisAddIn.Application.UndoRecord.StartCustomRecord(Resources.CPTClipboardActionName);
            }

            // Empty or invalid XML gives an empty string here, not the input.
            string LsResult = string.Empty;
            if (!string.IsNullOrEmpty(PsContent))
            {
                if (IsValidXml(PsContent))
                {
                    XDocument LXDocument = XDocument.Parse(PsContent);

                    XNamespace LobjWordMLNamespace = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

                    //Removing all the rsid attributes under a particular section
                    LXDocument.Descendants().Attributes(LobjWordMLNamespace + Resources.rsidTr).Remove();
                    LXDocument.Descendants().Attributes(LobjWordMLNamespace + Resources.rsidSect).Remove();
                    LXDocument.Descendants().Attributes(LobjWordMLNamespace + Resources.rsidRDefault).Remove();
                    LXDocument.Descendants().Attributes(LobjWordMLNamespace + Resources.rsidR).Remove();
                    LXDocument.Descendants().Attributes(LobjWordMLNamespace + Resources.rsidDel).Remove();
                    LXDocument.Descendants().Attributes(LobjWordMLNamespace + Resources.rsidP).Remove();
                    LXDocument.Descendants().Attributes(LobjWordMLNamespace + Resources.rsidRPr).Remove();
                    LXDocument.Descendants().Attributes(LobjWordMLNamespace + Resources.rsidRoot).Remove();
                    LXDocument.Descendants(LobjWordMLNamespace + Resources.rsid).Remove();

                    // XDocument.ToString leaves out the XML declaration and returns indented text.
                    LsResult = RemoveExtraNodes(LXDocument).ToString();
                }
            }
            return LsResult;
        }

        /// <summary>
        /// This function is used to remove extra nodes which are not required in the XML
        /// </summary>
        /// <param name="PobjXDocument">XML from which extra nodes are to be removed</param>
        /// <returns>XML after removal of extra nodes</returns>
        private static XDocument RemoveExtraNodes(XDocument PobjXDocument)
        {
            //Adding the styles and Labels that does not belongs to UI here
            List<string> LobjStylesCollection = new List<string>();
            LobjStylesCollection.Add(Resources.Word_EndNote);
            LobjStylesCollection.Add(Resources.Word_Settings);
            LobjStylesCollection.Add(Resources.Word_Footnotes);
            LobjStylesCollection.Add(Resources.Word_WebSerrings);
            LobjStylesCollection.Add(Resources.Endnotes);
            LobjStylesCollection.Add(Resources.Footnotes);
            LobjStylesCollection.Add(Resources.Word_FotnTable);
            LobjStylesCollection.Add(Resources.FontTable);

            // The matches are copied with ToList first, because the loop removes elements from the
            // same tree. Target is looked up as an attribute with no namespace, and element names
            // are compared by local name, ignoring case.
            foreach (XElement LobjEleme in PobjXDocument.DescendantNodes().OfType<XElement>().Where(LobjEle => LobjEle.Attribute(Resources.Target) != null || (LobjEle.Name.LocalName.Equals(Resources.Part, StringComparison.OrdinalIgnoreCase) || LobjEle.Name.LocalName.Equals(Resources.LatentStyles, StringComparison.OrdinalIgnoreCase))).ToList())
            {
                // The part name is read from the first attribute, so it only matches when the name
                // attribute comes first.
                if (LobjEleme.Name.LocalName.Equals(Resources.Part, StringComparison.OrdinalIgnoreCase) && LobjEleme.HasAttributes && LobjStylesCollection.Contains(LobjEleme.FirstAttribute.Value))
                {
                    // Every element under the same parent that is deep-equal to this one is
                    // removed too, not just this instance.
                    LobjEleme.Parent.Descendants().Where(LobjElem => XNode.DeepEquals(LobjElem, LobjEleme)).Remove();
                }
                else if (LobjEleme.Attribute(Resources.Target) != null)
                {
                    XAttribute LobjTargetName = LobjEleme.Attribute(Resources.Target);
                    if (LobjStylesCollection.Contains(LobjTargetName.Value))
                    {
                        LobjEleme.Parent.Descendants().Where(LobjElem => XNode.DeepEquals(LobjElem, LobjEleme)).Remove();
                    }
                }
                else if (LobjEleme.Name.LocalName.Equals(Resources.LatentStyles, StringComparison.OrdinalIgnoreCase))
                {
                    // Latent style definitions are always removed, whatever their content.
                    LobjEleme.Parent.Descendants().Where(LobjElem => XNode.DeepEquals(LobjElem, LobjEleme)).Remove();
                }
            }
            return PobjXDocument;
        }

        /// <summary>
        /// This function accepts the OpenXML (XML String) and return the plain text
        /// </summary>
        /// <param name="PsOpenXML">OpenXML</param>
        /// <returns>Plain text</returns>
        public static string GetPlainTextFromOpenXML(string PsOpenXML)
        {
            //Word OpenXML Scheme URL
            string LsNamespaceUri = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

            //Stirng Builder object to store plain data
            StringBuilder LsbPlainText = new StringBuilder();

            //XML document object to load the XML string
            XmlDocument LobjXMLDoc = null;

            //Namespace manager object to get select children from XMLdocument 
            XmlNamespaceManager LobjXMLNamespaceManager = null;

            try
            {
                // The namespace manager and the document share one NameTable, so the "w" prefix
                // resolves in the XPath queries.
                NameTable LobjNameTable;
                LobjNameTable = new NameTable();
                LobjXMLNamespaceManager = new XmlNamespaceManager(LobjNameTable);
                LobjXMLNamespaceManager.AddNamespace("w", LsNamespaceUri);

                LobjXMLDoc = new XmlDocument(LobjNameTable);
                LobjXMLDoc.LoadXml(PsOpenXML);

            }
            catch
            {
                // If the input does not load as XML, it is returned unchanged as the "plain text".
                return PsOpenXML;
            }

            //Reads paragraphs from the xml
            XmlNodeList LobjxNodeParagraphs = LobjXMLDoc.SelectNodes("//w:p", LobjXMLNamespaceManager);


            StringBuilder LsbPlainTextPerParagraph = new StringBuilder();

            //Reads the paragraph one by one
            foreach (XmlNode LobjxnodeParagraph in LobjxNodeParagraphs)
            {
                // Skips paragraphs styled as placeholder text
                XmlNodeList LobjxNodeStylePH = LobjxnodeParagraph.SelectNodes(".//w:rStyle[@w:val='PlaceholderText']", LobjXMLNamespaceManager);
                // A single run styled PlaceholderText drops the whole paragraph, including its
                // real text, and no newline is added for it.
                if (LobjxNodeStylePH == null || LobjxNodeStylePH.Count == 0)
                {
                    //Loops thorugh runs one by one in a paragraph
                    foreach (XmlNode LobjxnodeTextRun in LobjxnodeParagraph.SelectNodes(".//w:t", LobjXMLNamespaceManager))
                    {
                        // Each run's text is moved into the result straight away, together with
                        // any newline left pending from earlier paragraphs.
                        LsbPlainTextPerParagraph.Append(LobjxnodeTextRun.InnerText);
                        LsbPlainText.Append(LsbPlainTextPerParagraph.ToString());
                        LsbPlainTextPerParagraph.Clear();
                    }

                    //After each paragraph adding a New Line Character
                    LsbPlainTextPerParagraph.Append(Environment.NewLine);
                }
            }
            return LsbPlainText.ToString();
        }

        /// <summary>
        /// This function fetches and sets the Useful links in a list
        /// </summary>
        /// <returns>list object of type UsefulLink</returns>
        public static List<UsefulLink> GetUsefulLinks()
        {
            List<UsefulLink> LobjUImodel = new List<UsefulLink>();
            // The cast gives null when the section is missing or of another type, and the result
            // is then an empty list.
            UsefulLinksConfigSection LobjUsefulLinksSection = ConfigurationManager.GetSection(Resources.UsefulLinks) as UsefulLinksConfigSection;
            if (LobjUsefulLinksSection != null)
            {
                if (LobjUsefulLinksSection.UsefulLinks != null)
                {
                    foreach (UsefulLinkConfigElement usefulLink in LobjUsefulLinksSection.UsefulLinks)
                    {
                        // Links keep their order in the configuration; DisplayOrder is copied but
                        // not used for sorting.
                        LobjUImodel.Add(new UsefulLink() { LinkTitle = usefulLink.Title, DisplayOrder = usefulLink.DisplayOrder, LinkURL = usefulLink.URL, LinkIcon = usefulLink.Icon });
                    }
                }
            }
            return LobjUImodel;
        }

        /// <summary>
        /// This function returns list of variables present in the selected content controls and also it returns unmanaged controls
        /// </summary>
        /// <param name="PobjVariables">Variables that are already added in the form</param>
        /// <param name="PobjSelectedContentControls">Selected content controls in the document</param>
        /// <param name="PobjUnmanagedControls">Unmanaged controls that are added in the form</param>
        /// <returns>List of variables that are present in the list and also add the unmanaged controls in the list PobjUnmanagedControls</returns>
        public static List<Variable> GetVariablesForSelectedContentControls(Variables PobjVariables, List<Word.ContentControl> PobjSelectedContentControls, List<Word.ContentControl> PobjUnmanagedControls)
        {

            List<Variable> LobjMatchingVairables = new List<Variable>();
            // Controls without a title are ignored entirely; they are neither matched nor reported
            // as unmanaged. Grouping by variable name means several controls for one variable give
            // a single lookup and a single entry.
            foreach (var LobjContentControl in PobjSelectedContentControls.Where(LobjCC => !string.IsNullOrEmpty(LobjCC.Title))
                .GroupBy(LobjCC => Utility.GetVariableNameFromTitle(LobjCC.Title)))
            {
                // Only names that start with the frmAddVariable_lblCPT prefix, ignoring case,
                // count as managed. A managed name with no matching variable is dropped and not
                // reported as unmanaged.
                if (!string.IsNullOrEmpty(LobjContentControl.Key) && LobjContentControl.Key.StartsWith(Resources.frmAddVariable_lblCPT, StringComparison.OrdinalIgnoreCase))
                {
                    Variable LobjMatchingVariable = GetVariableByContentControlTitle(LobjContentControl.Key, PobjVariables);
                    if (LobjMatchingVariable != null)
                    {
                        LobjMatchingVairables.Add(LobjMatchingVariable);
                    }
                }
                else
                {
                    // This adds to the caller's list, which is the second output of this method.
                    LobjContentControl.OfType<Word.ContentControl>().ToList().ForEach(LobjCC => { PobjUnmanagedControls.Add(LobjCC); });
                }
            }
            return LobjMatchingVairables;
        }

        /// <summary>
        /// Sets Style of the selected range
        /// </summary>
        /// <param name="PsSelectedRangeListString">list string to be applied on selected range</param>
        /// <param name="PiListLevelNumber">list level to be applied on selected range</param>
        /// <param name="PobjRange">range on which the style has to be set</param>
        public static void SetStyleToRange(string PsSelectedRangeListString, int PiListLevelNumber, Word.Range PobjRange)
        {
            if (PobjRange != null && !string.IsNullOrEmpty(PsSelectedRangeListString))
            {
                // Nothing is done when the range already shows the same list string, compared
                // case-insensitively.
                if (PobjRange.ListFormat == null || (string.IsNullOrEmpty(PobjRange.ListFormat.ListString) || !PsSelectedRangeListString.Equals(PobjRange.ListFormat.ListString, StringComparison.OrdinalIgnoreCase)))
                {
                    int LiResult = 0;
                    double LdResult = 0.0;
                    Int16 LbiListLevel = 1;
                    // TryParse sets its out value to 0 on failure, so a level outside the Int16
                    // range reaches SetListLevel as 0, not 1.
                    Int16.TryParse(PiListLevelNumber.ToString(), out LbiListLevel);
                    // If ListString is Number, apply Number Style
                    if (Int32.TryParse(PsSelectedRangeListString, out LiResult) || Double.TryParse(PsSelectedRangeListString, out LdResult))
                    {
                        // Default numbering is applied only when the range is not yet in a list.
                        // An existing list keeps its format and only gets the new level.
                        if (PobjRange.ListFormat == null || string.IsNullOrEmpty(PobjRange.ListFormat.ListString))
                        {
                            PobjRange.ListFormat.ApplyNumberDefault(Type.Missing);
                        }
                        PobjRange.SetListLevel(LbiListLevel);
                    }
                    else // Else ListString is Bullet, apply Bullet Style
                    {
                        if (PobjRange.ListFormat == null || string.IsNullOrEmpty(PobjRange.ListFormat.ListString))
                        {
                            PobjRange.ListFormat.ApplyBulletDefault(Type.Missing);
                        }
                        PobjRange.SetListLevel(LbiListLevel);
                    }
                }
            }
        }

        /// <summary>
        /// This function gets the track revision mode flag of current document
        /// </summary>
        internal static bool GetTrackRevisions()
        {
            try
            {
                return Globals.ThisAddIn.Application.ActiveDocument.TrackRevisions;
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                // A COM failure is logged as a warning with a fixed message. Any failure reports
                // tracking as off.
                Logger.Log(MobjLog, "Utility", "GetTrackRevisions", Resources.ModernCommentsExceptionLogMessage, LogLevel.Warn, false);
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, "Utility", "GetTrackRevisions", ex, LogLevel.Error, false);
            }
            return false;
        }

        /// <summary>
        /// This function checks whether document is marked final or not
        /// </summary>
        /// <param name="PobjDocument">document to be validated</param>
        /// <returns>indicates if document is final or not</returns>
        public static bool IsFinalDocument(Word.Document PobjDocument)
        {

            bool LbIsFinal = false;
            try
            {
                // Any exception while reading Final is treated as "not final".
                LbIsFinal = PobjDocument.Final;
            }
            catch
            {//if document is protected and not editable, then below is thrown
                //"Word cannot modify this property because the document is read only"
            }
            return LbIsFinal;
        }


        /// <summary>
        /// This function checks whether document in the coauthoring session or not
        /// </summary>
        /// <param name="PobjDocument">document to be checked</param>
        /// <returns></returns>
        public static bool IsDocumentInCoAuthoring(Word.Document PobjDocument)
        {
            var CoAuthors = PobjDocument.CoAuthoring.Authors;
            // One author alone does not count as a co-authoring session; it takes more than one.
            return (CoAuthors != null && CoAuthors.OfType<Word.CoAuthor>().Count() > 1);
        }

        /// <summary>
        /// This function converts the bitmap image into WPF Bitmap image
        /// </summary>
        /// <param name="bitmap">Bitmap image</param>
        /// <returns>WPF Bitmap image object</returns>
        public static BitmapImage ToBitmapImage(this Bitmap bitmap)
        {
            using (var memory = new MemoryStream())
            {
                bitmap.Save(memory, System.Drawing.Imaging.ImageFormat.Png);
                // Save leaves the stream at its end, so it must be rewound before the image reads
                // it.
                memory.Position = 0;

                var bitmapimage = new BitmapImage();
                bitmapimage.BeginInit();
                bitmapimage.StreamSource = memory;
                // OnLoad decodes the image fully during EndInit, so it stays usable after the
                // stream is disposed on return.
                bitmapimage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapimage.EndInit();

                return bitmapimage;
            }
        }


        /// <summary>
        /// This function used to poppulate the headings in tree view control
        /// </summary>
        /// <param name="PobjHeadings">list of headings to poppulate in the tree view</param>
        /// <param name="PobjTreeView">object of tree view</param>
        public static void PopulateHeadingsTreeView(Headings PobjHeadings, TreeView PobjTreeView)
        {
            PobjTreeView.Nodes.Clear();
            string LsHeadingNodeName = string.Empty;
            int LiStartRange = 0;
            int LiHeadingsCount = 1, LiSubHeadingsCount = 1;
            foreach (Word.Paragraph PobjParagraph in Globals.ThisAddIn.Application.ActiveDocument.Paragraphs)
            {
                if (PobjParagraph.Next() == null)
                {
                    continue;
                }
                string LsParaGraphStyle = (PobjParagraph.get_Style() as Word.Style).NameLocal;
                if (LsParaGraphStyle == Properties.Settings.Default.Style_MainSection_Heading)
                {

                    string LsParaGraphText = PobjParagraph.Range.Text.TrimEnd('\r');
                    LsHeadingNodeName = LsParaGraphText;
                    LiStartRange = PobjParagraph.Next().Range.Start;
                    TreeNode LObjTreeNode = new TreeNode();
                    LObjTreeNode.Name = LsHeadingNodeName;
                    LObjTreeNode.Text = string.Format("{0}. {1}", LiHeadingsCount, LsParaGraphText);
                    // The section ends at whichever comes nearer, the next main heading or the
                    // next subheading. So a main heading's range covers only its text before its
                    // first subheading.
                    int LiEndRange = FindNextStyleRange(Globals.ThisAddIn.Application.ActiveDocument, PobjParagraph.Next().Range.Start, Properties.Settings.Default.Style_MainSection_Heading);
                    int LiJsonEndRange = FindNextStyleRange(Globals.ThisAddIn.Application.ActiveDocument, PobjParagraph.Next().Range.Start, Properties.Settings.Default.Style_SubSection_Heading);


                    if (LiEndRange > LiJsonEndRange)
                    {
                        // The stored end is the start of the last paragraph in the span. The tag
                        // holds start;end;list string;text;style;heading start, joined by ';'.
                        LiJsonEndRange = Globals.ThisAddIn.Application.ActiveDocument.Range(LiStartRange, LiJsonEndRange).Paragraphs.Last.Range.Start;
                        LObjTreeNode.Tag = string.Join(";", LiStartRange, LiJsonEndRange, PobjParagraph.Range.ListFormat.ListString, LsParaGraphText, LsParaGraphStyle, PobjParagraph.Range.Start);

                    }
                    else
                    {

                        LiEndRange = Globals.ThisAddIn.Application.ActiveDocument.Range(LiStartRange, LiEndRange).Paragraphs.Last.Range.Start;
                        LObjTreeNode.Tag = string.Join(";", LiStartRange, LiEndRange, PobjParagraph.Range.ListFormat.ListString, LsParaGraphText, LsParaGraphStyle, PobjParagraph.Range.Start);

                    }
                    // Titles are matched against the saved headings case-insensitively.
                    if (PobjHeadings.Heading.Any(Heading => LsParaGraphText.Equals(Heading.Title, StringComparison.OrdinalIgnoreCase)))
                    {
                        LObjTreeNode.Checked = true;
                    }
                    PobjTreeView.Nodes.Add(LObjTreeNode);
                    LiHeadingsCount += 1;
                    // Subheading numbering restarts under every main heading.
                    LiSubHeadingsCount = 1;
                }
                else if (LsParaGraphStyle == Properties.Settings.Default.Style_SubSection_Heading)
                {
                    // Headings are looked up by their text on the top level only. If two main
                    // headings share a text, subheadings are always added under the first one.
                    TreeNode[] LobjNode = string.IsNullOrEmpty(LsHeadingNodeName) ? new TreeNode[0] : PobjTreeView.Nodes.Find(LsHeadingNodeName, false);
                    string LsParaGraphText = PobjParagraph.Range.Text.TrimEnd('\r');

                    // A subheading whose main heading is not in the tree is left out.
                    if (LobjNode.Count() > 0)
                    {
                        TreeNode LobjSubHeadingNode = new TreeNode();


                        LiStartRange = PobjParagraph.Next().Range.Start; ;

                        int LiEndRange = FindNextStyleRange(Globals.ThisAddIn.Application.ActiveDocument, PobjParagraph.Next().Range.Start, Properties.Settings.Default.Style_MainSection_Heading);
                        int LiJsonEndRange = FindNextStyleRange(Globals.ThisAddIn.Application.ActiveDocument, PobjParagraph.Next().Range.Start, Properties.Settings.Default.Style_SubSection_Heading);

                        if (LiEndRange > LiJsonEndRange)
                        {
                            LiJsonEndRange = Globals.ThisAddIn.Application.ActiveDocument.Range(LiStartRange, LiJsonEndRange).Paragraphs.Last.Range.Start;
                            LobjSubHeadingNode.Tag = string.Join(";", LiStartRange, LiJsonEndRange, PobjParagraph.Range.ListFormat.ListString, LsParaGraphText, LsParaGraphStyle, PobjParagraph.Range.Start);

                        }
                        else
                        {

                            LiEndRange = Globals.ThisAddIn.Application.ActiveDocument.Range(LiStartRange, LiEndRange).Paragraphs.Last.Range.Start;
                            LobjSubHeadingNode.Tag = string.Join(";", LiStartRange, LiEndRange, PobjParagraph.Range.ListFormat.ListString, LsParaGraphText, LsParaGraphStyle, PobjParagraph.Range.Start);

                        }


                        LobjSubHeadingNode.Name = LsParaGraphText;
                        // The heading counter has already moved past the parent, hence the minus
                        // one. For example, the third subheading under the second heading shows
                        // "2.3. Text".
                        LobjSubHeadingNode.Text = string.Format("{0}.{1}. {2}", LiHeadingsCount - 1, LiSubHeadingsCount, LsParaGraphText);
                        // A subheading is checked if its own title was saved or its parent is
                        // checked.
                        if (PobjHeadings.Heading.Any(Heading => LsParaGraphText.Equals(Heading.Title, StringComparison.OrdinalIgnoreCase)) || LobjNode[0].Checked)
                        {
                            LobjSubHeadingNode.Checked = true;
                        }
                        LobjNode[0].Nodes.Add(LobjSubHeadingNode);
                        LiSubHeadingsCount += 1;
                    }
                    LobjNode = null;
                }
            }
        }

        /// <summary>
        /// This function checks / unchecks all the tree view nodes
        /// </summary>
        /// <param name="PobjTreeViewNodes">Tree view nodes</param>
        /// <param name="PbCheckFlag">flag to check unCheck the nodes</param>
        public static void CheckUncheckAllTreeViewNodes(TreeNodeCollection PobjTreeViewNodes, bool PbCheckFlag)
        {
            foreach (TreeNode LobjNode in PobjTreeViewNodes)
            {
                // Setting Checked raises the tree's check events for every node, including child
                // nodes.
                LobjNode.Checked = PbCheckFlag;
                if (LobjNode.Nodes.Count > 0)
                {
                    CheckUncheckAllTreeViewNodes(LobjNode.Nodes, PbCheckFlag);
                }
            }
        }

        /// <summary>
        /// This function checks whether a table can have Content control or not.
        /// </summary>
        /// <param name="PobjDocument">Document object</param>
        /// <param name="PobjTable">word table object.</param>
        /// <param name="PsContentControlTitle">Content control title</param>
        public static bool IsValidTableToAddContentControl(Word.Document PobjDocument, Word.Table PobjTable, string PsContentControlTitle)
        {
            bool LbTableContentControlFlag = false;
            if (PobjTable != null)
            {
                //Reading App Settings key to check whether it is a Synopsis table
                string LsSynopsisTableTitle = ConfigurationManager.AppSettings["SYNOPSIS_SECTION_TABLE_TITLE"];
                // When the setting is missing, or the table has another title, any non-null table
                // is accepted. A null table always gives false.
                if (!string.IsNullOrEmpty(LsSynopsisTableTitle) && !string.IsNullOrEmpty(PobjTable.Title) && PobjTable.Title.Equals(LsSynopsisTableTitle, StringComparison.OrdinalIgnoreCase))
                {
                    if (!GetKeyAttributeValueFromTitle(PsContentControlTitle))
                    {
                        LbTableContentControlFlag = false;
                    }
                    else
                    {
                        LbTableContentControlFlag = true;
                    }
                }
                else
                {
                    LbTableContentControlFlag = true;
                }
            }
            return LbTableContentControlFlag;
        }


        #endregion
    }
}
