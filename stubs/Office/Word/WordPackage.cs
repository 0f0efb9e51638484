// Stand-in for the host: NOT Microsoft Word. Reads and writes the in-memory document as WordprocessingML:
// .docx files through DocumentFormat.OpenXml, and a range's flat-package XML (Range.WordOpenXML / InsertXML).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    internal static class WordPackage
    {
        private static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        private static readonly XNamespace W14 = "http://schemas.microsoft.com/office/word/2010/wordml";
        private static readonly XNamespace Pkg = "http://schemas.microsoft.com/office/2006/xmlPackage";

        // ---- .docx ----

        internal static void Load(Document PobjDoc, string PsFile)
        {
            // Only text, paragraph style names, content controls, tables, document variables,
            // custom XML parts and custom properties are read; run formatting, pictures, headers,
            // footers and section settings in the file are dropped, unlike Word, which opens the
            // whole document.
            using (var LobjPackage = WordprocessingDocument.Open(PsFile, false))
            {
                var LobjMain = LobjPackage.MainDocumentPart;
                foreach (var LobjPart in LobjMain.CustomXmlParts)
                {
                    using (var LobjReader = new StreamReader(LobjPart.GetStream()))
                    {
                        PobjDoc.CustomXMLParts.Add(LobjReader.ReadToEnd());
                    }
                }
                var LobjSettings = LobjMain.DocumentSettingsPart == null ? null : XDocument.Load(LobjMain.DocumentSettingsPart.GetStream());
                foreach (var LobjVar in LobjSettings?.Descendants(W + "docVar") ?? Enumerable.Empty<XElement>())
                {
                    PobjDoc.Variables.Add((string)LobjVar.Attribute(W + "name"), (string)LobjVar.Attribute(W + "val"));
                }
                var LobjProps = LobjPackage.CustomFilePropertiesPart == null ? null : XDocument.Load(LobjPackage.CustomFilePropertiesPart.GetStream());
                // Every custom property is read as a string whatever its stored type, unlike Word,
                // which keeps number, date and yes-or-no properties typed.
                foreach (var LobjProp in LobjProps?.Root.Elements() ?? Enumerable.Empty<XElement>())
                {
                    ((DocumentProperties)PobjDoc.CustomDocumentProperties).Add((string)LobjProp.Attribute("name"), false, MsoDocProperties.msoPropertyTypeString, LobjProp.Value);
                }
                // Built-in styles are stored by their lower-case names ("heading 1"); Word shows "Heading 1".
                foreach (var LobjStyle in LobjMain.StyleDefinitionsPart == null ? Enumerable.Empty<XElement>() : XDocument.Load(LobjMain.StyleDefinitionsPart.GetStream()).Root.Elements(W + "style").Where(s => (string)s.Attribute(W + "type") == "paragraph"))
                {
                    var LsName = (string)LobjStyle.Element(W + "name")?.Attribute(W + "val") ?? (string)LobjStyle.Attribute(W + "styleId");
                    PobjDoc.Styles.Learn((string)LobjStyle.Attribute(W + "styleId"), LsName == LsName.ToLowerInvariant() ? CultureInfo.InvariantCulture.TextInfo.ToTitleCase(LsName) : LsName);
                }
                Read(PobjDoc, XDocument.Load(LobjMain.GetStream()).Root.Element(W + "body"));
            }
        }

        internal static void Save(Document PobjDoc, string PsFile)
        {
            // Writes only the body text, paragraph styles, content controls, tables, document
            // variables, custom XML parts and custom properties; Word also saves formatting,
            // headers, footers and section settings.
            using (var LobjPackage = WordprocessingDocument.Create(PsFile, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                var LobjMain = LobjPackage.AddMainDocumentPart();
                Write(LobjMain, new XDocument(new XElement(W + "document", new XAttribute(XNamespace.Xmlns + "w", W.NamespaceName), new XAttribute(XNamespace.Xmlns + "w14", W14.NamespaceName),
                    new XElement(W + "body", Blocks(PobjDoc, 0, PobjDoc.Story.Length, new HashSet<object>())))));
                Write(LobjMain.AddNewPart<StyleDefinitionsPart>(), new XDocument(new XElement(W + "styles", new XAttribute(XNamespace.Xmlns + "w", W.NamespaceName), PobjDoc.Styles.Cast<Style>().Where(s => s.Id != null)
                    .Select(s => new XElement(W + "style", new XAttribute(W + "type", "paragraph"), new XAttribute(W + "styleId", s.Id), new XElement(W + "name", new XAttribute(W + "val", s.NameLocal)))))));
                Write(LobjMain.AddNewPart<DocumentSettingsPart>(), new XDocument(new XElement(W + "settings", new XAttribute(XNamespace.Xmlns + "w", W.NamespaceName),
                    new XElement(W + "docVars", PobjDoc.Variables.Cast<Variable>().Select(v => new XElement(W + "docVar", new XAttribute(W + "name", v.Name), new XAttribute(W + "val", v.Value ?? "")))))));
                foreach (CustomXMLPart LobjPart in PobjDoc.CustomXMLParts)
                {
                    Write(LobjMain.AddCustomXmlPart(CustomXmlPartType.CustomXml), XDocument.Parse(LobjPart.XML));
                }
                XNamespace LobjCustom = "http://schemas.openxmlformats.org/officeDocument/2006/custom-properties", LobjVt = "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes";
                // Every property is written as a vt:lpwstr string, so numbers, dates and yes-or-no
                // values come back as text, unlike Word, which writes each property with its own
                // type.
                Write(LobjPackage.AddCustomFilePropertiesPart(), new XDocument(new XElement(LobjCustom + "Properties", new XAttribute(XNamespace.Xmlns + "vt", LobjVt.NamespaceName),
                    ((DocumentProperties)PobjDoc.CustomDocumentProperties).Cast<DocumentProperty>().Select((p, i) => new XElement(LobjCustom + "property", new XAttribute("fmtid", "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}"),
                        new XAttribute("pid", i + 2), new XAttribute("name", p.Name), new XElement(LobjVt + "lpwstr", $"{p.Value}"))))));
            }
        }

        private static void Write(OpenXmlPart PobjPart, XDocument PobjXml)
        {
            using (var LobjStream = PobjPart.GetStream(FileMode.Create))
            {
                PobjXml.Save(LobjStream);
            }
        }

        // ---- flat XML of a range ----

        internal static string ToFlatXml(Document PobjDoc, int PiStart, int PiEnd)
        {
            var LobjBody = new XElement(W + "body", Blocks(PobjDoc, PiStart, PiEnd, new HashSet<object>()));
            // The package holds the document part alone; Word's Range.WordOpenXML also carries the
            // relationship, style and other parts the range needs.
            return new XElement(Pkg + "package", new XAttribute(XNamespace.Xmlns + "pkg", Pkg.NamespaceName),
                new XElement(Pkg + "part", new XAttribute(Pkg + "name", "/word/document.xml"),
                    new XAttribute(Pkg + "contentType", "application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml"),
                    new XElement(Pkg + "xmlData", new XElement(W + "document", new XAttribute(XNamespace.Xmlns + "w", W.NamespaceName), LobjBody)))).ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>Puts the body of a WordprocessingML text (flat package, document or body) in place of the range.</summary>
        internal static void InsertXml(Document PobjDoc, Range PobjRange, string PsXml)
        {
            var LobjRoot = XElement.Parse(PsXml);
            // Only text, paragraph styles, content controls and tables of the given XML reach the
            // document; run formatting, pictures and the package's style definitions are dropped,
            // unlike Word's Range.InsertXML.
            var LobjBody = LobjRoot.DescendantsAndSelf(W + "body").FirstOrDefault() ?? new XElement(W + "body", LobjRoot);
            var LobjTemp = new Document(null, "InsertXML");
            Read(LobjTemp, LobjBody);
            var LsText = LobjTemp.Story.EndsWith("\r") ? LobjTemp.Story.Substring(0, LobjTemp.Story.Length - 1) : LobjTemp.Story;
            var LiAt = PobjRange.Start;
            PobjDoc.Replace(PobjRange.Start, PobjRange.End, LsText, PobjRange);
            foreach (var LobjMark in LobjTemp.ParaStyles.Where(p => p.Key.End <= LsText.Length))
            {
                PobjDoc.SetParagraphStyle(new Range(PobjDoc, LiAt + LobjMark.Key.Start, LiAt + LobjMark.Key.End), PobjDoc.Styles.NameOf(LobjMark.Value));
            }
            foreach (var LobjControl in LobjTemp.Controls)
            {
                var LobjNew = new ContentControl(PobjDoc, LobjControl.Type, LiAt + LobjControl.Span.Start, LiAt + Math.Min(LobjControl.Span.End, LsText.Length))
                {
                    Tag = LobjControl.Tag, Title = LobjControl.Title, LockContents = LobjControl.LockContents, LockContentControl = LobjControl.LockContentControl
                };
                LobjNew.SetPlaceholderText(Text: LobjControl.PlaceholderText?.Value);
                PobjDoc.Controls.Add(LobjNew);
            }
            foreach (var LobjTable in LobjTemp.TableList)
            {
                var LobjNew = new Table(PobjDoc);
                LobjNew.RowList.AddRange(LobjTable.RowList.Select(r => r.Select(c => new CellItem(LobjNew, new Range(PobjDoc, LiAt + c.Span.Start, LiAt + c.Span.End) { IsCell = true })).ToList()));
                PobjDoc.TableList.Add(LobjNew);
            }
        }

        // ---- reading WordprocessingML into the model (appends to the story) ----

        private static void Read(Document PobjDoc, XElement PobjBody)
        {
            PobjDoc.Story = "";
            PobjDoc.HostEdit = true;
            ReadBlocks(PobjDoc, PobjBody?.Elements() ?? Enumerable.Empty<XElement>());
            if (!PobjDoc.Story.EndsWith("\r"))
            {
                PobjDoc.Story += "\r";
            }
            PobjDoc.HostEdit = false;
        }

        private static void ReadBlocks(Document PobjDoc, IEnumerable<XElement> PobjElements)
        {
            foreach (var LobjElement in PobjElements)
            {
                if (LobjElement.Name == W + "p")
                {
                    ReadInline(PobjDoc, LobjElement.Elements());
                    PobjDoc.Story += "\r";
                    var LsStyle = (string)LobjElement.Element(W + "pPr")?.Element(W + "pStyle")?.Attribute(W + "val");
                    if (LsStyle != null)
                    {
                        PobjDoc.SetParagraphStyle(new Range(PobjDoc, PobjDoc.Story.Length - 1, PobjDoc.Story.Length), PobjDoc.Styles.NameOf(LsStyle));
                    }
                }
                else if (LobjElement.Name == W + "sdt")
                {
                    var LiStart = PobjDoc.Story.Length;
                    ReadBlocks(PobjDoc, LobjElement.Element(W + "sdtContent")?.Elements() ?? Enumerable.Empty<XElement>());
                    AddControl(PobjDoc, LobjElement.Element(W + "sdtPr"), LiStart, Math.Max(LiStart, PobjDoc.Story.Length - 1));
                }
                else if (LobjElement.Name == W + "tbl")
                {
                    var LobjTable = new Table(PobjDoc);
                    foreach (var LobjRow in LobjElement.Elements(W + "tr"))
                    {
                        var LobjCells = new List<CellItem>();
                        foreach (var LobjCell in LobjRow.Elements(W + "tc"))
                        {
                            var LiStart = PobjDoc.Story.Length;
                            ReadBlocks(PobjDoc, LobjCell.Elements().Where(e => e.Name != W + "tcPr"));
                            PobjDoc.Story = PobjDoc.Story.TrimEnd('\r') + "\r\a";
                            LobjCells.Add(new CellItem(LobjTable, new Range(PobjDoc, LiStart, PobjDoc.Story.Length) { IsCell = true }));
                        }
                        LobjTable.RowList.Add(LobjCells);
                    }
                    if (LobjTable.RowList.Count > 0)
                    {
                        PobjDoc.TableList.Add(LobjTable);
                    }
                }
            }
        }

        private static void ReadInline(Document PobjDoc, IEnumerable<XElement> PobjElements)
        {
            foreach (var LobjElement in PobjElements)
            {
                if (LobjElement.Name == W + "r")
                {
                    foreach (var LobjPart in LobjElement.Elements())
                    {
                        // Only text, tabs and breaks are kept; any other run child, such as a
                        // drawing or a symbol, adds nothing in this stub, unlike Word, which keeps
                        // it.
                        PobjDoc.Story += LobjPart.Name == W + "t" ? LobjPart.Value : LobjPart.Name == W + "tab" ? "\t" : LobjPart.Name == W + "br" ? "\v" : "";
                    }
                }
                else if (LobjElement.Name == W + "sdt")
                {
                    var LiStart = PobjDoc.Story.Length;
                    ReadInline(PobjDoc, LobjElement.Element(W + "sdtContent")?.Elements() ?? Enumerable.Empty<XElement>());
                    AddControl(PobjDoc, LobjElement.Element(W + "sdtPr"), LiStart, PobjDoc.Story.Length);
                }
                else if (LobjElement.Name == W + "hyperlink" || LobjElement.Name == W + "ins" || LobjElement.Name == W + "smartTag" || LobjElement.Name == W + "fldSimple")
                {
                    ReadInline(PobjDoc, LobjElement.Elements());
                }
            }
        }

        private static readonly Dictionary<string, WdContentControlType> Types = new Dictionary<string, WdContentControlType>
        {
            ["text"] = WdContentControlType.wdContentControlText, ["comboBox"] = WdContentControlType.wdContentControlComboBox,
            ["dropDownList"] = WdContentControlType.wdContentControlDropdownList, ["date"] = WdContentControlType.wdContentControlDate,
            ["picture"] = WdContentControlType.wdContentControlPicture, ["group"] = WdContentControlType.wdContentControlGroup,
            ["checkbox"] = WdContentControlType.wdContentControlCheckBox, ["docPartObj"] = WdContentControlType.wdContentControlBuildingBlockGallery
        };

        private static void AddControl(Document PobjDoc, XElement PobjProps, int PiStart, int PiEnd)
        {
            string Val(string PsName) => (string)PobjProps?.Element(W + PsName)?.Attribute(W + "val");
            // An sdt whose type element is not among Types, such as a repeating section, is read
            // as rich text here, unlike Word, which keeps its own type.
            var LeType = PobjProps?.Elements().Select(e => e.Name.LocalName).Where(Types.ContainsKey).Select(n => Types[n]).FirstOrDefault() ?? WdContentControlType.wdContentControlRichText;
            var LobjControl = new ContentControl(PobjDoc, LeType, PiStart, PiEnd) { Tag = Val("tag"), Title = Val("alias") };
            if (Val("id") != null)
            {
                LobjControl.ID = unchecked((uint)int.Parse(Val("id"))).ToString();
            }
            var LsLock = Val("lock");
            LobjControl.LockContents = LsLock == "contentLocked" || LsLock == "sdtContentLocked";
            LobjControl.LockContentControl = LsLock == "sdtLocked" || LsLock == "sdtContentLocked";
            foreach (var LobjItem in PobjProps?.Descendants(W + "listItem") ?? Enumerable.Empty<XElement>())
            {
                LobjControl.DropdownListEntries.Add((string)LobjItem.Attribute(W + "displayText"), (string)LobjItem.Attribute(W + "value"));
            }
            PobjDoc.Controls.Add(LobjControl);
            if (PobjProps?.Element(W + "showingPlcHdr") != null)
            {
                LobjControl.SetPlaceholderText(Text: PobjDoc.Story.Substring(PiStart, PiEnd - PiStart));
                PobjDoc.Replace(PiStart, PiEnd, "", null);
            }
            var LobjBinding = PobjProps?.Element(W + "dataBinding");
            if (LobjBinding != null)
            {
                LobjControl.XMLMapping.SetMapping((string)LobjBinding.Attribute(W + "xpath"), (string)LobjBinding.Attribute(W + "prefixMappings") ?? "",
                    PobjDoc.CustomXMLParts.SelectByID((string)LobjBinding.Attribute(W + "storeItemID")));
            }
        }

        // ---- writing the model as WordprocessingML ----

        private static IEnumerable<XElement> Blocks(Document PobjDoc, int PiStart, int PiEnd, HashSet<object> PobjDone)
        {
            var LiPos = PiStart;
            while (LiPos < PiEnd)
            {
                var LobjControl = PobjDoc.Controls.Where(c => !PobjDone.Contains(c) && c.Span.Start == LiPos && c.Span.End < PiEnd && c.Span.Text.Contains('\r'))
                    .OrderByDescending(c => c.Span.End).FirstOrDefault();
                var LobjTable = PobjDoc.TableList.FirstOrDefault(t => !PobjDone.Contains(t) && t.Range.Start == LiPos);
                if (LobjControl != null)
                {
                    PobjDone.Add(LobjControl);
                    yield return new XElement(W + "sdt", Props(LobjControl), new XElement(W + "sdtContent", Blocks(PobjDoc, LiPos, LobjControl.Span.End + 1, PobjDone).ToList()));
                    LiPos = LobjControl.Span.End + 1;
                }
                else if (LobjTable != null)
                {
                    PobjDone.Add(LobjTable);
                    yield return new XElement(W + "tbl", LobjTable.RowList.Select(r => new XElement(W + "tr", r.Select(c => new XElement(W + "tc",
                        Blocks(PobjDoc, c.Span.Start, c.Span.End - 1, PobjDone).DefaultIfEmpty(new XElement(W + "p")).ToList())))));
                    LiPos = LobjTable.Range.End;
                }
                else
                {
                    var LiMark = PobjDoc.Story.IndexOf('\r', LiPos);
                    var LiParaEnd = LiMark < 0 || LiMark >= PiEnd ? PiEnd : LiMark;
                    var LsStyle = LiMark < 0 ? "Normal" : PobjDoc.StyleAt(LiMark + 1);
                    yield return new XElement(W + "p", LsStyle == "Normal" ? null : new XElement(W + "pPr", new XElement(W + "pStyle", new XAttribute(W + "val", PobjDoc.Styles.IdOf(LsStyle)))),
                        Inline(PobjDoc, LiPos, LiParaEnd, PobjDone).ToList());
                    LiPos = LiParaEnd + 1;
                }
            }
        }

        private static IEnumerable<XElement> Inline(Document PobjDoc, int PiStart, int PiEnd, HashSet<object> PobjDone)
        {
            var LiPos = PiStart;
            while (true)
            {
                var LobjControl = PobjDoc.Controls.Where(c => !PobjDone.Contains(c) && c.Span.Start == LiPos && c.Span.End <= PiEnd && !c.Span.Text.Contains('\r'))
                    .OrderByDescending(c => c.Span.End).FirstOrDefault();
                if (LobjControl != null)
                {
                    PobjDone.Add(LobjControl);
                    var LobjContent = LobjControl.ShowingPlaceholderText ? new[] { Run(LobjControl.PlaceholderText.Value) } : Inline(PobjDoc, LiPos, LobjControl.Span.End, PobjDone).ToArray();
                    yield return new XElement(W + "sdt", Props(LobjControl), new XElement(W + "sdtContent", LobjContent));
                    LiPos = LobjControl.Span.End;
                    continue;
                }
                if (LiPos >= PiEnd)
                {
                    yield break;
                }
                var LiNext = PobjDoc.Controls.Where(c => !PobjDone.Contains(c) && c.Span.Start > LiPos && c.Span.Start < PiEnd).Select(c => c.Span.Start).DefaultIfEmpty(PiEnd).Min();
                yield return Run(PobjDoc.Story.Substring(LiPos, LiNext - LiPos));
                LiPos = LiNext;
            }
        }

        private static XElement Run(string PsText) => new XElement(W + "r", new XElement(W + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), PsText));

        private static XElement Props(ContentControl PobjControl)
        {
            var LsType = Types.FirstOrDefault(t => t.Value == PobjControl.Type).Key ?? "richText";
            var LsLock = PobjControl.LockContents ? (PobjControl.LockContentControl ? "sdtContentLocked" : "contentLocked") : PobjControl.LockContentControl ? "sdtLocked" : null;
            XElement Val(string PsName, string PsValue) => PsValue == null ? null : new XElement(W + PsName, new XAttribute(W + "val", PsValue));
            return new XElement(W + "sdtPr", Val("alias", PobjControl.Title), Val("tag", PobjControl.Tag), Val("id", unchecked((int)uint.Parse(PobjControl.ID)).ToString()),
                Val("lock", LsLock), PobjControl.ShowingPlaceholderText ? new XElement(W + "showingPlcHdr") : null,
                PobjControl.XMLMapping.IsMapped ? new XElement(W + "dataBinding", new XAttribute(W + "prefixMappings", PobjControl.XMLMapping.PrefixMappings ?? ""),
                    new XAttribute(W + "xpath", PobjControl.XMLMapping.XPath), new XAttribute(W + "storeItemID", PobjControl.XMLMapping.CustomXMLPart.Id)) : null,
                new XElement(LsType == "checkbox" ? W14 + LsType : W + LsType, PobjControl.DropdownListEntries.Cast<ContentControlListEntry>()
                    .Select(e => new XElement(W + "listItem", new XAttribute(W + "displayText", e.Text), new XAttribute(W + "value", e.Value)))));
        }
    }
}
