/*
 * Runs the content-control extension methods against a real Word document that a new Word
 * application creates for each test instance. The constructor gives the extension class a debug
 * logger and fills the document with three paragraphs. The tests place controls at fixed character
 * offsets in that text. Add wraps a range in a control of the given type and sets its title. The
 * tests cover deleting a locked control that holds a nested control, the FirstOrDefault lookup
 * that passes over "IT:" titles, the title-prefix checks and UpdateWithLocks.
 */
using System.Linq;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Global.Common.Library.Loggers;
using PriteZo.WELVANIX.Office.Interop.Library.Extensions;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P015
{
    public class ContentControlExtensionTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own Word application
        /// and blank document.
        /// </summary>
        private readonly Document _document = new Application().Documents.Add();

        public ContentControlExtensionTests()
        {
            ContentControlExtension.Logger = new DebugLogger();
            // The offsets used below come from this text: "Intro" is 0–5 and "\r" is at 5. "Outer"
            // is 6–11, "inner" is 12–17 and "end" is 18–21. The second "\r" is at 21 and "Tail" is
            // 22–26.
            _document.Content.Text = "Intro\rOuter inner end\rTail";
        }

        /// <summary>
        /// The end of the range is exclusive, so Range(0, 5) is exactly "Intro". The default
        /// rich-text type matters to GetNonRichTextControls, which leaves such controls out.
        /// </summary>
        private ContentControl Add(int start, int end, string title, WdContentControlType type = WdContentControlType.wdContentControlRichText)
        {
            var control = _document.ContentControls.Add(type, _document.Range(start, end));
            control.Title = title;
            return control;
        }

        [Fact]
        public void DeleteContentControl_UnlocksNestedControlsAndRemovesTheContents()
        {
            // The outer control spans "Outer inner end" (6–21), and the plain-text inner control
            // spans "inner" (12–17) inside it.
            var outer = Add(6, 21, "Outer");
            var inner = Add(12, 17, "Inner", WdContentControlType.wdContentControlText);
            foreach (var control in new[] { outer, inner })
            {
                control.LockContents = true;
                control.LockContentControl = true;
            }

            // GetChildControls yields only the nested control. The non-rich-text filter also
            // yields only inner, because outer is rich text.
            Assert.Equal(new[] { inner }, outer.GetChildControls());
            Assert.Equal(new[] { inner }, _document.GetContentControls().GetNonRichTextControls());

            // The call after this one is on a null control and is expected to return without
            // throwing.
            outer.DeleteContentControl();
            ((ContentControl)null).DeleteContentControl();

            Assert.DoesNotContain(outer, _document.GetContentControls());
            // Nested controls are unlocked first, so that Word lets their contents go too.
            Assert.False(inner.LockContents || inner.LockContentControl);
            // The nested text is gone, but the paragraph before the control is untouched, so only
            // the control's own range is removed.
            Assert.DoesNotContain("inner", _document.Content.Text);
            Assert.StartsWith("Intro\r", _document.Content.Text);
        }

        [Fact]
        public void FirstOrDefault_SkipsInstructionalTextControls()
        {
            // With no controls, or with a null collection, FirstOrDefault gives null rather than
            // throwing.
            Assert.Null(_document.ContentControls.FirstOrDefault());
            Assert.Null(((ContentControls)null).FirstOrDefault());

            Add(0, 5, "IT:Intro");
            var last = Add(6, 11, "IT:Outer");
            // Only IT: controls: the last one is returned.
            Assert.Same(last, _document.ContentControls.FirstOrDefault());

            // Once a control without the "IT:" prefix exists, the first such control in document
            // order wins over the later "Tail" one.
            var real = Add(12, 17, "Real");
            Add(22, 26, "Tail");
            Assert.Same(real, _document.ContentControls.FirstOrDefault());
        }

        [Fact]
        public void TitlePrefixes_MarkInputHeaderAndCptControls()
        {
            var control = Add(0, 5, "CPT:Dose");

            Assert.True(control.IsCptControl());
            Assert.False(control.isInput());
            // The "CPT:" prefix is replaced by the given text and written back to Title, so
            // "CPT:Dose" becomes "#Dose". After that, isInput is true and IsCptControl is false.
            Assert.Equal("#Dose", control.RemoveCptPrefix("#"));
            Assert.Equal("#Dose", control.Title);
            Assert.True(control.isInput());
            Assert.False(control.IsCptControl());
            // A leading ":" marks a header.
            control.Title = ":Head";
            Assert.True(control.IsHeader());
            // With a null title all three checks return false instead of throwing.
            control.Title = null;
            Assert.False(control.IsHeader() || control.isInput() || control.IsCptControl());
        }

        [Fact]
        public void UpdateWithLocks_EditsALockedControlAndRestoresOrForcesItsLocks()
        {
            var control = Add(0, 5, "Intro");
            control.LockContents = true;

            // The locks are lifted for the action and then put back as they were: LockContents
            // stays true and LockContentControl stays false.
            control.UpdateWithLocks(() => control.Range.Text = "Start");
            Assert.Equal("Start", control.Range.Text);
            Assert.True(control.LockContents);
            Assert.False(control.LockContentControl);

            // Passing true sets both locks after the action, whatever they were before.
            control.UpdateWithLocks(() => control.Range.Text = "Begin", true);
            Assert.Equal("Begin", control.Range.Text);
            Assert.True(control.LockContents && control.LockContentControl);

            // A null action with false only clears both locks.
            control.UpdateWithLocks(null, false);
            Assert.False(control.LockContents || control.LockContentControl);
        }
    }
}
