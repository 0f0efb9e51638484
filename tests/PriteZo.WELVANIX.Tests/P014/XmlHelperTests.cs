/*
 * Tests the XML, dataset and serialization helpers. Most lookups run against the shared static
 * Library element, which no test modifies. Missing data is reported through distinct string
 * markers on XElementExtension. Typed reads fall back to defaults instead of throwing.
 * SpreadsheetML is converted to a DataTable keyed by its header row. SerializationHelper picks its
 * serializer per type and round-trips each result. Byte arrays are searched for the content
 * between two tags.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using PriteZo.WELVANIX.Global.Common.Library.Entities;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;
using PriteZo.WELVANIX.Global.Common.Library.Helpers;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P014
{
    public class XmlHelperTests
    {
        /// <summary>
        /// Item 1 carries the id, when and non-numeric bad attributes. Item 2 has a parts element
        /// with two p children.
        /// </summary>
        private static readonly XElement Library = XElement.Parse(
            "<library><item id='1' when='2020-01-02' bad='x'><title>A</title></item>" +
            "<item id='2'><title>B</title><parts><p>x</p><p>y</p></parts></item></library>");

        [Fact]
        public void Lookups_ReturnValuesOrTheNotFoundMarkers()
        {
            // Only the first matching item is read.
            Assert.Equal("1", Library.GetElementAttrib("item", "id"));
            // Every matching element contributes, and the values are joined with ", ".
            Assert.Equal("1, 2", Library.GetElementAttribsAsString("item", "id"));
            Assert.Equal("A", Library.GetElementValue("title"));
            // The two titles give "A, B", while the parts element's child values are joined with
            // "|" to give "x|y".
            Assert.Equal("A, B, x|y", Library.GetElementValuesAsString("title") + ", " + Library.GetElementValuesAsString("parts"));
            Assert.Equal("x", Library.GetElementChildElementAttrib("library", "item", "bad"));

            // Each failure has its own marker: the element is absent; the element is found but the
            // attribute is absent; no match across all elements; the child element is absent; the
            // child is found but the attribute is absent.
            Assert.Equal(XElementExtension.NotFoundElement, Library.GetElementAttrib("none", "id"));
            Assert.Equal(XElementExtension.NotFoundAttrib, Library.GetElementAttrib("item", "none"));
            Assert.Equal(XElementExtension.NotFoundElementAttrib, Library.GetElementAttribsAsString("item", "none"));
            Assert.Equal(XElementExtension.NotFoundChildElement, Library.GetElementChildElementAttrib("item", "none", "id"));
            Assert.Equal(XElementExtension.NotFoundChildElementAttrib, Library.GetElementChildElementAttrib("item", "title", "id"));
        }

        [Fact]
        public void GetAttribValue_ConvertsKnownTypesAndGivesDefaultOtherwise()
        {
            var item = Library.Element("item");
            Assert.Equal(1, item.GetAttribValue<int>("id"));
            Assert.Equal(new DateTime(2020, 1, 2), item.GetAttribValue<DateTime>("when"));
            // "x" cannot convert to int, so the default 0 is returned instead of an exception.
            Assert.Equal(0, item.GetAttribValue<int>("bad"));
            Assert.Null(item.GetAttribValue<string>("none"));
            Assert.Equal("A", Library.GetDataFromDescendants<string>("title"));
            // With two title descendants, the string form gives the first value, "A", while the
            // int form is expected to give 2.
            Assert.Equal(2, Library.GetDataFromDescendants<int>("title"));
        }

        [Fact]
        public void GetKeyValueTable_WritesKeyAndValueForEvenColumnsAndOnlyValuesForOdd()
        {
            var entries = new List<KeyValue> { new KeyValue { Key = "k1", Value = "v1" }, new KeyValue { Key = "k2", Value = "v2" } };

            // The argument is a column count. With 2 each row holds a key column and a value
            // column, and with 1 it holds only the value.
            var pairs = entries.GetKeyValueTable(2);
            var values = entries.GetKeyValueTable(1);

            Assert.Equal(new[] { "k1|v1", "k2|v2" }, pairs.Elements("row").Select(r => string.Join("|", r.Elements("col").Select(c => c.Value))));
            Assert.Equal(new[] { "v1", "v2" }, values.Elements("row").Select(r => r.Value));
        }

        [Fact]
        public void GetDataSetFromExcelXml_TakesHeaderRowSkipsHeadingsAndFillsIndexGaps()
        {
            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            XElement Row(params object[] cells) => new XElement(ss + "Row", cells);
            // ss:Index is the 1-based column a cell lands in, and it lets a row skip columns.
            XElement Cell(string text, int? index = null) =>
                new XElement(ss + "Cell", index == null ? null : new XAttribute(ss + "Index", index), new XElement(ss + "Data", text));
            // Row 1 is the header. Row 2 is a "Total:" heading that must be skipped. In row 3, "n"
            // jumps to column 4, so columns 2 and 3 are filled with "". Row 4's fifth cell has no
            // header column and is dropped.
            var workbook = new XElement(ss + "Workbook", new XElement(ss + "Table",
                Row(Cell("Site"), Cell("Country"), Cell("Count"), Cell("Note")),
                Row(Cell("Total: Norway (3)")),
                Row(Cell("Oslo"), Cell("n", 4)),
                Row(Cell("a"), Cell("b"), Cell("c"), Cell("d"), Cell("dropped"))));

            DataTable table = workbook.GetDataSetFromExcelXml().Tables["EnrollmentData"];

            Assert.Equal(new[] { "Site", "Country", "Count", "Note" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new object[] { "Oslo", "", "", "n" }, table.Rows[0].ItemArray);
            Assert.Equal(new object[] { "a", "b", "c", "d" }, table.Rows[1].ItemArray);
            Assert.Equal(2, table.Rows.Count);
        }

        [Fact]
        public void DataSetHelpers_FindRowsAndCellsInTheDatasetNamespace()
        {
            var rows = "<Main><Tag>t1</Tag><Title>One</Title></Main><Main><Tag>t2</Tag><Title>Two</Title></Main>";
            var dataSet = XElement.Parse("<NewDataSet xmlns='urn:ds'>" + rows + "</NewDataSet>");
            // Ns returns the namespace in braces, so ns + "Title" forms an expanded element name.
            var ns = dataSet.Ns();

            Assert.Equal("{urn:ds}", ns);
            // Row indexes are zero-based, and no match gives -1 for the index form and null for
            // the row form.
            Assert.Equal(1, dataSet.DataSetSearchTextIndex(ns, "Tag", "t2"));
            Assert.Equal(-1, dataSet.DataSetSearchTextIndex(ns, "Tag", "none"));
            Assert.Equal("Two", dataSet.DataSetGetRowIndex(ns, 1).DataSetGetRowCell(ns + "Title"));
            Assert.Equal("One", dataSet.DataSetSearchTextRow(ns, "Tag", "t1").DataSetGetRowCell(ns + "Title"));
            Assert.Null(dataSet.DataSetSearchTextRow(ns, "Tag", "none"));
            Assert.Equal(2, dataSet.GetElements("Main").Count());
            // The fragment has two top-level Main elements, and the helper wraps them in the named
            // root so they parse as one document.
            Assert.Equal(2, rows.ParseXmlWithMultipleRoots("NewDataSet").Elements("Main").Count());
        }

        /// <summary>
        /// PlainRecord has no DataContract and is expected to serialize with its class name as the
        /// root element.
        /// </summary>
        public class PlainRecord
        {
            public string Name { get; set; }
            public int Count { get; set; }
        }

        [DataContract(Namespace = "urn:p014")]
        public class ContractRecord
        {
            [DataMember] public string Name { get; set; }
        }

        [Fact]
        public void Serialization_ChoosesTheSerializerByDataContractAndRoundTrips()
        {
            var plainXml = SerializationHelper.ToXml(new PlainRecord { Name = "n", Count = 2 });
            var contractXml = SerializationHelper.ToXml(new ContractRecord { Name = "c" });
            var dictionaryXml = SerializationHelper.ToXml(new Dictionary<string, string> { ["k"] = "v" });

            Assert.Contains("<PlainRecord", plainXml);
            Assert.Contains("urn:p014", contractXml);
            // This root name is the data contract serializer's name for Dictionary<string,
            // string>.
            Assert.Contains("ArrayOfKeyValueOfstringstring", dictionaryXml);
            var plain = SerializationHelper.ToObject<PlainRecord>(plainXml);
            Assert.Equal("n2", plain.Name + plain.Count);
            Assert.Equal("c", SerializationHelper.ToObject<ContractRecord>(contractXml).Name);
            Assert.Equal("v", SerializationHelper.ToObject<Dictionary<string, string>>(dictionaryXml)["k"]);
        }

        [Fact]
        public void ToObject_RefusesNullAndUnknownDeclaredEncodings()
        {
            Assert.Throws<SerializationException>(() => SerializationHelper.ToObject<ContractRecord>(null));
            // An encoding name that cannot be resolved in the XML declaration is expected to
            // surface as XmlException.
            Assert.Throws<XmlException>(() => SerializationHelper.ToObject<ContractRecord>(
                "<?xml version=\"1.0\" encoding=\"no-such-encoding\"?><ContractRecord xmlns=\"urn:p014\" />"));
        }

        [Fact]
        public void GetContentBetweenNoTags_LeavesOutBothTagsForEitherStartTagType()
        {
            // Both calls below search this buffer and expect exactly the bytes "xy", with neither
            // tag included.
            var bytes = Encoding.UTF8.GetBytes("ab<a>xy</a>cd");

            Assert.Equal("xy", Encoding.UTF8.GetString(bytes.GetContentBetweenNoTags("<a>", "</a>")));
            Assert.Equal("xy", Encoding.UTF8.GetString(bytes.GetContentBetweenNoTags(Encoding.UTF8.GetBytes("<a>"), "</a>")));
        }
    }
}
