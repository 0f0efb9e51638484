/*
 * Tests that ParaNavigation.ShowNextStyle selects paragraphs of the named style in turn in the
 * document passed in the event arguments, resolving the navigation through Unity with a debug
 * logger.
 */
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Loggers;
using PriteZo.WELVANIX.Office.Interop.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P015
{
    public class ParaNavigationTests
    {
        [Fact]
        public void ShowNextStyle_SelectsEachParagraphOfTheStyleOnce()
        {
            var document = new Application().Documents.Add();
            // There are five paragraphs; only the second and fourth get "Heading 1".
            document.Content.Text = "Intro\rFirst\rBody\rSecond\rEnd";
            document.Paragraphs[2].set_Style("Heading 1");
            document.Paragraphs[4].set_Style("Heading 1");
            var container = new UnityContainer().RegisterType<ILogger, DebugLogger>();
            var navigation = container.Resolve<ParaNavigation>();
            // The same navigation instance and arguments are used for all three calls.
            var args = new WordProcessEventArgs { StyleName = "Heading 1", WordDocumentInstance = document };

            navigation.ShowNextStyle(this, args);
            // The selection covers the whole paragraph, including its "\r" mark.
            Assert.Equal("First\r", document.Application.Selection.Text);

            navigation.ShowNextStyle(this, args);
            Assert.Equal("Second\r", document.Application.Selection.Text);

            // Every paragraph of the style has been shown: the selection stays.
            navigation.ShowNextStyle(this, args);
            Assert.Equal("Second\r", document.Application.Selection.Text);
        }
    }
}
