/*
 * Checks the linking helpers of DoublyLinkedListItem. AddToLinkedList appends an item and links it
 * to the list's last item, MoveNext and MovePrevious walk those links, and FindStringInTag returns
 * the first item of a given type whose tag matches.
 */
using System.Collections.Generic;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P007
{
    public class DoublyLinkedListTests
    {
        /// <summary>
        /// An empty subclass gives the typed lookups a concrete type to ask for.
        /// </summary>
        public class Bookmark : DoublyLinkedListItem { }

        [Fact]
        public void AddToLinkedList_LinksEachItemToTheLastSoMovesWalkBothWays()
        {
            var list = new List<DoublyLinkedListItem>();
            var first = new Bookmark { Tag = "A" };
            var second = new Bookmark { Tag = "B" };
            var third = new Bookmark { Tag = "C" };
            list.AddToLinkedList(first);
            list.AddToLinkedList(second);
            list.AddToLinkedList(third);

            Assert.Equal(new[] { first, second, third }, list);
            // Both ends are open: nothing comes before the first item or after the last.
            Assert.Null(first.MovePrevious());
            Assert.Same(third, first.MoveNext().MoveNext());
            Assert.Null(third.MoveNext());
            Assert.Same(first, third.MovePrevious().MovePrevious());
        }

        [Fact]
        public void FindStringInTag_ReturnsTheFirstTypedMatchOrDefault()
        {
            var list = new List<DoublyLinkedListItem>();
            var match = new Bookmark { Tag = "B" };
            list.AddToLinkedList(new Bookmark { Tag = "A" });
            list.AddToLinkedList(match);
            list.AddToLinkedList(new Bookmark { Tag = "B" });

            // Two items have tag B, and the earlier one is returned.
            Assert.Same(match, list.FindStringInTag<Bookmark>("B"));
            Assert.Same(match, match.GetTypedInstance<Bookmark>());
            // Tags are compared case-sensitively, so "b" finds nothing.
            Assert.Null(list.FindStringInTag<Bookmark>("b"));
        }
    }
}
