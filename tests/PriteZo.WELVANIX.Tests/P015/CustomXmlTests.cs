/*
 * Tests part lookup by namespace and the custom-XML node extension methods on a new Word document.
 * The constructor adds three parts: one in another namespace, then two in the test namespace. It
 * keeps the first test-namespace part, whose root holds a (with child b) and c (with text). Root
 * reads that part's document element. The tests check lookups of children by name, node type and
 * position, appending an element, and what DeleteXmlBinding removes.
 */
using System.Linq;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Global.Common.Library.Loggers;
using PriteZo.WELVANIX.Office.Interop.Library.Extensions;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P015
{
    public class CustomXmlTests
    {
        private const string Ns = "urn:welvanix:test";
        private readonly Document _document = new Application().Documents.Add();
        private readonly CustomXMLPart _part;

        public CustomXmlTests()
        {
            CustomXmlNodeExtension.Logger = new DebugLogger();
            // The unrelated part comes first, so the lookup must skip it. The second
            // test-namespace part comes last, so the lookup must stop at the first match.
            _document.CustomXMLParts.Add("<other xmlns='urn:other'/>");
            _part = _document.CustomXMLParts.Add($"<root xmlns='{Ns}'><a><b>1</b></a><c>text</c></root>");
            _document.CustomXMLParts.Add($"<root xmlns='{Ns}'><second/></root>");
        }

        private CustomXMLNode Root => _part.DocumentElement;

        [Fact]
        public void GetCustomXmlPart_GivesTheFirstPartOfTheNamespace()
        {
            Assert.Equal(_part.Id, _document.GetCustomXmlPart(Ns).Id);
            Assert.Null(_document.GetCustomXmlPart("urn:none"));
            Assert.Null(((CustomXMLParts)null).FirstOrDefaultPart());
        }

        [Fact]
        public void NodeLookups_ByNameTypeAndPosition()
        {
            // The name is matched without regard to case: "C" finds c.
            var c = Root.GetNodeFor("C");

            Assert.Equal("c", c.BaseName);
            // Only direct children are searched, so b, which sits under a, is not found from the
            // root.
            Assert.Null(Root.GetNodeFor("b"));
            Assert.Equal(new[] { "a", "c" }, Root.GetNodesFor(MsoCustomXMLNodeType.msoCustomXMLNodeElement).Select(n => n.BaseName));
            // The element children are a and c in that order, so c is at index 1. The root itself
            // is not in the list and gives -1.
            Assert.Equal(1, Root.GetNodesFor(MsoCustomXMLNodeType.msoCustomXMLNodeElement).GetNodeIndex(c));
            Assert.Equal(-1, Root.GetNodesFor(MsoCustomXMLNodeType.msoCustomXMLNodeElement).GetNodeIndex(Root));
            Assert.True(Root.IsNodesFor(MsoCustomXMLNodeType.msoCustomXMLNodeElement));
            // c holds only a text node, so it has no element children.
            Assert.False(c.IsNodesFor(MsoCustomXMLNodeType.msoCustomXMLNodeElement));
        }

        [Fact]
        public void AddNode_AppendsAndReturnsTheNewElement()
        {
            var added = Root.GetNodeFor("c").AddNode("d", Ns);

            Assert.Equal("d", added.BaseName);
            Assert.Equal(Ns, added.NamespaceURI);
            // The new element goes after c's existing text as its last child.
            Assert.Contains($"<c>text<d /></c>", _part.XML);
        }

        [Fact]
        public void DeleteXmlBinding_DeletesTheMappedNodesParent()
        {
            var b = Root.GetNodeFor("a").GetNodeFor("b");

            // Deleting the binding of b removes its parent a, and b with it.
            b.DeleteXmlBinding();

            Assert.Equal($"<root xmlns=\"{Ns}\"><c>text</c></root>", _part.XML);
        }

        [Fact]
        public void DeleteXmlBinding_LeavesAParentWithoutElementChildren()
        {
            var text = Root.GetNodeFor("c").ChildNodes.OfType<CustomXMLNode>().Single();

            // The text node's parent c has no element children, so c and its text stay in the
            // part.
            text.DeleteXmlBinding();

            Assert.Contains("<c>text</c>", _part.XML);
        }
    }
}
