// Stand-in for the host: NOT Office. Members that Word's and Office's types have and that the first commit's
// embedded copies (011 COMObjects.cs, 015 _Document.cs) or C# property syntax leave out, as extension members.
// They stand in the global namespace so that every file sees them, whatever its usings.
using System.Linq;
using System.Xml;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;

/// <summary>Members Word's types have and the first commit's embedded copies (COMObjects.cs) leave out.</summary>
public static class EmbeddedTypeMembers
{
    extension(Range PobjRange)
    {
        /// <summary>Range.Style as a property (the stand-in's Range has get_Style/set_Style).</summary>
        public Style Style { get => PobjRange.get_Style(); set => PobjRange.set_Style(value); }
    }

    extension(Paragraph PobjParagraph)
    {
        public Style Style { get => PobjParagraph.get_Style(); set => PobjParagraph.set_Style(value); }
    }

    extension(_Document PobjDocument)
    {
        public void SaveAs2(object FileName = null, object FileFormat = null) => ((Document)PobjDocument).SaveAs2(FileName, FileFormat);
        // Every argument but FileName and FileFormat is ignored, so passwords, encoding and the
        // other save options have no effect, unlike Word.
        public void SaveAs2(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles,
            ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat,
            ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions,
            ref object LineEnding, ref object AddBiDiMarks) => ((Document)PobjDocument).SaveAs2(FileName, FileFormat);
    }

    extension(Columns PobjColumns)
    {
        public int Count => ((ColumnsItem)PobjColumns).Count;
    }

    extension(Column PobjColumn)
    {
        public void Delete() => ((ColumnItem)PobjColumn).Delete();
    }

    extension(Cell PobjCell)
    {
        // NumRows is ignored and a NumColumns that is not an int counts as 1, so the cell splits
        // only into columns, unlike Word, which also splits it into NumRows rows.
        public void Split(object NumRows = null, object NumColumns = null) => ((CellItem)PobjCell).Split(NumColumns as int? ?? 1);
        public void Split(ref object NumRows, ref object NumColumns) => ((CellItem)PobjCell).Split(NumColumns as int? ?? 1);
        public void Select() => PobjCell.Range.Select();
        public Shading Shading => ((CellItem)PobjCell).Shading;
        public WdCellVerticalAlignment VerticalAlignment { get => ((CellItem)PobjCell).VerticalAlignment; set => ((CellItem)PobjCell).VerticalAlignment = value; }
    }

    extension(Cells PobjCells)
    {
        public int Count => ((CellsList)PobjCells).Count;
    }

    extension(Borders PobjBorders)
    {
        public int Enable { get => ((BordersItem)PobjBorders).Enable; set => ((BordersItem)PobjBorders).Enable = value; }
    }
}


/// <summary>Members Office's CustomXMLNode has and the first commit's embedded copy (COMObjects.cs) leaves out.</summary>
public static class CustomXMLNodeMembers
{
    extension(CustomXMLNode PobjNode)
    {
        private CustomXMLNodeItem Item => (CustomXMLNodeItem)PobjNode;
        public CustomXMLPart OwnerPart => PobjNode.Item.Part;
        public MsoCustomXMLNodeType NodeType => PobjNode.Item.Xml.NodeType switch
        {
            XmlNodeType.Attribute => MsoCustomXMLNodeType.msoCustomXMLNodeAttribute,
            XmlNodeType.Text => MsoCustomXMLNodeType.msoCustomXMLNodeText,
            XmlNodeType.CDATA => MsoCustomXMLNodeType.msoCustomXMLNodeCData,
            XmlNodeType.Comment => MsoCustomXMLNodeType.msoCustomXMLNodeComment,
            XmlNodeType.ProcessingInstruction => MsoCustomXMLNodeType.msoCustomXMLNodeProcessingInstruction,
            XmlNodeType.Document => MsoCustomXMLNodeType.msoCustomXMLNodeDocument,
            _ => MsoCustomXMLNodeType.msoCustomXMLNodeElement
        };
        public CustomXMLNodes ChildNodes => new CustomXMLNodes(PobjNode.Item.Xml.ChildNodes.Cast<XmlNode>().Select(PobjNode.Item.Part.Node));
        public CustomXMLNodes Attributes => new CustomXMLNodes((PobjNode.Item.Xml.Attributes?.Cast<XmlNode>() ?? Enumerable.Empty<XmlNode>()).Select(PobjNode.Item.Part.Node));
        public CustomXMLNode FirstChild => PobjNode.Item.Part.Node(PobjNode.Item.Xml.FirstChild);
        public CustomXMLNode LastChild => PobjNode.Item.Part.Node(PobjNode.Item.Xml.LastChild);
        public CustomXMLNode NextSibling => PobjNode.Item.Part.Node(PobjNode.Item.Xml.NextSibling);
        public CustomXMLNode PreviousSibling => PobjNode.Item.Part.Node(PobjNode.Item.Xml.PreviousSibling);
        public bool HasChildNodes() => PobjNode.Item.Xml.HasChildNodes;
        public string NodeValue { get => PobjNode.Item.Xml.Value ?? PobjNode.Item.Xml.InnerText; set => PobjNode.Text = value; }
        public string XML => PobjNode.Item.Xml.OuterXml;

        public CustomXMLNode SelectSingleNode(string XPath) => PobjNode.Item.Part.Node(PobjNode.Item.Xml.SelectSingleNode(XPath, PobjNode.Item.Part.Names(PobjNode.Item.Part.PrefixMappings)));
        public CustomXMLNodes SelectNodes(string XPath) => new CustomXMLNodes(PobjNode.Item.Xml.SelectNodes(XPath, PobjNode.Item.Part.Names(PobjNode.Item.Part.PrefixMappings)).Cast<XmlNode>().Select(PobjNode.Item.Part.Node));

        /// <summary>Adds an element (or attribute) named Name in NamespaceURI as the last child.</summary>
        public void AppendChildNode(string Name = "", string NamespaceURI = "", MsoCustomXMLNodeType NodeType = MsoCustomXMLNodeType.msoCustomXMLNodeElement, string NodeValue = "")
            => PobjNode.Item.Add(Name, NamespaceURI, NodeType, NodeValue, null);
        public void AppendChildSubtree(string XML) => PobjNode.Item.Xml.AppendChild(PobjNode.Item.Import(XML));
        public void InsertNodeBefore(string Name = "", string NamespaceURI = "", MsoCustomXMLNodeType NodeType = MsoCustomXMLNodeType.msoCustomXMLNodeElement, string NodeValue = "", CustomXMLNode NextSibling = null)
            => PobjNode.Item.Add(Name, NamespaceURI, NodeType, NodeValue, (NextSibling as CustomXMLNodeItem)?.Xml);
        public void InsertSubtreeBefore(string XML, CustomXMLNode NextSibling = null)
            => PobjNode.Item.Xml.InsertBefore(PobjNode.Item.Import(XML), (NextSibling as CustomXMLNodeItem)?.Xml);
        public void RemoveChild(CustomXMLNode Child) => Child.Delete();
        public void ReplaceChildSubtree(string XML, CustomXMLNode OldNode)
        {
            var LobjOld = ((CustomXMLNodeItem)OldNode).Xml;
            LobjOld.ParentNode.ReplaceChild(PobjNode.Item.Import(XML), LobjOld);
        }
    }
}

