using System.Linq;
using Microsoft.Office.Core;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace PriteZo.WELVANIX.Tests.P012
{
    /// <summary>The text tools: example text found, converted or removed, through the ribbon buttons.</summary>
    [Collection("ICM")]
    public class TextToolTests
    {
        private static Word.Document ExampleDocument()
        {
            // Paragraphs are split by \r; the 1-based paragraphs 2 and 4 are "Example one" and
            // "Example two", and these get the example style.
            var LobjDocument = IcmHost.NewDocument("Intro\rExample one\rBody\rExample two\rEnd");
            LobjDocument.Styles.Add("CPT Example Text");
            foreach (var LiIndex in new[] { 2, 4 })
            {
                object LobjStyle = "CPT Example Text";
                LobjDocument.Paragraphs[LiIndex].set_Style(ref LobjStyle);
            }
            return LobjDocument;
        }

        /// <summary>
        /// Gives the local style name of each paragraph in document order.
        /// </summary>
        private static string[] Styles(Word.Document PobjDocument)
            => PobjDocument.Paragraphs.Cast<Word.Paragraph>().Select(p => ((Word.Style)p.get_Style()).NameLocal).ToArray();

        [Fact]
        public void ConvertAll_GivesTheExampleParagraphsNormal_RemoveAll_DeletesThem()
        {
            var document = ExampleDocument();
            // Convert All runs without a dialog and leaves all five paragraphs in Normal.
            IcmHost.Ribbon.Convert_Clicked(new RibbonControl("ConvertAll", "ConvertAll"));
            Assert.Equal(new[] { "Normal", "Normal", "Normal", "Normal", "Normal" }, Styles(document));

            document = ExampleDocument();
            // Remove All asks for confirmation, and the queued Yes answers it; without it the
            // first button would be clicked.
            IcmHost.Answering(() => IcmHost.Ribbon.Remove_Clicked(new RibbonControl("RemoveAll", "RemoveAll")), System.Windows.Forms.DialogResult.Yes);
            // TrimEnd drops the closing paragraph mark Word keeps at the end of the content.
            Assert.Equal("Intro\rBody\rEnd", document.Content.Text.TrimEnd('\r'));
        }

        [Fact]
        public void NextAndPrevious_SelectTheExampleParagraphsInTurn()
        {
            var document = ExampleDocument();
            // A collapsed selection at the start, so the first Next goes to the first example
            // paragraph.
            document.Range(0, 0).Select();
            IcmHost.Ribbon.GetSelectedItemID(new RibbonControl("DropStyles", "DropWordStyles")); // Word draws the drop-down: its text tool is the current one
            var selected = new System.Collections.Generic.List<string>();
            var shown = IcmHost.Answering(() =>
            {
                // The expected results show the search wraps around: the third Next goes from
                // "Example two" back to "Example one", and the first Previous goes from "Example
                // one" back to "Example two".
                foreach (var tag in new[] { "Next", "Next", "Next", "Previous", "Previous" })
                {
                    IcmHost.Ribbon.NextPrevious_Clicked(new RibbonControl("btn" + tag, tag));
                    selected.Add(IcmHost.Application.Selection.Paragraphs[1].Range.Text);
                }
            });

            // No message box or other window opened during the walk.
            Assert.Empty(shown);
            Assert.Equal(new[] { "Example one\r", "Example two\r", "Example one\r", "Example two\r", "Example one\r" }, selected);
        }

        [Fact]
        public void Convert_WithoutTheExampleStyleInTheDocument_SaysSo()
        {
            IcmHost.NewDocument("Intro\r");
            var shown = IcmHost.Answering(() => IcmHost.Ribbon.Convert_Clicked(new RibbonControl("ConvertAll", "ConvertAll")));
            // A document without the example style makes Convert All show exactly one message.
            Assert.Single(shown);
        }
    }
}
