/*
 * Steps the Word selection through the paragraphs that carry one named style, one paragraph per
 * call. The event overload takes the style name and document out of WordProcessEventArgs and hands
 * them to the worker overload. The worker walks the paragraphs in document order and selects the
 * first match whose range is not yet recorded. Recorded ranges sit in a static list, so repeated
 * calls move on to the next match.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Word;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Office.Interop.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using Document = Microsoft.Office.Interop.Word.Document;

namespace PriteZo.WELVANIX.Office.Interop.Library.Entities
{
    [UseCase("020-020-010-010-010-010")]
    public class ParaNavigation 
        : IParaNavigation
    {
        [Dependency]
        public ILogger Logger { get; set; }

        /// <summary>
        /// Static, so ranges recorded through one instance are skipped by every instance. This
        /// class only adds entries and never removes them, so once every match is recorded a call
        /// selects nothing.
        /// </summary>
        private static readonly List<RangeContainer> BypassedRanges = new List<RangeContainer>();

#region Methods exposed by IParaNavigation
        public IWordDocumentImplementation WordContainer { get; set; }

        public void SetDocumentContainer(IWordDocumentImplementation wordContainer)
        {
            WordContainer = wordContainer;
        }

        public void ShowNextStyle(object sender, EventArgs e)
        {
            // The cast gives null for any other EventArgs type, and the next line then
            // dereferences it.
            var wordProcessEventArgs = e as WordProcessEventArgs;

            var topStyleName = wordProcessEventArgs.StyleName;

            var document = wordProcessEventArgs.WordDocumentInstance as Document;

            ShowNextStyle(document, topStyleName);
        }

        public void ShowNextStyle(Document document, string styleName, WordParaData paragraph = null)
        {
            foreach (Paragraph p in document.Paragraphs)
            {
                // The comparison uses the local, language-specific style name, so the caller must
                // pass the name as this Word installation shows it.
                var style = p.Range.ParagraphStyle as Style;

                var localStyleName = style.NameLocal;

                Logger.Log("{0}.ShowNextStyle: FOUND [{1}]", GetType().Name, localStyleName);
                if (style.NameLocal != styleName)
                {
                    continue;
                }

                var tempRange = new RangeContainer(p.Range);

                // List.Contains calls RangeContainer.Equals, which compares Start and End, so a
                // fresh wrapper around an already visited paragraph counts as found.
                if (BypassedRanges.Contains(tempRange))
                {
                    continue;
                }

                document.Application.Selection.SetRange(tempRange.Start, tempRange.End);

                tempRange.Range.Select();

                BypassedRanges.Add(tempRange);
                // Stop after the first new match so that each call advances by exactly one
                // paragraph.
                break;
            }

            Logger.Log("{0}.ShowNextStyle: EXITING", GetType().Name);
        }
#endregion
    }
}
