using System.Linq;
using Microsoft.Office.Interop.Word;

namespace PriteZo.WELVANIX.ICM.Ribbon
{
    /// <summary>
    /// The example-text helpers the Convert and Remove buttons call (not in the first commit):
    /// paragraphs in the example-text style become PsNewStyle, or are removed when it is empty.
    /// </summary>
    public partial class CPTSCMRibbon
    {
        /// <summary>Converts or removes the example text in the selection.</summary>
        private void ConvertRemoveText(Document PobjDocument, string PsExampleTextStyle, string PsNewStyle)
        {
            ConvertRemoveText(PobjDocument.Application.Selection.Range, PsExampleTextStyle, PsNewStyle);
        }

        /// <summary>Converts or removes all the example text of the document.</summary>
        private void ConvertRemoveAllText(Document PobjDocument, string PsExampleTextStyle, string PsNewStyle)
        {
            ConvertRemoveText(PobjDocument.Content, PsExampleTextStyle, PsNewStyle);
        }

        private static void ConvertRemoveText(Range PobjRange, string PsExampleTextStyle, string PsNewStyle)
        {
            foreach (Paragraph LobjParagraph in PobjRange.Paragraphs.OfType<Paragraph>().ToList())
            {
                if ((LobjParagraph.get_Style() as Style)?.NameLocal != PsExampleTextStyle)
                {
                    continue;
                }
                if (string.IsNullOrEmpty(PsNewStyle))
                {
                    LobjParagraph.Range.Delete();
                }
                else
                {
                    object LobjStyle = PsNewStyle;
                    LobjParagraph.set_Style(ref LobjStyle);
                }
            }
        }

        /// <summary>
        /// The Variables drop-down's selection (not in the first commit): the variable chosen last,
        /// which Next Variable Instance searches for.
        /// </summary>
        public string GetVariablesSelectedItemID(Microsoft.Office.Core.IRibbonControl PobjControl)
        {
            return Globals.ThisAddIn.MsSelectedVariableName;
        }
    }
}
