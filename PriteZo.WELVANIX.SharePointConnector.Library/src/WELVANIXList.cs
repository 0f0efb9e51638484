/*
 * Plain data classes for Word paragraph content: instructional-text entries, paragraph rows with
 * tag, parent tag, style, checkbox state and Word Open XML, and a pair of instructional-text and
 * content strings, with no logic beyond ToString.
 */
namespace PriteZo.WELVANIX.SharePointConnector.Library
{
    public class InstructionalText 
    {
        public string Tag { get; set; }
        public string Title { get; set; }
        public string Style { get; set; }
        public string ParentStyle { get; set; }
        public string ParaText { get; set; }

        public bool IsInstructionalText { get; set; }

        public string WordOpenXml { get; set; }
        public bool IsChildHeader { get; set; }
        public override string ToString()
        {
            // string.Format turns a null argument into an empty string, so missing parts leave
            // doubled spaces rather than throwing.
            return string.Format("{0} {1} {2} {3}", Style,Tag, Title, ParaText);
        }
    }
    public class WordParaData
    {
        public string BulletNumber { get; set; }
        public string ParentDocument { get; set; }
        public string Title { get; set; }
        public string Tag { get; set; }
        public string ParentTag { get; set; }
        public string Column { get; set; }
        public string Value { get; set; }
        public string Style { get; set; }

        public string Data { get; set; }
        public bool IsCheckBoxVisible { get; set; }
        public bool IsCheckBoxChecked { get; set; }
        public string InstructionalText { get; set; }
        public string WordOpenXml { get; set; }

        public override string ToString()
        {
            // With Tag "H1", ParentTag "Root", Style "Heading1", Title "Intro" and Data "text"
            // this yields "H1:Root Heading1 Intro [text"; null parts concatenate as empty.
            return Tag + ":" + ParentTag + " " + Style + " " + Title + " [" + Data;
        }
    }
    public class InstructionalTextContent
    {
        public string InstructionalText { get; set; }
        public string Content { get; set; }
    }
}
