// Stand-in for the host: NOT Microsoft Word. Pictures, characters, story ranges and readability statistics of
// the in-memory document, as the project calls them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>The pictures in a range: one per picture content control holding an image.</summary>
    public class InlineShapes : IEnumerable
    {
        private readonly Document MobjDoc;
        private readonly Range MobjRange;
        internal InlineShapes(Document PobjDoc, Range PobjRange) { MobjDoc = PobjDoc; MobjRange = PobjRange; }
        private List<InlineShape> List => MobjDoc.Pictures.Where(p => p.Range.InRange(MobjRange)).ToList();
        public int Count => List.Count;
        public InlineShape this[int Index] => List[Index - 1];
        public IEnumerator GetEnumerator() => List.GetEnumerator();

        /// <summary>
        /// LinkToFile and SaveWithDocument are ignored, and the file is never opened, so a missing
        /// file raises no error in this stub, unlike Word.
        /// </summary>
        public InlineShape AddPicture(string FileName, object LinkToFile = null, object SaveWithDocument = null, object Range = null)
        {
            var LobjRange = Range as Range ?? MobjRange;
            var LobjShape = new InlineShape(MobjDoc, new Range(MobjDoc, LobjRange.Start, LobjRange.End)) { FileName = FileName };
            MobjDoc.Pictures.Add(LobjShape);
            return LobjShape;
        }
    }

    public class InlineShape
    {
        private readonly Document MobjDoc;
        internal InlineShape(Document PobjDoc, Range PobjRange) { MobjDoc = PobjDoc; Range = PobjRange; }
        public Range Range { get; }
        public string FileName { get; internal set; }
        /// <summary>
        /// Every picture starts 100 points square in this stub, whatever the image; Word sizes an
        /// inserted picture from the image.
        /// </summary>
        public float Width { get; set; } = 100;
        public float Height { get; set; } = 100;
        public string AlternativeText { get; set; }
        public void Select() => Range.Select();
        public void Delete() => MobjDoc.Pictures.Remove(this);
        public Shape ConvertToShape() => new Shape { Width = Width, Height = Height };
    }

    public class TextFrame
    {
        public Range TextRange { get; set; }
    }

    public class Shape
    {
        /// <summary>A text box's text: a story of its own.</summary>
        public TextFrame TextFrame { get; } = new TextFrame { TextRange = new Document(null, "TextBox") { IsHeaderFooter = true }.Content };
        public float Width { get; set; }
        public float Height { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Does nothing in this stub, unlike Word, where Shape.Delete removes the shape from the
        /// document.
        /// </summary>
        public void Delete() { }
    }

    public class ShapeRange : List<Shape>
    {
    }

    public class Characters : IEnumerable
    {
        private readonly Range MobjRange;
        internal Characters(Range PobjRange) { MobjRange = PobjRange; }
        public int Count => MobjRange.End - MobjRange.Start;
        public Range First => new Range(MobjRange.Doc, MobjRange.Start, Math.Min(MobjRange.Start + 1, MobjRange.End));
        public Range Last => new Range(MobjRange.Doc, Math.Max(MobjRange.Start, MobjRange.End - 1), MobjRange.End);
        public Range this[int Index] => new Range(MobjRange.Doc, MobjRange.Start + Index - 1, MobjRange.Start + Index);
        public IEnumerator GetEnumerator() => Enumerable.Range(1, Count).Select(i => this[i]).GetEnumerator();
    }

    /// <summary>The document's stories: the main text, then the primary header and footer.</summary>
    public class StoryRanges : IEnumerable
    {
        private readonly Document MobjDoc;
        internal StoryRanges(Document PobjDoc) { MobjDoc = PobjDoc; }
        private List<Range> List => new[] { MobjDoc.Content, MobjDoc.Section.Headers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range,
            MobjDoc.Section.Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range }.ToList();
        /// <summary>
        /// Any story type other than the main text or primary header gives the primary footer in
        /// this stub; Word returns the story asked for.
        /// </summary>
        public Range this[WdStoryType Index] => Index == WdStoryType.wdMainTextStory ? List[0] : Index == WdStoryType.wdPrimaryHeaderStory ? List[1] : List[2];
        public IEnumerator GetEnumerator() => List.GetEnumerator();
    }

    /// <summary>Counts and readability scores of the text, worked out as Word names them.</summary>
    public class ReadabilityStatistics : IEnumerable
    {
        private readonly List<ReadabilityStatistic> MobjList = new List<ReadabilityStatistic>();

        internal ReadabilityStatistics(string PsText)
        {
            var LobjWords = PsText.Split(new[] { ' ', '\r', '\t', '\v', '\a' }, StringSplitOptions.RemoveEmptyEntries).Where(w => w.Any(char.IsLetterOrDigit)).ToList();
            var LiSentences = Math.Max(1, PsText.Count(c => c == '.' || c == '!' || c == '?'));
            var LiParagraphs = PsText.Split('\r').Count(p => p.Trim().Length > 0);
            var LiSyllables = LobjWords.Sum(w => Math.Max(1, w.ToLowerInvariant().Aggregate((n: 0, v: false), (a, c) => "aeiouy".IndexOf(c) >= 0 ? (a.v ? a : (a.n + 1, true)) : (a.n, false)).n));
            var LdWords = (double)Math.Max(1, LobjWords.Count);
            Add("Words", LobjWords.Count);
            Add("Characters", LobjWords.Sum(w => w.Length));
            Add("Paragraphs", LiParagraphs);
            Add("Sentences", LiSentences);
            Add("Sentences per Paragraph", Math.Round((double)LiSentences / Math.Max(1, LiParagraphs), 1));
            Add("Words per Sentence", Math.Round(LdWords / LiSentences, 1));
            Add("Characters per Word", Math.Round(LobjWords.Sum(w => w.Length) / LdWords, 1));
            // Always 0 in this stub, unlike Word, which reports the share of passive sentences it
            // finds.
            Add("Passive Sentences", 0);
            Add("Flesch Reading Ease", Math.Round(Math.Max(0, Math.Min(100, 206.835 - 1.015 * (LdWords / LiSentences) - 84.6 * (LiSyllables / LdWords))), 1));
            Add("Flesch-Kincaid Grade Level", Math.Round(Math.Max(0, 0.39 * (LdWords / LiSentences) + 11.8 * (LiSyllables / LdWords) - 15.59), 1));
        }

        private void Add(string PsName, double PdValue) => MobjList.Add(new ReadabilityStatistic { Name = PsName, Value = (float)PdValue });
        public int Count => MobjList.Count;
        public ReadabilityStatistic this[object Index] => Index is int LiIndex ? MobjList[LiIndex - 1] : MobjList.First(s => s.Name == (string)Index);
        public IEnumerator GetEnumerator() => MobjList.GetEnumerator();
    }

    public class ReadabilityStatistic
    {
        public string Name { get; internal set; }
        public float Value { get; internal set; }
    }
}
