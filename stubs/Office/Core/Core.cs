// Stand-in for the host: NOT Microsoft Office. The Office core types the project calls: custom XML parts
// holding real XML (System.Xml, XPath), document properties, content-type properties, COM add-ins, ribbon.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml;

namespace Microsoft.Office.Core
{
    [ComImport, Guid("000C0300-0000-0000-C000-000000000046")]
    public interface _IMsoDispObj
    {
    }

    public enum MsoCTPDockPosition { msoCTPDockPositionLeft = 0, msoCTPDockPositionTop = 1, msoCTPDockPositionRight = 2, msoCTPDockPositionBottom = 3, msoCTPDockPositionFloating = 4 }
    public enum MsoCTPDockPositionRestrict { msoCTPDockPositionRestrictNone = 0, msoCTPDockPositionRestrictNoChange = 1 }
    public enum MsoDocProperties { msoPropertyTypeNumber = 1, msoPropertyTypeBoolean = 2, msoPropertyTypeDate = 3, msoPropertyTypeString = 4, msoPropertyTypeFloat = 5 }
    public enum MsoMetaPropertyType
    {
        msoMetaPropertyTypeUnknown = 0, msoMetaPropertyTypeBoolean = 1, msoMetaPropertyTypeChoice = 2, msoMetaPropertyTypeCalculated = 3,
        msoMetaPropertyTypeComputed = 4, msoMetaPropertyTypeCurrency = 5, msoMetaPropertyTypeDateTime = 6, msoMetaPropertyTypeFillInChoice = 7,
        msoMetaPropertyTypeGuid = 8, msoMetaPropertyTypeInteger = 9, msoMetaPropertyTypeLookup = 10, msoMetaPropertyTypeMultiChoiceLookup = 11,
        msoMetaPropertyTypeMultiChoice = 12, msoMetaPropertyTypeMultiChoiceFillIn = 13, msoMetaPropertyTypeNote = 14, msoMetaPropertyTypeNumber = 15,
        msoMetaPropertyTypeText = 16, msoMetaPropertyTypeUser = 19, msoMetaPropertyTypeUserMulti = 20
    }
    public enum MsoTriState { msoFalse = 0, msoTrue = -1 }

    public interface IRibbonExtensibility
    {
        string GetCustomUI(string RibbonID);
    }

    public interface IRibbonUI
    {
        void Invalidate();
        void InvalidateControl(string ControlID);
        void ActivateTab(string ControlID);
        void ActivateTabQ(string ControlID, string Namespace);
        void InvalidateControlMso(string ControlID);
    }

    /// <summary>The host's ribbon: it records what the add-in asked to be redrawn.</summary>
    public class RibbonUI : IRibbonUI
    {
        public readonly List<string> Invalidated = new List<string>();
        public string ActiveTab { get; private set; }
        public void Invalidate() => Invalidated.Add("*");
        public void InvalidateControl(string ControlID) => Invalidated.Add(ControlID);
        public void ActivateTab(string ControlID) => ActiveTab = ControlID;
        /// <summary>
        /// The Namespace argument is ignored and ControlID alone becomes the active tab, unlike
        /// Office, which activates the custom tab whose ID is qualified by that namespace.
        /// </summary>
        public void ActivateTabQ(string ControlID, string Namespace) => ActiveTab = ControlID;
        public void InvalidateControlMso(string ControlID) => Invalidated.Add(ControlID);
    }

    /// <summary>The control the host hands to a ribbon callback.</summary>
    public class RibbonControl : IRibbonControl
    {
        public RibbonControl(string PsId, string PsTag = null, object PobjContext = null) { Id = PsId; Tag = PsTag; Context = PobjContext; }
        public string Id { get; }
        public object Context { get; }
        public string Tag { get; }
    }

    public class COMAddInsClass : COMAddIns
    {
        private readonly List<COMAddInItem> MobjList = new List<COMAddInItem>();
        internal COMAddIn Add(string PsProgId, object PobjObject)
        {
            var LobjAddIn = new COMAddInItem(PsProgId) { Object = PobjObject, Description = PsProgId };
            MobjList.Add(LobjAddIn);
            return LobjAddIn;
        }
        public COMAddIn Item(ref object Index)
        {
            var LobjIndex = Index;
            return (LobjIndex is int LiIndex ? MobjList.ElementAtOrDefault(LiIndex - 1) : MobjList.FirstOrDefault(a => a.ProgId == LobjIndex as string))
                ?? throw new COMException("The requested member of the collection does not exist.");
        }
        public IEnumerator GetEnumerator() => MobjList.GetEnumerator();
        internal int Count => MobjList.Count;
    }

    public class COMAddInItem : COMAddIn
    {
        internal COMAddInItem(string PsProgId) { ProgId = PsProgId; }
        public string Description { get; set; }
        public string ProgId { get; }
        public object Object { get; set; }
        internal bool Connect { get; set; } = true;
    }

    public class DocumentProperties : IEnumerable
    {
        private readonly List<DocumentProperty> MobjList = new List<DocumentProperty>();
        public int Count => MobjList.Count;
        public DocumentProperty this[object Index] => Index is int LiIndex ? MobjList[LiIndex - 1]
            : MobjList.FirstOrDefault(p => p.Name == (string)Index) ?? throw new ArgumentException("Invalid procedure call or argument");
        /// <summary>
        /// LinkToContent and LinkSource are ignored, so every property holds a plain stored value,
        /// unlike Office, where LinkToContent true ties the value to the content that LinkSource
        /// names.
        /// </summary>
        public DocumentProperty Add(string Name, bool LinkToContent, object Type = null, object Value = null, object LinkSource = null)
        {
            var LobjProperty = new DocumentProperty(this) { Name = Name, Type = Type as MsoDocProperties? ?? MsoDocProperties.msoPropertyTypeString, Value = Value };
            MobjList.Add(LobjProperty);
            return LobjProperty;
        }
        internal void Remove(DocumentProperty PobjProperty) => MobjList.Remove(PobjProperty);
        public IEnumerator GetEnumerator() => MobjList.ToList().GetEnumerator();
    }

    public class DocumentProperty
    {
        private readonly DocumentProperties MobjOwner;
        internal DocumentProperty(DocumentProperties PobjOwner) { MobjOwner = PobjOwner; }
        public string Name { get; set; }
        public dynamic Value { get; set; }
        public MsoDocProperties Type { get; set; }
        public void Delete() => MobjOwner.Remove(this);
    }

    /// <summary>A document's content-type (server) properties.</summary>
    public class MetaProperties : IEnumerable
    {
        /// <summary>The content type's schema: the properties as the server describes them.</summary>
        public string SchemaXml => new System.Xml.Linq.XElement("ContentTypeSchema", MobjList.Select(p => new System.Xml.Linq.XElement("Property",
            new System.Xml.Linq.XAttribute("Name", p.Name), new System.Xml.Linq.XAttribute("Type", p.Type)))).ToString();
        private readonly List<MetaProperty> MobjList = new List<MetaProperty>();
        public int Count => MobjList.Count;
        public MetaProperty this[object Index] => Index is int LiIndex ? MobjList[LiIndex - 1] : MobjList.First(p => p.Name == (string)Index || p.Id == (string)Index);
        /// <summary>The host fills these in from the library the document came from.</summary>
        public MetaProperty Add(string PsName, object PobjValue, MsoMetaPropertyType PeType = MsoMetaPropertyType.msoMetaPropertyTypeText)
        {
            var LobjProperty = new MetaProperty { Name = PsName, Id = PsName, Value = PobjValue, Type = PeType };
            MobjList.Add(LobjProperty);
            return LobjProperty;
        }
        public IEnumerator GetEnumerator() => MobjList.GetEnumerator();
    }

    public class MetaProperty
    {
        public string Name { get; set; }
        public string Id { get; set; }
        public object Value { get; set; }
        public MsoMetaPropertyType Type { get; set; }
        /// <summary>
        /// This has a setter so the host can mark a property; in Office, IsReadOnly is a read-only
        /// property.
        /// </summary>
        public bool IsReadOnly { get; set; }
        public bool IsRequired { get; set; }
    }

    // ---- custom XML parts ----

    public class CustomXMLParts : IEnumerable
    {
        internal readonly List<CustomXMLPart> List = new List<CustomXMLPart>();
        internal Action<CustomXMLNode> NodeChanged;
        private CustomXMLParts MobjDocumentParts; // set on a collection SelectByNamespace gives: Add puts the part in the document, as Word does

        public int Count => List.Count;
        public CustomXMLPart this[object Index] => Index is int LiIndex ? List[LiIndex - 1] : SelectByID((string)Index);
        public IEnumerator GetEnumerator() => List.ToList().GetEnumerator();

        /// <summary>
        /// SchemaCollection is ignored, so the XML is never checked against a schema, unlike Word,
        /// which validates the part against the schemas given.
        /// </summary>
        public CustomXMLPart Add(string XML = "", object SchemaCollection = null)
        {
            if (MobjDocumentParts != null)
            {
                var LobjAdded = MobjDocumentParts.Add(XML);
                List.Add(LobjAdded);
                return LobjAdded;
            }
            var LobjPart = new CustomXMLPart(this, "{" + Guid.NewGuid().ToString().ToUpperInvariant() + "}");
            if (!string.IsNullOrEmpty(XML))
            {
                LobjPart.LoadXML(XML);
            }
            List.Add(LobjPart);
            return LobjPart;
        }

        public CustomXMLPart Add(string XML, ref object SchemaCollection) => Add(XML);

        public CustomXMLPart SelectByID(string Id) => List.FirstOrDefault(p => p.Id == Id);

        public CustomXMLParts SelectByNamespace(string NamespaceURI)
        {
            var LobjParts = new CustomXMLParts { NodeChanged = NodeChanged, MobjDocumentParts = MobjDocumentParts ?? this };
            LobjParts.List.AddRange(List.Where(p => p.NamespaceURI == NamespaceURI));
            return LobjParts;
        }

        internal void Remove(CustomXMLPart PobjPart) => List.Remove(PobjPart);
    }

    /// <summary>One custom XML part: an XmlDocument. Its nodes' XPath uses ns0, ns1 … for its namespaces, as Word's does.</summary>
    public class CustomXMLPart
    {
        private readonly CustomXMLParts MobjOwner;
        internal XmlDocument Xml = new XmlDocument();

        internal CustomXMLPart(CustomXMLParts PobjOwner, string PsId) { MobjOwner = PobjOwner; Id = PsId; NamespaceManager = new CustomXMLPrefixMappings(); }

        public string Id { get; }
        /// <summary>
        /// This is always false, unlike Word, where a document's built-in parts, such as its core
        /// properties part, report true.
        /// </summary>
        public bool BuiltIn => false;
        public CustomXMLPrefixMappings NamespaceManager { get; }
        internal string PrefixMappings { get; set; }
        public string NamespaceURI => Xml.DocumentElement?.NamespaceURI ?? "";
        public string XML => Xml.OuterXml;
        public CustomXMLNode DocumentElement => Node(Xml.DocumentElement);

        public bool LoadXML(string XML)
        {
            Xml.LoadXml(XML);
            return true;
        }

        public bool Load(string FilePath)
        {
            Xml.Load(FilePath);
            return true;
        }

        public void Delete() => MobjOwner.Remove(this);

        public CustomXMLNode SelectSingleNode(string XPath) => SelectSingleNode(XPath, PrefixMappings);
        internal CustomXMLNode SelectSingleNode(string PsXPath, string PsPrefixMappings) => Node(Xml.SelectSingleNode(PsXPath, Names(PsPrefixMappings)));
        public CustomXMLNodes SelectNodes(string XPath) => new CustomXMLNodes(Xml.SelectNodes(XPath, Names(PrefixMappings)).Cast<XmlNode>().Select(Node));

        internal CustomXMLNode Node(XmlNode PobjNode) => PobjNode == null ? null : new CustomXMLNodeItem(this, PobjNode);
        internal void Changed(CustomXMLNode PobjNode) => MobjOwner.NodeChanged?.Invoke(PobjNode);

        /// <summary>ns0, ns1 … for the part's namespaces in document order, then the part's own and the given prefixes.</summary>
        internal XmlNamespaceManager Names(string PsPrefixMappings = null)
        {
            var LobjNames = new XmlNamespaceManager(Xml.NameTable);
            var i = 0;
            foreach (var LsUri in Uris())
            {
                LobjNames.AddNamespace("ns" + i++, LsUri);
            }
            foreach (var LobjPair in NamespaceManager.Pairs)
            {
                LobjNames.AddNamespace(LobjPair.Key, LobjPair.Value);
            }
            foreach (Match LobjMatch in Regex.Matches(PsPrefixMappings ?? "", "xmlns:(\\w+)\\s*=\\s*['\"]([^'\"]*)['\"]"))
            {
                LobjNames.AddNamespace(LobjMatch.Groups[1].Value, LobjMatch.Groups[2].Value);
            }
            return LobjNames;
        }

        internal List<string> Uris() => Xml.SelectNodes("//*|//@*").Cast<XmlNode>().Select(n => n.NamespaceURI)
            .Where(u => u != "" && u != "http://www.w3.org/2000/xmlns/").Distinct().ToList();
    }

    public class CustomXMLPrefixMappings
    {
        internal readonly Dictionary<string, string> Pairs = new Dictionary<string, string>();
        public void AddNamespace(string Prefix, string NamespaceURI) => Pairs[Prefix] = NamespaceURI;
        public string LookupNamespace(string Prefix) => Pairs.TryGetValue(Prefix, out var LsUri) ? LsUri : null;
        public string LookupPrefix(string NamespaceURI) => Pairs.FirstOrDefault(p => p.Value == NamespaceURI).Key;
    }

    public class CustomXMLNodes : IEnumerable
    {
        private readonly List<CustomXMLNode> MobjList;
        internal CustomXMLNodes(IEnumerable<CustomXMLNode> PobjNodes) { MobjList = PobjNodes.ToList(); }
        public int Count => MobjList.Count;
        public CustomXMLNode this[int Index] => MobjList[Index - 1];
        public IEnumerator GetEnumerator() => MobjList.GetEnumerator();
    }

    /// <summary>A node of a custom XML part (an XmlNode of it).</summary>
    internal class CustomXMLNodeItem : CustomXMLNode
    {
        internal readonly CustomXMLPart Part;
        internal readonly XmlNode Xml;

        internal CustomXMLNodeItem(CustomXMLPart PobjPart, XmlNode PobjNode) { Part = PobjPart; Xml = PobjNode; }

        public string BaseName => Xml.LocalName;
        public string NamespaceURI => Xml.NamespaceURI;
        /// <summary>The root element's parent is the part's document node, as in Word.</summary>
        public CustomXMLNode ParentNode => Part.Node(Xml is XmlAttribute LobjAttr ? LobjAttr.OwnerElement : Xml.ParentNode is XmlDocument ? Xml.ParentNode : Xml.ParentNode as XmlElement);

        public string Text
        {
            get => Xml.InnerText;
            set
            {
                Xml.InnerText = value;
                Part.Changed(this);
            }
        }

        /// <summary>Word's form: /ns0:root[1]/ns0:item[2]/@attr, the prefixes numbering the part's namespaces.</summary>
        public string XPath
        {
            get
            {
                var LobjUris = Part.Uris();
                string Name(XmlNode n) => (n.NamespaceURI == "" ? "" : "ns" + LobjUris.IndexOf(n.NamespaceURI) + ":") + n.LocalName;
                var LsPath = "";
                var LobjNode = Xml;
                if (LobjNode is XmlAttribute LobjAttr)
                {
                    LsPath = "/@" + Name(LobjAttr);
                    LobjNode = LobjAttr.OwnerElement;
                }
                for (; LobjNode is XmlElement; LobjNode = LobjNode.ParentNode)
                {
                    var LiIndex = 1;
                    for (var LobjSibling = LobjNode.PreviousSibling; LobjSibling != null; LobjSibling = LobjSibling.PreviousSibling)
                    {
                        if (LobjSibling.LocalName == LobjNode.LocalName && LobjSibling.NamespaceURI == LobjNode.NamespaceURI) LiIndex++;
                    }
                    LsPath = "/" + Name(LobjNode) + "[" + LiIndex + "]" + LsPath;
                }
                return LsPath;
            }
        }

        /// <summary>
        /// Deleting sends no change notice through Part.Changed, unlike Word, whose part raises
        /// NodeAfterDelete; here only the Text setter notifies.
        /// </summary>
        public void Delete()
        {
            if (Xml is XmlAttribute LobjAttr) LobjAttr.OwnerElement.Attributes.Remove(LobjAttr);
            else Xml.ParentNode.RemoveChild(Xml);
        }

        public override bool Equals(object obj) => obj is CustomXMLNodeItem LobjOther && LobjOther.Xml == Xml;
        public override int GetHashCode() => Xml.GetHashCode();
    }

    internal static class CustomXMLNodeItemEdit
    {
        internal static void Add(this CustomXMLNodeItem PobjNode, string PsName, string PsNamespace, MsoCustomXMLNodeType PeType, string PsValue, XmlNode PobjBefore)
        {
            var LobjDoc = PobjNode.Xml.OwnerDocument ?? (XmlDocument)PobjNode.Xml;
            if (PeType == MsoCustomXMLNodeType.msoCustomXMLNodeAttribute)
            {
                var LobjAttr = LobjDoc.CreateAttribute(PsName, PsNamespace ?? "");
                LobjAttr.Value = PsValue ?? "";
                ((XmlElement)PobjNode.Xml).Attributes.Append(LobjAttr);
                return;
            }
            XmlNode LobjNew = PeType == MsoCustomXMLNodeType.msoCustomXMLNodeText ? LobjDoc.CreateTextNode(PsValue)
                : PeType == MsoCustomXMLNodeType.msoCustomXMLNodeCData ? LobjDoc.CreateCDataSection(PsValue)
                : PeType == MsoCustomXMLNodeType.msoCustomXMLNodeComment ? LobjDoc.CreateComment(PsValue)
                : LobjDoc.CreateElement(PsName, PsNamespace ?? "");
            if (LobjNew is XmlElement && !string.IsNullOrEmpty(PsValue))
            {
                LobjNew.InnerText = PsValue;
            }
            PobjNode.Xml.InsertBefore(LobjNew, PobjBefore);
        }

        internal static XmlNode Import(this CustomXMLNodeItem PobjNode, string PsXml)
        {
            var LobjDoc = new XmlDocument();
            LobjDoc.LoadXml(PsXml);
            return (PobjNode.Xml.OwnerDocument ?? (XmlDocument)PobjNode.Xml).ImportNode(LobjDoc.DocumentElement, true);
        }
    }
}
