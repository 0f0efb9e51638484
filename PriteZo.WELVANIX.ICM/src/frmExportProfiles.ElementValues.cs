#region Namespace
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Word = Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.Framework.ClientControls;
using Size = System.Drawing.Size;
using PriteZo.WELVANIX.ICM.Properties;
using WIN = System.Windows;
using System.Xml.Serialization;
using PriteZo.WELVANIX.ICM.Model;
using Pr = PriteZo.WELVANIX.ICM.Properties.Resources;
#endregion

namespace PriteZo.WELVANIX.ICM
{
    /// <summary>
    /// Winform class to facilitate creation of export profile.
    /// </summary>
    public partial class frmExportProfiles : Form
    {
        #region Standard Methods

        /// <summary>
        /// Method to add nodes in XML Document.
        /// If the linked element is not valid for multiple variable linked to the same element, only the
        /// value of the Linked element is set. If there are more than one variable mapped to the same XML Element
        /// XML structure for the child element used to be broken.
        /// E.g. Foll. are the variable which are mapped to the same parent element.
        /// clinicalTrial/studyInfo/studyType/maskingDetails/maskedRoles/assessor
        /// clinicalTrial/studyInfo/studyType/maskingDetails/maskedRoles/investigator
        /// clinicalTrial/studyInfo/studyType/maskingDetails/maskedRoles/participant
        /// clinicalTrial/studyInfo/studyType/maskingDetails/maskedRoles/personAnalyzingData
        /// clinicalTrial/studyInfo/studyType/maskingDetails/maskedRoles/careProvider.
        /// But solution for that will be to add another value to XML Element
        /// </summary>
        /// <param name="parentElement">Parent XML element on which change will be done.</param>
        /// <param name="titleDetails">List of TitleDetails.</param>
        /// <param name="document">Document reference.</param>
        /// <param name="includeFormatting">If true formatting must be included else not.</param>
        private void AddMultipleLinkedVariableInSingleNode(XElement parentElement, List<TitleDetails> titleDetails, Document document, bool includeFormatting)
        {
            if (parentElement.HasElements)
            {
                string parentNodeName = parentElement.Name.LocalName;
                string childNode = parentElement.Elements().FirstOrDefault().ToString();

                foreach (XElement childElement in parentElement.Elements().ToList())
                {
                    // Remove the XMl child Element. We need to add the whole Element again for every linked Variables.
                    childElement.Remove();
                }

                // Getting the XML Element of the parent element
                string elementToAdd = parentElement.ToString();

                foreach (TitleDetails element in titleDetails)
                {
                    // Getting the Sibling node of the parent node.
                    // We need to add parent node for every variables in the same level as
                    // previous linked parent node.
                    XElement siblingNode = parentElement.PreviousNode as XElement;

                    // Get the contentcontrol based on the title in the title list.
                    ContentControl contentControlDetails = Utility.GetContentControlsByTitle(document, element.ContentControlTitle).FirstOrDefault();
                    if (contentControlDetails != null)
                    {
                        XElement newElementToAdd = new XElement(XElement.Parse(elementToAdd));
                        XElement childNodeElement = new XElement(XElement.Parse(childNode));

                        // Get the text value from the Content control.
                        bool isCdata;
                        XText contentControlText = new XText(this.GetTextNode(document, parentElement, contentControlDetails, includeFormatting, out isCdata));
                        // Put the value in the child element.
                        if (childNodeElement.Attribute("Character") != null && childNodeElement.Attribute("Character").Value.Equals("@", StringComparison.OrdinalIgnoreCase))
                        {
                            childNodeElement.Add(contentControlText);

                            // Add the child element in the parent element.
                            newElementToAdd.Add(childNodeElement);

                            if (!includeFormatting)
                            {
                                RemoveAttributesOfElement(newElementToAdd, MsDefaultAttributes);
                            }

                            // Add the whole parent element after the sibling node, or before the
                            // parent element when no element precedes it.
                            if (siblingNode != null)
                            {
                                siblingNode.AddAfterSelf(newElementToAdd);
                            }
                            else
                            {
                                parentElement.AddBeforeSelf(newElementToAdd);
                            }
                        }
                    }
                }

                // Generally when XML element is added using XElement class, empty lines are added in XML.
                // So this will remove those line.
                foreach (XElement element in parentElement.Document.Descendants(parentNodeName).ToList().Where(items => !items.HasElements))
                {
                    element.Remove();
                }
            }
        }

        /// <summary>
        /// Sets content data to Linked element.
        /// </summary>
        /// <param name="PobjDocument">Current activedocument.</param>
        /// <param name="PbIncludeFormating">true if content to be added is with formatting
        /// else false.</param>
        /// <param name="LobjNewElement">XML Element which requires to be added at the XML Structure
        /// if currently the Linked Element doesn't have a location. This can be fetch from
        /// parent or other node if the other node is added to XML Document.</param>
        /// <param name="LobjLinkedElement">XML Element which has been referred to in
        /// the variable attribute for this current variable.</param>
        /// <param name="LobjTitleDetails">Title of the content control mapped to variable.
        /// Titles are in the format CPT:ParentIndex_ChildIndex</param>
        /// <param name="LobjCheckedVariable">Current variable selected in Export Profile</param>
        /// <returns>XElement</returns>
        private XElement SetValueToXElement(Document PobjDocument, bool PbIncludeFormating, XElement LobjNewElement, XElement LobjLinkedElement, TitleDetails LobjTitleDetails, ref int PiNum, char PsAlphabet, Model.Variable LobjCheckedVariable = null, string PsVariable = "")
        {
            List<XElement> LobjChildElements = new List<XElement>();
           string LsContentControlData = string.Empty;
            ContentControl LobjContentControl = Utility.GetContentControlsByTitle(PobjDocument, LobjTitleDetails.ContentControlTitle).FirstOrDefault();

            if (LobjContentControl != null)
            {
                bool IsCDATANode = false;
                LsContentControlData = GetTextNode(PobjDocument, LobjLinkedElement, LobjContentControl, PbIncludeFormating, out IsCDATANode);
            }

            if (LobjLinkedElement.HasElements)
            {
                XText LobjConditionalConditionText = new XText(LsContentControlData);

                LobjChildElements = GetChildElement(LobjLinkedElement, LobjChildElements);

                if (LobjChildElements.Count != 0)
                {
                    foreach (XElement LobjChildElement in LobjChildElements)
                    {
                        if (LobjChildElement.Attribute("Character") != null && LobjChildElement.Attribute("Character").Value.Equals("@", StringComparison.OrdinalIgnoreCase) && LobjTitleDetails.ParentIndex.Equals(1))
                        {
                            if (LobjTitleDetails.ChildIndex.Equals(1) || LobjTitleDetails.ChildIndex.Equals(0))
                            {
                                SetValueToElement(LobjChildElement, LobjConditionalConditionText, LobjContentControl, ref PiNum, PsAlphabet);
                            }
                            else
                            {
                                LobjNewElement = AddElementAtLocation(LobjNewElement, LobjLinkedElement);
                                XElement LobjMatchedElement = LobjNewElement.Descendants().OfType<XElement>().Where(LobjElement => LobjElement.Name.Equals(LobjChildElement.Name)).FirstOrDefault();
                                if (LobjMatchedElement != null)
                                {
                                    SetValueToElement(LobjMatchedElement, LobjConditionalConditionText, LobjContentControl, ref PiNum, PsAlphabet);
                                }
                            }
                        }
                        else if (LobjChildElement.Attribute("Character") != null && LobjChildElement.Attribute("Character").Value.Equals("@", StringComparison.OrdinalIgnoreCase))
                        {
                            LobjNewElement = AddElementAtLocation(LobjNewElement, LobjLinkedElement);
                            
                            XElement LobjAssignNewValueElement = LobjNewElement.Descendants().OfType<XElement>().Where(LobjElement => LobjElement.Name.Equals(LobjChildElement.Name)).FirstOrDefault();
                            if (LobjAssignNewValueElement != null)
                            {
                                SetValueToElement(LobjAssignNewValueElement, LobjConditionalConditionText, LobjContentControl, ref PiNum, PsAlphabet);
                            }
                        }
                        else if (!LobjChildElement.HasElements)
                        {
                            LobjNewElement = AddDataToParentElement(LobjNewElement, LobjLinkedElement, LobjTitleDetails, LsContentControlData, LobjContentControl, ref PiNum, PsAlphabet, false);
                        }

                        if (!PbIncludeFormating)
                        {
                            RemoveAttributesOfElement(LobjChildElement, MsDefaultAttributes);
                        }
                    }
                }
            }
            else
            {
                LobjNewElement = AddDataToParentElement(LobjNewElement, LobjLinkedElement, LobjTitleDetails, LsContentControlData, LobjContentControl, ref PiNum, PsAlphabet, false);
            }

            if (!string.IsNullOrEmpty(LsContentControlData))
            {
                if (LobjCheckedVariable != null)
                {
                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Resources.TextResultDetails, string.Format(Resources.frmExportProfile_Variable_Exported, LobjCheckedVariable.VariableName)));
                }
                else
                {
                    MobjBackgroundWorker.ReportProgress(0, new KeyValuePair<string, string>(Resources.TextResultDetails, string.Format(Resources.frmExportProfile_Variable_Exported, PsVariable)));
                }
            }

            return LobjNewElement;
        }

        /// <summary>
        /// Method to set content to Linked Element without specifying characters.
        /// </summary>
        /// <param name="LobjNewElement"> XML Element which requires to be added at the XML Structure
        /// if currently the Linked Element doesn't have a location. This can be fetch from
        /// parent or other node if the other node is added to XML Document.</param>
        /// <param name="LobjLinkedElement">XML Element which has been referred to in
        /// the variable attribute for this current variable.</param>
        /// <param name="LobjTitleDetails">Title of the content control mapped to variable.
        /// Titles are in the format CPT:ParentIndex_ChildIndex</param>
        /// <param name="PsContentControlData">Content Control data which is mapped to the variable.</param>
        /// <param name="PobjContentControl">Content Control object.</param>
        /// <param name="PbIsAddNewElement">True, if new element wll be added.</param>
        /// <returns>XElement</returns>
        private XElement AddDataToParentElement(XElement LobjNewElement, XElement LobjLinkedElement, TitleDetails LobjTitleDetails, string PsContentControlData, ContentControl PobjContentControl, ref int PiNum, char PsAlphabet, bool PbIsAddNewElement = false)
        {
            XText LobjConditionalConditionText = new XText(PsContentControlData);

            if ((LobjTitleDetails.ChildIndex.Equals(1) || LobjTitleDetails.ChildIndex.Equals(0))
               && LobjTitleDetails.ParentIndex.Equals(1) || !PbIsAddNewElement)
            {
                SetValueToElement(LobjLinkedElement, LobjConditionalConditionText, PobjContentControl, ref PiNum, PsAlphabet);
            }
            else
            {
                LobjNewElement = AddElementAtLocation(LobjNewElement, LobjLinkedElement);
                // Each element contains sibling so this will get the current element from the sibling.
                XElement LobjCurrentElement = LobjNewElement.DescendantsAndSelf().OfType<XElement>().Where(LobjElement => LobjElement.Name.Equals(LobjLinkedElement.Name)).FirstOrDefault();
                if (LobjCurrentElement != null)
                {
                    SetValueToElement(LobjCurrentElement, LobjConditionalConditionText, PobjContentControl, ref PiNum, PsAlphabet);
                }
            }

            return LobjNewElement;
        }

        /// <summary>
        /// Method to add a XML element at a location.
        /// </summary>
        /// <param name="PobjNewElement">XML element whnich requires to be added at the XML Structure
        /// if currently the Linked Element doesn't have a location. This can be fetch from
        /// parent or other node if the other node is added to XML Document.</param>
        /// <param name="PobjLinkedElement">XML Element which has been referred to in
        /// the variable attribute for this current variable.</param>
        /// <returns></returns>
        private static XElement AddElementAtLocation(XElement PobjNewElement, XElement PobjLinkedElement)
        {
            if (PobjNewElement == null)
            {
                PobjLinkedElement.AddAfterSelf(PobjLinkedElement);
                PobjNewElement = PobjLinkedElement.NextNode as XElement;
            }
            else
            {
                PobjNewElement.AddAfterSelf(PobjLinkedElement);
                PobjNewElement = PobjNewElement.NextNode as XElement;
            }
            return PobjNewElement;
        }

        /// <summary>
        /// Sets/Replaces the XValue of the  XML Element.
        /// </summary>
        /// <param name="PobjLinkedElement">XML Element which has been referred to in
        /// the variable attribute for this current variable.</param>
        /// <param name="PobjText">Content Control data which is mapped to the variable.</param>
        /// <param name="PobjContentControl">Content Control object.</param>
        private static void SetValueToElement(XElement PobjLinkedElement, XText PobjText, ContentControl PobjContentControl, ref int PiNum, char PsAlphabet)
        {
            if (PobjLinkedElement.Attribute("Formatting") != null && Convert.ToBoolean(PobjLinkedElement.Attribute("Formatting").Value))
            {
                Model.Variable LobjVariable = Utility.GetVariableByContentControlTitle(PobjContentControl.Title);
                string LsCharactersToReplaceTextWith = string.Empty;

                string LsVariableValue = string.Empty;
                StringBuilder LobjParaBuilder = new StringBuilder();
                Word.Paragraphs LobjDocumentParagraphs = PobjContentControl.Range.Paragraphs;

                if (!PobjContentControl.ShowingPlaceholderText)
                {
                    foreach (Word.Paragraph LobjContentControlParagraph in LobjDocumentParagraphs)
                    {
                        try
                        {
                            Style LobjStyle = LobjContentControlParagraph.Range.Style;
                            string LParaRange = LobjContentControlParagraph.Range.Text.Split('\a').FirstOrDefault();
                            LParaRange = LParaRange.Split('\r').FirstOrDefault();
                            LParaRange = ReplaceStrings(LParaRange);

                            switch (LobjStyle.NameLocal)
                            {
                                case "List Number":
                                case "CPT_List Number":
                                    LsCharactersToReplaceTextWith = $"{"   "}{Convert.ToString(PiNum)}{ ". "}{LParaRange}";
                                    PiNum++;
                                    break;
                                case "list:alpha":
                                    LsCharactersToReplaceTextWith = $"{"     "}{PsAlphabet}{ ". "}{LParaRange}";
                                    PsAlphabet++;
                                    break;
                                case "List Paragraph":
                                case "CPT_List Bullet":
                                    LsCharactersToReplaceTextWith = $"{"     - "}{LParaRange}";
                                    break;
                                default:
                                    LsCharactersToReplaceTextWith = $"{"   "}{LParaRange}";
                                    break;
                            }

                            LsCharactersToReplaceTextWith = $"{'\n'}{LsCharactersToReplaceTextWith}{'\n'}";

                            LobjParaBuilder.Append(LsCharactersToReplaceTextWith);
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "SetValueToElement", ex.ToString(), LogLevel.FATAL, true);
                        }
                    }

                    if (PobjLinkedElement.Attribute("Variables") != null)
                    {
                        LsVariableValue = PobjLinkedElement.Attribute("Variables").Value;
                        int startPosition = LsVariableValue.IndexOf(LobjVariable.VariableName);
                        LsVariableValue = LsVariableValue.Insert(startPosition, LobjParaBuilder.ToString());
                        LsVariableValue = LsVariableValue.Replace("\r", "&#xd;");
                        LsVariableValue = LsVariableValue.Replace("' '", string.Empty);
                        LsVariableValue = LsVariableValue.Replace("' ", string.Empty);
                        LsVariableValue = LsVariableValue.Replace("'", string.Empty);
                        PobjLinkedElement.SetAttributeValue("Variables", LsVariableValue);
                    }
                    else
                    {
                        PobjLinkedElement.SetValue(LobjParaBuilder.ToString());
                    }
                }
            }
            else
            {
                if (PobjLinkedElement.FirstNode is XText)
                {
                    PobjLinkedElement.FirstNode.ReplaceWith(PobjText);
                }
                else
                {
                    PobjLinkedElement.AddFirst(PobjText);
                }
            }
        }

        /// <summary>
        /// Returns list of child element of a XML Element.
        /// </summary>
        /// <param name="PobjLinkedElement">XML Element which has been referred to in
        /// the variable attribute for this current variable.</param>
        /// <param name="PobjChildElements">Lit of child element. For start pass an empty list</param>
        /// <returns></returns>
        private List<XElement> GetChildElement(XElement PobjLinkedElement, List<XElement> PobjChildElements)
        {
            foreach (XElement LobjChild in PobjLinkedElement.Elements())
            {
                if (LobjChild != null)
                {
                    PobjChildElements.Add(LobjChild);
                }
                if (LobjChild != null)
                {
                    GetChildElement(LobjChild, PobjChildElements);
                }
            }

            return PobjChildElements;
        }

        /// <summary>
        /// Private method to replace unwanted characters from the string.
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        static string ReplaceStrings(string xml)
        {
            if (xml == null || Settings.Default.XmlStringReplacements == null)
            {
                return null;
            }

            Settings.Default.XmlStringReplacements.Cast<string>().ToList().ForEach(replacement =>
            {
                var replacementMapping = replacement.Split('|');
                if (replacementMapping.Length == 2)
                {
                    xml = xml.Replace(System.Text.RegularExpressions.Regex.Unescape(replacementMapping[0]), replacementMapping[1]);
                }
            });

            return xml;
        }

        /// <summary>
        /// Get date content if any.
        /// </summary>
        /// <param name="PobjLinkedNode">XML element.</param>
        /// <param name="PsContentControlData">Content control data.</param>
        /// <returns>Formatted text.</returns>
        private string GetDateContentIfAny(XElement PobjLinkedNode, string PsContentControlData)
        {
            if (!string.IsNullOrEmpty(PsContentControlData) && PobjLinkedNode.Attribute("Format") != null)
            {
                DateTime LobjDate = default;
                if (DateTime.TryParse(PsContentControlData, out LobjDate))
                {
                    PsContentControlData = LobjDate.ToString(PobjLinkedNode.Attribute("Format").Value);
                }
            }

            return PsContentControlData;
        }

        /// <summary>
        /// Gets the text from the content control. If its a check box then it checks if its checked or not.
        /// Similarly if the content control is a picture then it will copy the picture to clipboard and
        /// then convert it to a base 64 string.
        /// </summary>
        /// <param name="PobjDocument">Document object.</param>
        /// <param name="PobjXElement">x element to be updated.</param>
        /// <param name="PobjContentControl">Content control object.</param>
        /// <param name="PbIncludeFormating">True if formatting must be included.</param>
        /// <param name="PbIsCDATA">True if the data is to be written as CDATA.</param>
        /// <returns>Content control data.</returns>
        private string GetTextNode(Document PobjDocument, XElement PobjXElement, ContentControl PobjContentControl, bool PbIncludeFormating, out bool PbIsCDATA)
        {
            PbIsCDATA = false;
            string LsText = PobjContentControl.ShowingPlaceholderText ? string.Empty : GetDATAFromContentControl(PobjDocument, PobjContentControl, PbIncludeFormating);
            if (!string.IsNullOrEmpty(LsText))
            {
                if (PbIncludeFormating && PobjContentControl.Type == WdContentControlType.wdContentControlRichText &&
                    !this.IsXElementAttributeContainsSpecificValue(PobjXElement, "{CPT:Value}"))
                {
                    PbIsCDATA = true;
                    return LsText;
                }
                return LsText;
            }
            return LsText;
        }

        /// <summary>
        /// Get the clipboard data.
        /// </summary>
        /// <param name="PobjDocument">word document object.</param>
        /// <param name="PobjContentControl">Content control object.</param>
        /// <returns>Clipborad data.</returns>
        private string GetDATAFromContentControl(Document PobjDocument, ContentControl PobjContentControl, bool PbIncludeFormating = false)
        {
            PobjDocument.Application.ScreenUpdating = false;
            /* Create stack object to keep the values true and false */
            Stack<bool> LobjOldValueOfShowHiddenTextFromEditor = new Stack<bool>();
            /* Push the Show Hidden Text from Editor value */
            LobjOldValueOfShowHiddenTextFromEditor.Push(PobjDocument.ActiveWindow.View.ShowHiddenText);
            PobjDocument.ActiveWindow.View.ShowHiddenText = true;

            string LsData = string.Empty;

            if (PbIncludeFormating && PobjContentControl.Type == WdContentControlType.wdContentControlRichText)
            {
                LsData = Utility.GetXML(Utility.CleanUpOpenXML(PobjContentControl.Range.WordOpenXML));
            }
            else if (PobjContentControl.Type == WdContentControlType.wdContentControlCheckBox)
            {
                LsData = PobjContentControl.Checked ? "Yes" : "No";
            }
            else if (PobjContentControl.Type == WdContentControlType.wdContentControlPicture)
            {
                Range LobjSelectedRange = Globals.ThisAddIn.Application.Selection.Range;
                bool LbScreenUpdating = Globals.ThisAddIn.Application.ScreenUpdating;
                Thread thread = new Thread(() =>
                {
                    string LsClipboardData = string.Empty;
                    string LsClipboardContain = string.Empty;
                    try
                    {
                        Globals.ThisAddIn.Application.ScreenUpdating = false;
                        LsClipboardContain = Utility.GetClipboardContent(out LsClipboardData);
                        if (!string.IsNullOrEmpty(PobjContentControl.Range.Text))
                        {
                            PobjContentControl.Range.Select();
                            Globals.ThisAddIn.Application.ActiveDocument.ActiveWindow.Selection.Copy();
                            if (Clipboard.GetImage() != null)
                            {
                                using (MemoryStream ms = new MemoryStream())
                                {
                                    //Converts the clipboard data of the picture to the Base 64 String
                                    Bitmap bmp = new Bitmap(Clipboard.GetImage());
                                    bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                                    LsData = Convert.ToBase64String(ms.ToArray());
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "GetDATAFromContentControl", ex.ToString(), LogLevel.FATAL, false);
                    }
                    finally
                    {
                        //Restore or clear the clipboard object
                        if (!string.IsNullOrEmpty(LsClipboardContain))
                        {
                            Utility.SetClipBoardContent(LsClipboardContain, LsClipboardData);
                        }
                        else
                        {
                            Clipboard.Clear();
                        }
                        Globals.ThisAddIn.Application.ScreenUpdating = LbScreenUpdating;
                        if (LobjSelectedRange != null)
                        {
                            LobjSelectedRange.Select();
                        }
                    }
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                thread.Join();
            }
            else
            {
                LsData = string.IsNullOrEmpty(PobjContentControl.Range.Text) ? string.Empty : Regex.Replace(PobjContentControl.Range.Text, @"[^\u0020-\u007E]", string.Empty, RegexOptions.Compiled);
            }

            PobjDocument.ActiveWindow.View.ShowHiddenText = LobjOldValueOfShowHiddenTextFromEditor.Pop();
            PobjDocument.Application.ScreenUpdating = true;

            return LsData;
        }

        /// <summary>
        /// Method to convert Clipboard data to Base 64 String sets its vallue to the XML Node
        /// passed as a argument.
        /// </summary>
        /// <param name="PobjImage">Image whose Base 64 string is required.</param>
        /// <returns>string</returns>
        private string GetBase64StringFromImage(Image PobjImage)
        {
            string base64String = string.Empty;

            // Image Object not null
            if (PobjImage != null)
            {
                //Converts the clipboard data of the picture to the Base 64 String
                using (MemoryStream ms = new MemoryStream())
                {
                    try
                    {
                        Bitmap bmp = new Bitmap(PobjImage);
                        bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                        base64String = Convert.ToBase64String(ms.ToArray());
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "GetBase64StringFromImage", ex.ToString(), LogLevel.FATAL, false);
                    }
                }
            }

            return base64String;
        }

        /// <summary>
        /// Add key attribute based on the condition in the XML Node if required.
        /// </summary>
        /// <param name="PobjXMLDocument">XmlDocument Object</param>
        /// <param name="PobjNode">Xml Node which needs to be add Key attribute</param>
        /// <param name="PsTitle">Content control title</param>
        private void AddKeyAttributeIfRequired(XmlDocument PobjXMLDocument, XmlNode PobjNode, string PsTitle)
        {
            //Check if the attribute is contained in the title's value
            if (Utility.GetKeyAttributeValueFromTitle(PsTitle))
            {
                //Set the key attribute in the XML node
                SetKeyAttribute(PobjXMLDocument, PobjNode);
            }
        }

        /// <summary>
        /// Sets/Replaces the Key attribute in the xml node.
        /// </summary>
        /// <param name="PobjXMLDocument">XmlDocument Object</param>
        /// <param name="PobjNode">Xml Node which needs to be add Key attribute</param>
        private void SetKeyAttribute(XmlDocument PobjXMLDocument, XmlNode PobjNode)
        {
            XmlAttribute LobjKeyAttribute = PobjXMLDocument.CreateAttribute("Key");
            LobjKeyAttribute.Value = Resources.True;
            if (PobjNode.Name.Equals("Text", StringComparison.OrdinalIgnoreCase))
            {
                PobjNode.ParentNode.Attributes.Append(LobjKeyAttribute);
            }
            else
            {
                PobjNode.Attributes.Append(LobjKeyAttribute);
            }
        }

        /// <summary>
        /// This method will get the xml attribute based in the specific attribute value.
        /// </summary>
        /// <param name="PobjXelement">The xml element.</param>
        /// <param name="PsAttributeValue">Xelement attribute value.</param>
        /// <returns>XAttribute object.</returns>
        private XAttribute GetXElementAttributeBasedOnValue(XElement PobjXelement, string PsAttributeValue)
        {
            foreach (XAttribute LobjAttribute in PobjXelement.Attributes())
            {
                if (string.Equals(LobjAttribute.Value, PsAttributeValue, StringComparison.OrdinalIgnoreCase))
                {
                    return LobjAttribute;
                }
            }

            return null;
        }

        /// <summary>
        /// This method will check if the XML element attribute contains the specific attribute value.
        /// </summary>
        /// <param name="PobjXelement">The xml element.</param>
        /// <param name="PsAttributeValue">Xelement attribute value.</param>
        /// <returns>XAttribute object.</returns>
        private bool IsXElementAttributeContainsSpecificValue(XElement PobjXelement, string PsAttributeValue)
        {
            return PobjXelement.Attributes().Where(LobjAttribute =>
                string.Equals(LobjAttribute.Value, PsAttributeValue, StringComparison.OrdinalIgnoreCase)).Any();
        }
        #endregion

        #region Overriden Control Event(s)

        /// <summary>
        /// This will paint the background of the form with a gradient.
        /// </summary>
        /// <param name="PobjPointEventArgs">The paint event arguments.</param>
        protected override void OnPaintBackground(PaintEventArgs PobjPointEventArgs)
        {
            OfficeThemeUtils.Instance.InitLook(this.MobjWordTopicApplication);
            using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, OfficeThemeUtils.Instance.MobjBackColor, OfficeThemeUtils.Instance.MobjForeColorLight, 90f))
            {
                PobjPointEventArgs.Graphics.FillRectangle(brush, this.ClientRectangle);
                ucPageHead.pnlSeperator.BackColor = ucPageHead.lblTitle.ForeColor = tlbVrLine.BackColor = OfficeThemeUtils.Instance.MobjForeColorDark;
            }
        }

        #endregion

        #region Control Event(s)
        #region frmExportProfile_Load Event

        /// <summary>
        /// Initial implementstion for the screen and also sets focus to profile drop down.
        /// </summary>
        /// <param name="sender">form object</param>
        /// <param name="e">event args</param>
        private void frmExportProfiles_Load(object sender, EventArgs e)
        {
            try
            {
                Globals.ThisAddIn.MbIsExportFormOpen = true;
                //Invalidate export control for Add NEW Profile button. Becuase ribbon will be activated after closing this form.
                Globals.ThisAddIn.LobjRibbonUI.InvalidateControl("ExportData");
                GetLabelTextFromResourceFile();
                ucPageFooter.lblSeparator.Visible = false;
                cbProfiles.Focus();
                LoadProfileDropdown();
                if (!string.IsNullOrEmpty(Settings.Default.ICMAddin_CPTNamespace))
                {
                    cbProfiles.Text = Settings.Default.ICMAddin_CPTNamespace;
                }

                InitializeBackgroundWorker();
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Pr.ICM_AddIn_DialogCaption, nameof(this.frmExportProfiles_Load), ex.ToString(), LogLevel.FATAL, true);
            }
        }
        #endregion

        #region btnNext Click Event

        /// <summary>
        /// For link next based on panel visibility.
        /// </summary>
        /// <param name="sender">form object</param>
        /// <param name="e">event args</param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (pnlProfileSelect.Visible == true)
                {
                    Settings.Default.frmExportProfileSelectedProfile = cbProfiles.SelectedValue.ToString();
                    Settings.Default.Save();
                    SetStepDescription(Resources.frmExportProfile_Step2, Resources.frmExportProfile_Step2_DESCRIPTION);
                    pnlProfileSelect.Visible = false;
                    pnlExport.Visible = false;
                    pnlFinal.Visible = false;
                    pnlResult.Visible = false;
                    pnlVariableAndContent.Visible = true;
                    this.ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();
                }
                else if (pnlVariableAndContent.Visible == true)
                {
                    if (!VariableAndContentValidation())
                    {
                        return;
                    }

                    SetStepDescription(Resources.frmExportProfile_Step3, Resources.frmExportProfile_Step3_DESCRIPTION);
                    pnlVariableAndContent.Visible = false;
                    pnlFinal.Visible = false;
                    pnlResult.Visible = false;
                    pnlExport.Visible = true;
                    this.ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();
                }
                else if (pnlExport.Visible == true)
                {
                    if (!ExportValidations())
                    {
                        return;
                    }

                    pnlProfileSelect.Visible = false;
                    pnlVariableAndContent.Visible = false;
                    pnlExport.Visible = false;
                    pnlFinal.Visible = true;
                    this.ChangeVisiblilityOfButtonAndFontStyleOfNavigationLinks();
                }
            }
            catch (Exception ex)
            {
                Logger.Log(MobjLog, Pr.ICM_AddIn_DialogCaption, nameof(this.btnNext_Click), ex.ToString(), LogLevel.FATAL, true);
            }
        }

        /// <summary>
        /// Checks for variable and content.
        /// </summary>
        /// <returns>boolean</returns>
        private bool VariableAndContentValidation()
        {
            string LsErrorMessage = string.Empty;
            List<string> treeViewCheckedNode = new List<string>();
            treeViewCheckedNode = Utility.GetCheckedNodes(tvVariables.Nodes, treeViewCheckedNode);
            treeViewCheckedNode = Utility.GetCheckedNodes(tvHeadings.Nodes, treeViewCheckedNode);
            if (treeViewCheckedNode.Count == 0)
            {
                MessageBox.Show(Resources.frmExportData_AlertMessage_SelectVariableOrHeading, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (clbExportOption.FindStringExact(Resources.frmExportProfiles_ExportOptionContent_XML) != -1)
            {
                if (Utility.GetCheckedTreeNodes(tvHeadings.Nodes, new List<TreeNode>(), out LsErrorMessage).Count > 0)
                {
                    clbExportOption.SetItemChecked(clbExportOption.FindStringExact(Resources.frmExportProfiles_ExportOptionContent_XML), true);
                }
                else
                {
                    clbExportOption.SetItemChecked(clbExportOption.FindStringExact(Resources.frmExportProfiles_ExportOptionContent_XML), false);
                }
            }

            if (clbExportOption.FindStringExact(Resources.frmExportProfiles_ExportOptionVariable) != -1)
            {
                if (Utility.GetCheckedTreeNodes(tvVariables.Nodes, new List<TreeNode>(), out LsErrorMessage).Count > 0)
                {
                    clbExportOption.SetItemChecked(clbExportOption.FindStringExact(Resources.frmExportProfiles_ExportOptionVariable), true);
                }
                else
                {
                    clbExportOption.SetItemChecked(clbExportOption.FindStringExact(Resources.frmExportProfiles_ExportOptionVariable), false);
                }
            }

            Selection LobjSelection = Globals.ThisAddIn.Application.Selection;
            object LobjMissing = System.Type.Missing;

            LobjSelection.Collapse(ref LobjMissing);
            return true;
        }

        /// <summary>
        /// Checks for export validations.
        /// </summary>
        /// <returns>boolean</returns>
        private bool ExportValidations()
        {
            StringBuilder LobjErrorMessage = new StringBuilder();

            //Check if the Folder path is null or Invalid/Inaccessible and show a message accordingly
            if (string.IsNullOrEmpty(txtLocationToSave.Text) || !Directory.Exists(txtLocationToSave.Text) || !CheckFolderPermission(txtLocationToSave.Text))
            {
                LobjErrorMessage.AppendLine(Resources.frmExportData_AlertMessage_EmptyLocationToSave);
            }

            if (clbExportOption.CheckedItems.Count.Equals(0))
            {
                LobjErrorMessage.AppendLine(Resources.frmExportData_AlertMessage_ExportOption);
            }

            if (LobjErrorMessage.ToString().Length > 0)
            {
                MessageBox.Show(LobjErrorMessage.ToString(), ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            Settings.Default.frmExportProfileSavedLocation = txtLocationToSave.Text;
            Settings.Default.Save();

            return true;
        }

        #endregion
        #endregion
    }
}
