/*
 * Loads the cached instructional-text XML file from the user's Personal folder and turns each
 * child element of its root into one InstructionalText object, reading the style, tag, title and
 * flag attributes and the text and optional wordOpenXml child elements. When the file does not
 * exist, the result is an empty list rather than an error.
 */
using Microsoft.Practices.Unity;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Linq;
using PriteZo.WELVANIX.SharePointConnector.Library;
using log4net;

namespace PriteZo.WELVANIX.SharePointConnector
{

    public class SPInstructionalText
    {

        /// <summary>
        /// Static, so setting it affects every instance. When it is false, the wordOpenXml element
        /// is neither read nor required.
        /// </summary>
        public static bool IsWordOpenXmlIncluded = true;

        /// <summary>
        /// Read instructional text of document from SP and returns a Instructions.
        /// </summary>
        /// <param name="PobjContainer">Container class</param>
        /// <returns>List of instructional Text</returns>
        public List<InstructionalText> GetSPInstructionalText(IUnityContainer PobjContainer)
        {
            List<InstructionalText> LobjInstructionalText = new List<InstructionalText>();
            // The file path is the Personal folder path followed by the fixed relative path, which
            // begins with a backslash.
            string LsSPInstructionalTextFilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + SPConstants.LsSPInstructionalTextFilePath;
            if (File.Exists(LsSPInstructionalTextFilePath))
            {
                XElement LobjXDocument = XElement.Load(LsSPInstructionalTextFilePath);
                // ToList takes a snapshot of the direct children. Every child must carry the
                // style, tag, title, isChildHeader and isInstructionalText attributes and a text
                // element, or .Value throws a NullReferenceException and the whole load fails.
                LobjXDocument.Elements().ToList().ForEach(LobjElement =>
                {
                    LobjInstructionalText.Add(new InstructionalText()
                    {
                        Style = LobjElement.Attribute(SPConstants.Ms_style).Value,
                        ParentStyle = GetParentStyle(LobjElement),
                        Tag = LobjElement.Attribute(SPConstants.Ms_tag).Value,
                        Title = LobjElement.Attribute(SPConstants.Ms_title).Value,
                        IsChildHeader = LobjElement.Attribute(SPConstants.Ms_isChildHeader).Value == SPConstants.Ms_yes,
                        IsInstructionalText = LobjElement.Attribute(SPConstants.Ms_isInstructionalText).Value == SPConstants.Ms_yes,
                        ParaText = LobjElement.Element(SPConstants.Ms_text).Value,
                        WordOpenXml = IsWordOpenXmlIncluded ? LobjElement.Element(SPConstants.Ms_wordOpenXml).Value : SPConstants.Ms_EmptyString
                    });
                });
            }
            return LobjInstructionalText;
        }

        /// <summary>
        /// Returns the parentStyle attribute when it is present, and "Heading 3" otherwise.
        /// </summary>
        private static string GetParentStyle(XElement PobjElement)
        {
            XAttribute isParentExist = PobjElement.Attribute(SPConstants.Ms_parentStyle);
            if (isParentExist == null)
            {
                return SPConstants.Ms_Heading3;
            }
            return isParentExist.Value;
        }
    }
}
