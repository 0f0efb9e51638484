/*
 * Synchronises a Word content control with content taken either from another content control or
 * from supplied OpenXML. The content is either replaced or appended after the control's existing
 * content. SychContentControlUsingFormattedText unhides and unlocks the target, copies the
 * content, and then restores the captured formatting, list numbering and styles according to the
 * variable's CopyParagraphFormatting flag. A finally block puts back the hidden and lock states.
 * The OpenXML helpers read a control's WordOpenXML, append a dummy paragraph after the last
 * top-level paragraph, or strip paragraphs with a given style. RemoveTemporaryParagraphText
 * searches backwards for a given string and deletes the match together with the next character.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Task = System.Threading.Tasks.Task;

namespace PriteZo.WELVANIX.ICM
{
    public static partial class Utility
    {
        /// <summary>
        /// Synch content control which is there in document
        /// </summary>
        /// <param name="PobjDocument"></param>
        /// <param name="PobjCurrentContentControl"></param>
        /// <param name="PsAction"></param>
        /// <param name="PobjVariables"></param>
        /// <param name="LobjContentControl"></param>
        /// <param name="PobjHeadingStyle"></param>
        /// <param name="PsOriginalStyle">Style to be used for synching current content Control</param>
        /// <param name="PsOpenXml">OpenXML for the content control to be synched</param>
        /// <returns></returns>
        public static string SychContentControlUsingFormattedText(Document PobjDocument, ContentControl PobjCurrentContentControl, 
            string PsAction, Model.Variables PobjVariables, ContentControl LobjContentControl, 
            List<string> PobjHeadingStyle = null, string PsOriginalStyle = "", string PsOpenXml = "")
        {
            // A null heading list becomes an empty list, so the Any() check in SetLastparaStyle
            // can run without a null check.
            if(PobjHeadingStyle == null)
            {
                PobjHeadingStyle = new List<string>();
            }
            // This value is returned to the caller. It is extended with the target control's title
            // only when it already holds text.
            string LsReplacedVariable = string.Empty;
            // The original lock state is remembered so the finally block can restore it whatever
            // path the method takes.
            bool libLockContentControlStatus = LobjContentControl.LockContentControl;
            // -2 is a sentinel for "hidden state not changed". It is distinct from Word's -1 and
            // 0, and the finally block restores the font only when the sentinel has been replaced.
            int libOldHiddenStatus = -2;

            // Error occured while trying to synch with Sponsor library
            //Check if is hidden
            const int WdHidden = -1; // Hidden Text
            // Font.Hidden reports -1 for hidden and 0 for visible. Any other value, such as the
            // one Word returns for a partly hidden range, leaves the hidden state untouched.
            const int WdNotHidden = 0; // Visible Text

            // Only a fully hidden range is made visible before editing. Its original value is
            // stored so it can be hidden again afterwards.
            if (LobjContentControl.Range.Font.Hidden == WdHidden)
            {
                libOldHiddenStatus = WdHidden;
                LobjContentControl.Range.Font.Hidden = WdNotHidden;
            }

            // The try/finally puts the hidden and lock states back even when copying or
            // reformatting throws.
            try
            {
                //Unlock the content control first
                LobjContentControl.LockContentControl = false;

                //Disable Track changes during synching
                if (Globals.ThisAddIn.MbIsWordImportInProgress == false && GetTrackRevisions())
                {
                    // Revision tracking is switched off only outside a Word import and only when
                    // GetTrackRevisions reports it on. This method does not switch it back on.
                    PobjDocument.TrackRevisions = false;
                }

                // With no source control the content counts as not placeholder text. A Replace
                // then takes the InsertXML branch.
                bool lbIsPlaceHolderText = PobjCurrentContentControl != null ? PobjCurrentContentControl.ShowingPlaceholderText : false;
                // The variable is found by the target control's title. Its CopyParagraphFormatting
                // and ResetNumberingOnSynch flags decide the formatting steps below.
                Model.Variable LobjVariable = GetVariableByContentControlTitle(PobjDocument, LobjContentControl.Title, PobjVariables);


                // Nested controls are unlocked with both lock flags, so replacing or clearing the
                // outer range can overwrite or delete them. ToList materialises the COM collection
                // before it is changed.
                LobjContentControl.Range.ContentControls.OfType<ContentControl>().ToList().ForEach(LobjCC =>
                {
                    LobjCC.LockContentControl = false;
                    LobjCC.LockContents = false;
                });

                //Data to hold the list style information
                ListTemplate LobjListStyle = null;
                // The default of no numbering means ReapplyListAndStyle has no list to restore
                // unless the target's list type is captured below.
                WdListType LobjListType = WdListType.wdListNoNumbering;

                //Data to hold paragraph style at paragraph manipulation
                Style LobjStyle = null;
                // These stay as new standalone objects unless one of the branches below overwrites
                // them. In the copy-formatting branch with no source control, this blank format is
                // what gets assigned back at the end.
                ParagraphFormat LobjParagraphFormatPriorToUpdate = new ParagraphFormat();
                Font LobjFontPriorToUpdate = new Font();
                //Manage multilevel heading list
                Style LobjSecondaryStyle = null;
                // When formatting is not copied from the source, the target's own list template,
                // list type, paragraph format, font and styles are captured. They are reapplied
                // after the new content lands.
                if (LobjVariable.CopyParagraphFormatting == false)
                {
                    LobjListStyle = LobjContentControl.Range.ListFormat.ListTemplate;
                    LobjListType = LobjContentControl.Range.ListFormat.ListType;
                    LobjParagraphFormatPriorToUpdate = GetParagraphFormat(LobjContentControl);
                    LobjFontPriorToUpdate = GetFont(LobjContentControl);
                    try
                    {
                        // Range.Style may throw or return something other than a Style. Either
                        // case leaves the style null.
                        LobjStyle = LobjContentControl.Range.Style as Style;
                    }
                    catch (Exception)
                    {

                    }
                    try
                    {
                        // The first paragraph's style is captured separately as the secondary
                        // style, with the same failure handling as above.
                        LobjSecondaryStyle = LobjContentControl.Range.Paragraphs.First.Style as Style;
                    }
                    catch (Exception)
                    {

                    }
                }
                else
                {
                    // When copying formatting, the source's paragraph format is used but the
                    // target keeps its own alignment.
                    if (PobjCurrentContentControl != null)
                    {
                        LobjParagraphFormatPriorToUpdate = GetParagraphFormat(PobjCurrentContentControl);
                        // If there is no source control, the blank format created earlier is kept.
                        LobjParagraphFormatPriorToUpdate.Alignment = LobjContentControl.Range.ParagraphFormat.Alignment;
                    }
                }

                // Only the exact, case-sensitive action "Replace" replaces content. Every other
                // action appends.
                if (PsAction.Equals("Replace"))
                {
                    // Tables are removed from the target before the new content is inserted.
                    RemoveTables(LobjContentControl);

                    // Logging
                    Framework.Client.Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, System.Reflection.MethodBase.GetCurrentMethod().Name, Properties.Resources.InsertXML_Started, Framework.Client.Utils.LogLevel.Info);

                    // During an import the visual-indicator routine does the insertion instead. It
                    // reads the source's ShowingPlaceholderText, so a source control is required
                    // here.
                    if (Globals.ThisAddIn.MbIsImport)
                    {
                        ApplyVisualIndicatorForImportedContent(PobjDocument, LobjContentControl, PobjCurrentContentControl, PsAction,
                PobjCurrentContentControl.ShowingPlaceholderText, "", PobjHeadingStyle, PsOriginalStyle);
                    }
                    else
                    {
                        // A source showing placeholder text empties the target rather than copying
                        // the placeholder into it.
                        if (lbIsPlaceHolderText == false)
                        {
                            if (PobjCurrentContentControl != null)
                            {
                                //Replace the same using Interopservice
                                LobjContentControl.Range.FormattedText = PobjCurrentContentControl.Range.FormattedText;
                            }
                            else
                            {
                                // Missing.Value fills InsertXML's optional transform argument
                                // through COM interop.
                                object misValue = System.Reflection.Missing.Value;
                                // PsOpenXml is used only when no source control was passed.
                                LobjContentControl.Range.InsertXML(PsOpenXml, ref misValue);
                            }
                        }
                        else
                        {
                            //No Need to replace the actual value
                            LobjContentControl.Range.Text = string.Empty;
                        }
                    }

                    // Logging
                    Framework.Client.Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, System.Reflection.MethodBase.GetCurrentMethod().Name, Properties.Resources.InsertXML_Ended, Framework.Client.Utils.LogLevel.Info);

                    if (string.IsNullOrEmpty(LsReplacedVariable) == false)
                    {
                        // The target's title is appended directly, with no separator, after the
                        // existing text.
                        LsReplacedVariable = string.Format("{0}{1}", LsReplacedVariable, LobjContentControl.Title);
                    }
                }
                else
                {
                    if (Globals.ThisAddIn.MbIsImport)
                    {
                        ApplyVisualIndicatorForImportedContent(PobjDocument, LobjContentControl, PobjCurrentContentControl, PsAction,
                PobjCurrentContentControl.ShowingPlaceholderText, "", PobjHeadingStyle, PsOriginalStyle);
                    }
                    else
                    {
                        // The collapsed range sits at the end of the control's content. A new
                        // paragraph is added there and then replaced by the source's formatted
                        // text, so the content lands after what is already in the control.
                        Range LobjRange = PobjDocument.Range(LobjContentControl.Range.End, LobjContentControl.Range.End);
                        LobjRange.InsertParagraphBefore();
                        LobjRange.FormattedText = PobjCurrentContentControl.Range.FormattedText;
                    }

                    // When the source shows placeholder text, the target takes the same
                    // placeholder. It uses the source's placeholder building block value, or the
                    // range text without its trailing carriage return when there is none.
                    if (lbIsPlaceHolderText == true)
                    {
                        //Set the source library content control present as a place holder in ST
                        string lsTrimmedString = PobjCurrentContentControl.PlaceholderText != null ? PobjCurrentContentControl.PlaceholderText.Value : PobjCurrentContentControl.Range.Text.TrimEnd('\r');
                        LobjContentControl.SetPlaceholderText(Text: lsTrimmedString); //trim enter added by ms word;
                    }
                }

                // List numbering is restarted only during a Word import and only when the variable
                // asks for it.
                if(LobjVariable.ResetNumberingOnSynch && Globals.ThisAddIn.MbIsWordImportInProgress)
                {
                    ResetListNumbering(LobjContentControl);
                }

                // The formatting captured before the update is reapplied here, so the target keeps
                // its own look and ignores the source's.
                if(LobjVariable.CopyParagraphFormatting == false)
                {
                    //Apply the list style to remove inconsistency between actual and particular library replaced
                    ReapplyListAndStyle(LobjContentControl, LobjStyle, LobjListStyle, LobjListType, LobjParagraphFormatPriorToUpdate, LobjFontPriorToUpdate, LobjSecondaryStyle);
                }
                else
                {
                    // Sync the last para style                    
                    if (PsAction.Equals("Replace"))
                    {
                        // Only a Replace synchronises the last paragraph's style with the source.
                        // An append goes straight to the format assignment.
                        SetLastparaStyle(PobjCurrentContentControl, LobjContentControl, PobjHeadingStyle, PsOriginalStyle);
                    }

                    //Apply paragraph formatting before replace
                    LobjContentControl.Range.ParagraphFormat = LobjParagraphFormatPriorToUpdate;
                }

                return LsReplacedVariable;
            }
            finally
            {
                //If old value is changed, reset
                if (libOldHiddenStatus != -2)
                {
                    // Only -1 can have been stored, so this re-hides text that was fully hidden
                    // before the update.
                    LobjContentControl.Range.Font.Hidden = libOldHiddenStatus;
                }
                //Lock it again
                LobjContentControl.LockContentControl = libLockContentControlStatus;
            }
        }

        /// <summary>
        /// Makes the target's last paragraph match the source's last-paragraph style, or the
        /// caller's PsOriginalStyle when one is given. It also rebuilds list numbering for a
        /// non-heading body paragraph. A different source style is applied via Normal first, so it
        /// is applied from a plain base. Every error inside the try is swallowed, which leaves
        /// whatever styles were set up to that point.
        /// </summary>
        private static void SetLastparaStyle(ContentControl PobjCurrentContentControl, ContentControl LobjContentControl, List<string> PobjHeadingStyle, string PsOriginalStyle)
        {
            // NameLocal is the style name in the user's interface language, so both names are
            // compared in the same form.
            string LsTargetStyle = (LobjContentControl.Range.Paragraphs.Last.Style as Style).NameLocal;
            string LsOriginalStyle = string.Empty;

            if (PobjCurrentContentControl != null)
            {
                // Without a source control the source style stays empty, and the first step below
                // is skipped.
                LsOriginalStyle = (PobjCurrentContentControl.Range.Paragraphs.Last.Style as Style).NameLocal;
            }

            try
            {
                // The style is changed only when the source has a style name and it differs from
                // the target's style.
                if (string.IsNullOrEmpty(LsOriginalStyle) == false && LsOriginalStyle != LsTargetStyle)
                {
                    LobjContentControl.Range.Paragraphs.Last.Style = "Normal";
                    LobjContentControl.Range.Paragraphs.Last.Style = LsOriginalStyle;
                }

                // Numbering is copied only when the source has more than one paragraph and the
                // target's last paragraph is body text. Neither style may appear in the heading
                // list. For example, a source ending in a bulleted "ListPara" paragraph gets
                // bullets applied to the target's last paragraph.
                if (PobjCurrentContentControl != null &&
                    PobjCurrentContentControl.Range.Paragraphs.Count > 1 &&
                    LobjContentControl.Range.Paragraphs.Last.Range.ParagraphFormat.OutlineLevel.Equals(WdOutlineLevel.wdOutlineLevelBodyText) &&
                    PobjHeadingStyle.Any(x => x.Equals(LsOriginalStyle) || x.Equals(LsTargetStyle)) == false)
                {
                    WdListType LobjPreviousListType = PobjCurrentContentControl.Range.Paragraphs.Last.Range.ListFormat.ListType;
                    if (LobjPreviousListType != WdListType.wdListNoNumbering)
                    {
                        LobjContentControl.Range.Paragraphs.Last.Style = "Normal";
                        // The source's list template and type are passed to the three-argument
                        // overload, which chooses default numbering, default bullets or the
                        // template.
                        ReapplyListAndStyle(LobjContentControl.Range.Paragraphs.Last.Range, PobjCurrentContentControl.Range.Paragraphs.Last.Range.ListFormat.ListTemplate, LobjPreviousListType);
                    }
                }

                //Apply original style
                if (string.IsNullOrEmpty(PsOriginalStyle) == false)
                {
                    LobjContentControl.Range.Paragraphs.Last.Style = PsOriginalStyle;
                }
                else
                {
                    LobjContentControl.Range.Paragraphs.Last.Style = LsOriginalStyle;
                }
               
            }
            catch
            {

            }
        }

        /// <summary>
        /// Applies list formatting to a range from a captured list type. Numbered-only uses Word's
        /// default numbering, bullets use the default bullets, and every other numbered type
        /// applies the given template. That template continues the previous list from this point
        /// forward. A no-numbering type does nothing, and failures are logged rather than thrown.
        /// </summary>
        public static void ReapplyListAndStyle(Range LobjRange, ListTemplate LobjListStyle, WdListType LobjListType)
        {
            // Logging
            Framework.Client.Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.ReapplyListAndStyle, Properties.Resources.ReapplyListAndStyle_Started, Framework.Client.Utils.LogLevel.Info);

            try
            {
                if (LobjListType != WdListType.wdListNoNumbering)
                {
                    if (LobjListType == WdListType.wdListListNumOnly)
                    {
                        LobjRange.ListFormat.ApplyNumberDefault(WdDefaultListBehavior.wdWord10ListBehavior);
                    }
                    else if (LobjListType == WdListType.wdListBullet)
                    {
                        LobjRange.ListFormat.ApplyBulletDefault(DefaultListBehavior: WdDefaultListBehavior.wdWord10ListBehavior);
                    }
                    else
                    {
                        LobjRange.ListFormat.ApplyListTemplateWithLevel(ListTemplate: LobjListStyle, ContinuePreviousList: true, ApplyTo: WdListApplyTo.wdListApplyToThisPointForward, DefaultListBehavior: WdDefaultListBehavior.wdWord10ListBehavior);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logging
                Framework.Client.Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.ReapplyListAndStyle, ex.ToString(), Framework.Client.Utils.LogLevel.Error);
            }

            // Logging
            Framework.Client.Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.ReapplyListAndStyle, Properties.Resources.ReapplyListAndStyle_Ended, Framework.Client.Utils.LogLevel.Info);
        }

        #region Open XML

        /// <summary>
        /// Appends a paragraph with fixed text to the parent of the last qualifying w:p node, and
        /// sets PbAddExtraNode only when that node exists. The document is changed in place and is
        /// also returned. For example, with a body holding p, p and then sectPr, the second p
        /// qualifies because its next sibling is not a paragraph. The new paragraph is then added
        /// at the end of the body.
        /// </summary>
        public static XmlDocument UpdateOpenXML(ref XmlDocument PobjXmlDocument, out bool PbAddExtraNode)
        {
            PbAddExtraNode = false;
            string LsNameSpaceForW = @"http://schemas.openxmlformats.org/wordprocessingml/2006/main";
            // Prefix "w" is bound to the WordprocessingML main namespace so XPath can find
            // paragraphs anywhere in the package.
            XmlNamespaceManager LobjXmlNameSpace = new XmlNamespaceManager(new NameTable());
            LobjXmlNameSpace.AddNamespace("w", LsNameSpaceForW);

            //Get paragraphs
            XmlNodeList LobjParaNodeCol = PobjXmlDocument.SelectNodes("//w:p", LobjXmlNameSpace);

            // The new paragraph, run and text nodes are created by this document, which lets them
            // be appended to it.
            XmlNode LobjNewPara = PobjXmlDocument.CreateNode(XmlNodeType.Element, "w", "p", LsNameSpaceForW);
            XmlNode LobjNewWordNode = null;
            // The chained assignment leaves LobjNewWordNode pointing at the run and then at the
            // text node. The text is therefore set on w:t.
            LobjNewPara.AppendChild(LobjNewWordNode = PobjXmlDocument.CreateNode(XmlNodeType.Element, "w", "r", LsNameSpaceForW));
            LobjNewWordNode.AppendChild(LobjNewWordNode = PobjXmlDocument.CreateNode(XmlNodeType.Element, "w", "t", LsNameSpaceForW));
            LobjNewWordNode.InnerText = "tEXt tO bE Removed";

            //Removho changes releted issue occured during handling list with empty last para

            XmlNode LobjLastPara = LobjParaNodeCol.OfType<XmlNode>().LastOrDefault(LobjPara => LobjPara.LocalName.Equals("p") && LobjPara.ParentNode.LocalName.Equals(Properties.Resources.TextBox_Content) == false && (LobjPara.NextSibling == null || LobjPara.NextSibling.LocalName.Equals("p") == false));
            if (LobjLastPara != null)
            {
                PbAddExtraNode = true;
                //Microsoft Word has found a problem with content that it can fix
                LobjLastPara.ParentNode.AppendChild(LobjNewPara);
            }

            return PobjXmlDocument;
        }

        /// <summary>
        /// Matches the element itself and all descendants with the given local name in the
        /// WordprocessingML namespace, for example "p" for paragraphs.
        /// </summary>
        public static IEnumerable<XElement> GetWordElementDescendent(this XElement PobjElement, string PsElementName)
        {
            return PobjElement.DescendantsAndSelf("{http://schemas.openxmlformats.org/wordprocessingml/2006/main}" + PsElementName);
        }

        /// <summary>
        /// Returns a control's WordOpenXML with a dummy paragraph appended via UpdateOpenXML, and
        /// returns the unchanged XML through PsContentBeforeDummyPara. For a control showing
        /// placeholder text, both are empty strings and every flag stays false.
        /// PbIsRecordingCustomRecord is always false here.
        /// </summary>
        public static string GetContentControlsContent(Document PobjDocument, ContentControl PobjContenControl, out string PsContentBeforeDummyPara, out bool PbAddedExtraNode, out bool PbIsValidXML, out bool PbIsRecordingCustomRecord)
        {
            // Logging
            Framework.Client.Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.GetContentControlsContent, Properties.Resources.Get_OpenXML_Content_Started, Framework.Client.Utils.LogLevel.Info);

            PbAddedExtraNode = false;
            PbIsValidXML = false;
            PbIsRecordingCustomRecord = false;

            Range LobjRange = PobjContenControl.Range;

            bool lbIsPlaceHolderText = PobjContenControl.ShowingPlaceholderText;
            // Logging
            Framework.Client.Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.GetContentControlsContent, Properties.Resources.Get_WordOpenXML_Started, Framework.Client.Utils.LogLevel.Info);

            // WordOpenXML returns the range as a flat XML package string, which is what LoadXml
            // parses below.
            string lsOpenXMLTOInsert = lbIsPlaceHolderText == true ? "" : LobjRange.WordOpenXML;

            // Logging
            Framework.Client.Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.GetContentControlsContent, Properties.Resources.Get_WordOpenXML_Ended, Framework.Client.Utils.LogLevel.Info);
            PsContentBeforeDummyPara = lsOpenXMLTOInsert;

            if (lbIsPlaceHolderText == false)
            {
                
                string LsNameSpaceForW = @"http://schemas.openxmlformats.org/wordprocessingml/2006/main";
                NameTable LobjNameTable = new NameTable();
                XmlNamespaceManager LobjXmlNameSpace = new XmlNamespaceManager(LobjNameTable);
                LobjXmlNameSpace.AddNamespace("w", LsNameSpaceForW);
                // The document shares the name table of the namespace manager built just above.
                XmlDocument LobjXmlDocument = new XmlDocument(LobjNameTable);
                LobjXmlDocument.LoadXml(lsOpenXMLTOInsert);
                // PbIsValidXML becomes true only after LoadXml succeeds. Malformed XML throws out
                // of this method.
                PbIsValidXML = true;
                lsOpenXMLTOInsert = UpdateOpenXML(ref LobjXmlDocument, out PbAddedExtraNode).InnerXml;
            }

            // Logging
            Framework.Client.Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.GetContentControlsContent, Properties.Resources.Get_OpenXML_Content_Ended, Framework.Client.Utils.LogLevel.Info);
            return lsOpenXMLTOInsert;
        }

        /// <summary>
        /// Deletes a range inside a rich text content control and, unless the range ends at the
        /// control's end, the single character after it. The flag is set only when both steps
        /// finish. Other control types are left untouched, and any exception is shown in a message
        /// box instead of being thrown.
        /// </summary>
        private static void DeleteRangeAndNextParagraph(Range PobjRange, ContentControl PobjContentControl, string PsTextToCompare, ref bool LbIsTextRemoved)
        {
            try
            {
                if (PobjRange.ParentContentControl.Type == WdContentControlType.wdContentControlRichText)
                {
                    // After Delete the range collapses at its start, so the next call removes the
                    // character that followed the deleted text.
                    PobjRange.Delete();

                    if (PobjRange.End != PobjContentControl.Range.End)
                    {
                        PobjRange.Delete(WdUnits.wdCharacter, 1);
                    }
                    LbIsTextRemoved = true;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Finds the first element with the given WordprocessingML name, including the element
        /// itself. It returns the value of that element's first attribute with the given name in
        /// the same namespace. If either the element or the attribute is missing, it returns an
        /// empty string.
        /// </summary>
        public static string GetWordElementAttribute(this XElement element, string elementName, string attributeName)
        {
            var paragraphDescendent = element.DescendantsAndSelf("{http://schemas.openxmlformats.org/wordprocessingml/2006/main}" + elementName);
            if (paragraphDescendent.Any())
            {
                var descendent = paragraphDescendent.FirstOrDefault();
                var attr = descendent.Attributes("{http://schemas.openxmlformats.org/wordprocessingml/2006/main}" + attributeName);
                if (attr.Any())
                {
                    return attr.FirstOrDefault().Value;
                }
            }
            return "";
        }
        
        /// <summary>
        /// Collects every paragraph at or under the element whose style attribute equals the
        /// CPT_Instructional resource. The style comes from the first matching style element found
        /// inside each paragraph. Nested paragraphs are checked on their own, so a table yields its
        /// matching cell paragraphs.
        /// </summary>
        private static List<XElement> ConvertWordParaToInstance(XElement PobjElement)
        {
            List<XElement> LobjElementCol = new List<XElement>();
            IEnumerable<XElement> paraDescendent = PobjElement.GetWordElementDescendent("p");
            List<string> text = new List<string>();
            string style = Properties.Resources.NA;

            foreach (var para in paraDescendent)
            {
                style = para.GetWordElementAttribute(Properties.Resources.Paragraph_Style, Properties.Resources.Val);
                IEnumerable<XElement> wordElement = para.GetWordElementDescendent("t");

                // An empty style means the paragraph has no style element or no value attribute,
                // so it is never collected.
                if (string.IsNullOrEmpty(style) == false && style.Equals(Properties.Resources.CPT_Instructional))
                {
                    LobjElementCol.Add(para);
                }

                if (wordElement.Any())
                {
                    // The run texts of each paragraph are joined with spaces into a local list.
                    List<string> LobjWordVal = new List<string>();
                    foreach (var word in wordElement)
                    {
                        LobjWordVal.Add(word.Value);
                    }
                    var LsVal = string.Join(" ", LobjWordVal);
                    text.Add($"{LsVal}");
                }
            }

            return LobjElementCol;
        }

        /// <summary>
        /// Parses a library control's WordOpenXML and removes every paragraph styled with the
        /// CPT_Instructional resource. It returns the remaining XML, or an empty string when no
        /// text is left or when parsing fails; failures are logged.
        /// </summary>
        public static string UpdateOpenXMLTOAppend(ContentControl PobLibraryContentControl)
        {
            try
            {
                XElement xmlElement = XElement.Parse(PobLibraryContentControl.Range.WordOpenXML);
                // ToList runs every query before anything is removed, so removal does not disturb
                // the lazy descendant enumeration.
                var list = xmlElement.GetWordElementDescendent(Properties.Resources.Body).Elements().Select(para => ConvertWordParaToInstance(para)).ToList();

                list.ForEach(Lobjlist => Lobjlist.ForEach(LobjEle => LobjEle.Remove()));

                // XElement.Value joins all text nodes in the package. When nothing remains after
                // removal, an empty string is returned instead of the XML.
                return string.IsNullOrEmpty(xmlElement.Value) ? "" : xmlElement.ToString();
            }
            catch (Exception ex)
            {
                Framework.Client.Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, nameof(UpdateOpenXMLTOAppend), ex.Message, Framework.Client.Utils.LogLevel.Error);
            }

            return "";
        }

        #endregion Open XML

        //InsertXML throws an exception while performing Synch
        public static bool RemoveTemporaryParagraphText(Document PobjDocument, Range PobjRange, string PsSearchString, ContentControl PobjContentControl)
        {
            // Logging
            Framework.Client.Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.RemoveTemporaryParagraphText, Properties.Resources.RemoveTemporaryParagraphText_Started, Framework.Client.Utils.LogLevel.Info);

            // The result stays false unless DeleteRangeAndNextParagraph actually removes the text.
            bool lsIsTextRemoved = false;

            Find lobjFind = PobjRange.Find;
            // With Format set to true, these auto-spacing values also become part of what the
            // search must match.
            lobjFind.ParagraphFormat.SpaceBeforeAuto = 0;
            lobjFind.ParagraphFormat.SpaceAfterAuto = 0;
            lobjFind.Text = PsSearchString;
            // Execute is called without a Replace argument, so this replacement text is never
            // applied. Deletion is done separately.
            lobjFind.Replacement.Text = string.Empty;
            // The search runs backward and wraps around, and it is case-sensitive and whole-word.
            lobjFind.Forward = false;
            lobjFind.Wrap = WdFindWrap.wdFindContinue;
            lobjFind.Format = true;
            lobjFind.MatchCase = true;
            lobjFind.MatchWholeWord = true;
            lobjFind.MatchWildcards = false;
            lobjFind.MatchSoundsLike = false;
            lobjFind.MatchAllWordForms = false;
            lobjFind.Execute();
            // A successful Find moves PobjRange onto the match.
            if (lobjFind.Found)
            {
                //Make sure the range is the paragraph which is to be removed not other
                if (PobjRange.Text.Equals(PsSearchString) == false)
                {
                    //Excecute search
                    if (lobjFind.Execute() && lobjFind.Found)
                    {
                        DeleteRangeAndNextParagraph(PobjRange, PobjContentControl, PsSearchString, ref lsIsTextRemoved);
                    }
                }
                else
                {
                    DeleteRangeAndNextParagraph(PobjRange, PobjContentControl, PsSearchString, ref lsIsTextRemoved);
                }

            }
            // Logging
            Framework.Client.Utils.Logger.Log(MobjLog, Properties.Resources.ICM_AddIn_DialogCaption, Properties.Resources.RemoveTemporaryParagraphText, Properties.Resources.RemoveTemporaryParagraphText_Ended, Framework.Client.Utils.LogLevel.Info);
            // True only when a match was found inside a rich text control and deleted.
            return lsIsTextRemoved;
        }
    }
}
