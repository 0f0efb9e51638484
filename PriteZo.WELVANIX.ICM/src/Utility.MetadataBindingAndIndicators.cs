using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.ICM.Properties;
using Variable = PriteZo.WELVANIX.ICM.Model.Variable;

namespace PriteZo.WELVANIX.ICM
{
    /// <summary>
    /// The Utility methods the other pieces call and the first commit does not hold, written from
    /// their callers and built from the helpers beside them.
    /// </summary>
    public static partial class Utility
    {
        /// <summary>
        /// Prepares the Find of PobjRange: the text and its replacement, the style to look for, and
        /// whether formatting takes part (the callers search by style and replace nothing, so a
        /// replacement style is never given). The caller sets direction and runs it.
        /// </summary>
        public static Find Find(Document PobjDocument, Range PobjRange, string PsFindText, string PsReplaceText, string PsStyle, string PsReplaceStyle, bool PbFormat)
        {
            Find LobjFind = PobjRange.Find;
            LobjFind.ClearFormatting();
            LobjFind.Replacement.ClearFormatting();
            LobjFind.Text = PsFindText;
            LobjFind.Replacement.Text = PsReplaceText;
            LobjFind.Format = PbFormat;
            if (!string.IsNullOrEmpty(PsStyle))
            {
                object LobjStyle = PsStyle;
                LobjFind.set_Style(ref LobjStyle);
            }
            return LobjFind;
        }

        /// <summary>
        /// Inserts the variable's content control (at PobjRange, else at the selection) of the type
        /// its data type asks for, binds it to the variable's node in its custom XML part and sets
        /// title, tag, locks and placeholder. A title with an index ("Name[2]", linked "Name[1:2]")
        /// binds to that instance of the node, which is appended when the part has none yet.
        /// </summary>
        public static ContentControl AddContentControlAndSetBinding(Document PobjDocument, Variable PobjVariable, string PsContentControlTitle, Range PobjRange = null)
        {
            ContentControl LobjContentControl;
            if (PobjVariable.Type.Equals("Variable_DataType_SharePoint") || PobjVariable.Type.Equals(Resources.Variable_DataType_SharePoint))
            {
                // SharePoint variables bind to the document's metadata properties, not to the variable XML.
                LobjContentControl = AddSharePointTypeContentControl(PobjDocument, PobjVariable, PobjVariable.XPath, PobjRange);
            }
            else
            {
                WdContentControlType LenmType = GetContentControlType(null, PobjVariable);
                LobjContentControl = LenmType == WdContentControlType.wdContentControlRichText
                    ? CreateRichTextContentControl(PobjDocument, PobjVariable, PsContentControlTitle, PobjRange)
                    : AddMetadataContentControlByType(PobjDocument, PobjVariable, LenmType, PobjRange);

                // Word maps rich text only from 2013 on, which is what the RichText_2013 type says.
                bool LbIsMappable = !(PobjVariable.Type.Equals("Variable_DataType_RichText") || PobjVariable.Type.Equals(Resources.Variable_DataType_RichText));
                CustomXMLNode LobjNode = LbIsMappable ? GetVariableNode(PobjDocument, PobjVariable, PsContentControlTitle) : null;
                if (LobjNode != null)
                {
                    BindCCToDataXML(PobjDocument, LobjContentControl, PobjVariable, GetXPathOfNodeORChildNode(LobjNode));
                }
            }

            if (LobjContentControl != null)
            {
                SetContentControlPropertiesUsingVariable(PobjVariable, PsContentControlTitle, LobjContentControl);
            }
            return LobjContentControl;
        }

        /// <summary>
        /// The node of the variable's part a control titled PsContentControlTitle shows: the
        /// variable's XPath, with the title's indexes put on its last steps; appended when missing.
        /// </summary>
        private static CustomXMLNode GetVariableNode(Document PobjDocument, Variable PobjVariable, string PsContentControlTitle)
        {
            string LsXPath = PobjVariable.XPath;
            Match LobjIndex = Regex.Match(PsContentControlTitle ?? string.Empty, @"\[(\d+)(?::(\d+))?\]");
            if (LobjIndex.Success && (PobjVariable.AllowMultiple || PobjVariable.Linked))
            {
                string[] LsSteps = LsXPath.Split('/');
                int LiLast = LsSteps.Length - 1;
                if (LobjIndex.Groups[2].Success)
                {
                    // Linked: [parent section:item]; the parent section is the item's parent, or
                    // its grandparent when the items repeat inside a wrapper.
                    LsSteps[LiLast] += "[" + LobjIndex.Groups[2].Value + "]";
                    int LiParent = PobjVariable.AllowMultiple ? LiLast - 2 : LiLast - 1;
                    if (LiParent > 0)
                    {
                        LsSteps[LiParent] += "[" + LobjIndex.Groups[1].Value + "]";
                    }
                }
                else
                {
                    LsSteps[LiLast] += "[" + LobjIndex.Groups[1].Value + "]";
                }
                LsXPath = string.Join("/", LsSteps);
            }

            CustomXMLNode LobjNode = GetCustomXMLNode(PobjDocument, PobjVariable.CustomXMLPartNamespace, LsXPath);
            if (LobjNode == null && LsXPath != PobjVariable.XPath)
            {
                int LiSlash = LsXPath.LastIndexOf('/');
                CustomXMLNode LobjParentNode = GetCustomXMLNode(PobjDocument, PobjVariable.CustomXMLPartNamespace, LsXPath.Substring(0, LiSlash));
                if (LobjParentNode != null)
                {
                    string LsName = Regex.Replace(LsXPath.Substring(LiSlash + 1), @"^[^:]*:|\[.*$", string.Empty);
                    LobjParentNode.AppendChildNode(LsName, LobjParentNode.NamespaceURI, MsoCustomXMLNodeType.msoCustomXMLNodeElement, string.Empty);
                    LobjNode = LobjParentNode.LastChild;
                }
            }
            return LobjNode;
        }

        /// <summary>
        /// Inserts a content control of the given type for the variable (at PobjRange, else at the
        /// selection) with the variable's tag, line, date and choice settings and placeholder, and
        /// hooks its events. Binding, title and locks are the caller's.
        /// </summary>
        public static ContentControl AddMetadataContentControlByType(Document PobjDocument, Variable PobjVariable, WdContentControlType PenmType, Range PobjRange = null)
        {
            try
            {
                Globals.ThisAddIn.MbIsSetBindingofNewlyAddedContentControl = false;
                ContentControl LobjContentControl = PobjRange != null ? PobjDocument.ContentControls.Add(PenmType, PobjRange) : PobjDocument.ContentControls.Add(PenmType);
                LobjContentControl.Tag = PobjVariable.Tags;

                if (PenmType == WdContentControlType.wdContentControlText)
                {
                    LobjContentControl.MultiLine = PobjVariable.AllowCarriageReturn;
                }
                else if (PenmType == WdContentControlType.wdContentControlDate)
                {
                    SetDateStorageFormat(PobjVariable, LobjContentControl);
                    if (!string.IsNullOrEmpty(PobjVariable.DisplayFormat))
                    {
                        LobjContentControl.DateDisplayFormat = PobjVariable.DisplayFormat;
                    }
                }
                else if ((PenmType == WdContentControlType.wdContentControlDropdownList || PenmType == WdContentControlType.wdContentControlComboBox) && !string.IsNullOrEmpty(PobjVariable.Choices))
                {
                    // One choice a line, as the variable form keeps them.
                    foreach (string LsChoice in PobjVariable.Choices.Split(new[] { "\n" }, System.StringSplitOptions.RemoveEmptyEntries).Select(LsItem => LsItem.Trim('\r')).Distinct())
                    {
                        LobjContentControl.DropdownListEntries.Add(LsChoice, LsChoice);
                    }
                }

                if (PobjVariable.ShowPlaceholderText && !string.IsNullOrEmpty(PobjVariable.PlaceholderText))
                {
                    SetPlaceholderText(PobjDocument, PobjVariable, LobjContentControl, PobjRange);
                }

                BindEventHandlersByType(PobjDocument, LobjContentControl, EventHandlerAction.Bind);
                return LobjContentControl;
            }
            finally { Globals.ThisAddIn.MbIsSetBindingofNewlyAddedContentControl = true; }
        }

        /// <summary>
        /// Where the next paragraph of the given style that starts at or after PiStart ends, so that
        /// the span from the section's start ends with that heading's paragraph and the callers take
        /// its start as the section's end. The document's end when no such paragraph follows.
        /// </summary>
        public static int FindNextStyleRange(Document PobjDocument, int PiStart, string PsStyleName)
        {
            foreach (Paragraph LobjParagraph in PobjDocument.Range(PiStart, PobjDocument.Content.End).Paragraphs)
            {
                if ((LobjParagraph.get_Style() as Style)?.NameLocal == PsStyleName)
                {
                    return LobjParagraph.Range.End;
                }
            }
            return PobjDocument.Content.End;
        }

        /// <summary>
        /// Puts imported content into the target control (Replace: instead of its content; else
        /// appended as a new paragraph) and marks the control as imported: tags appearance in a
        /// colour, which Remove Import Indicators clears. A remote value is put as text; a source
        /// showing its placeholder leaves the target empty.
        /// </summary>
        public static void ApplyVisualIndicatorForImportedContent(Document PobjDocument, ContentControl PobjTargetContentControl, ContentControl PobjSourceContentControl, string PsAction,
            bool PbIsPlaceholderText, string PsRemoteValue, List<string> PobjHeadingStyle = null, string PsOriginalStyle = null)
        {
            bool LbIsRichText = PobjTargetContentControl.Type == WdContentControlType.wdContentControlRichText;
            if (PsAction.Equals("Replace"))
            {
                if (PbIsPlaceholderText)
                {
                    PobjTargetContentControl.Range.Text = string.Empty;
                }
                else if (!string.IsNullOrEmpty(PsRemoteValue) || !LbIsRichText)
                {
                    PobjTargetContentControl.Range.Text = !string.IsNullOrEmpty(PsRemoteValue) ? PsRemoteValue : PobjSourceContentControl.Range.Text;
                }
                else
                {
                    PobjTargetContentControl.Range.FormattedText = PobjSourceContentControl.Range.FormattedText;
                }
            }
            else if (!PbIsPlaceholderText)
            {
                if (LbIsRichText && string.IsNullOrEmpty(PsRemoteValue))
                {
                    Range LobjRange = PobjDocument.Range(PobjTargetContentControl.Range.End, PobjTargetContentControl.Range.End);
                    LobjRange.InsertParagraphBefore();
                    LobjRange.FormattedText = PobjSourceContentControl.Range.FormattedText;
                }
                else
                {
                    string LsValue = !string.IsNullOrEmpty(PsRemoteValue) ? PsRemoteValue : PobjSourceContentControl.Range.Text;
                    PobjTargetContentControl.Range.Text = PobjTargetContentControl.ShowingPlaceholderText ? LsValue : PobjTargetContentControl.Range.Text + " " + LsValue;
                }
            }

            PobjTargetContentControl.Appearance = WdContentControlAppearance.wdContentControlTags;
            PobjTargetContentControl.Color = WdColor.wdColorBlue;
        }

        /// <summary>
        /// After a variable's edit: every control of the variable takes its tag, placeholder, line,
        /// date settings and locks again; SharePoint variables are mapped to their metadata node anew.
        /// </summary>
        public static void UpdateExistingContentControls(Document PobjDocument, Variable PobjVariable, bool PbIsSharePoint = false)
        {
            CustomXMLNode LobjMetadataNode = null;
            if (PbIsSharePoint && !string.IsNullOrEmpty(PobjVariable.MetadataXPath))
            {
                CustomXMLPart LobjPart = PobjDocument.CustomXMLParts.SelectByNamespace("http://schemas.microsoft.com/office/2006/metadata/properties").OfType<CustomXMLPart>().FirstOrDefault();
                LobjMetadataNode = LobjPart?.SelectSingleNode(PobjVariable.MetadataXPath);
            }

            foreach (ContentControl LobjContentControl in GetContentControlsForVariable(PobjDocument, PobjVariable.VariableName))
            {
                LobjContentControl.LockContents = false;
                LobjContentControl.LockContentControl = false;
                if (LobjContentControl.Type == WdContentControlType.wdContentControlText)
                {
                    LobjContentControl.MultiLine = PobjVariable.AllowCarriageReturn;
                }
                else if (LobjContentControl.Type == WdContentControlType.wdContentControlDate)
                {
                    SetDateStorageFormat(PobjVariable, LobjContentControl);
                }
                if (PobjVariable.ShowPlaceholderText && !string.IsNullOrEmpty(PobjVariable.PlaceholderText))
                {
                    LobjContentControl.SetPlaceholderText(null, null, PobjVariable.PlaceholderText);
                }
                if (LobjMetadataNode != null)
                {
                    LobjContentControl.XMLMapping.SetMapping(LobjMetadataNode.XPath, string.Empty);
                }
                SetContentControlPropertiesUsingVariable(PobjVariable, LobjContentControl.Title, LobjContentControl);
            }
        }
    }
}
