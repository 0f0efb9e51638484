using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using PriteZo.WELVANIX.Global.Common.Library.Entities;

namespace PriteZo.WELVANIX.Global.Common.Library.Extensions
{
    /// <summary>
    /// Lookups return marker strings instead of null so callers can see which step failed: "~" no
    /// element, "#" no attribute, "@" no element carries it, "^" no child, "^#" no child attribute.
    /// A real value equal to a marker cannot be told apart.
    /// </summary>
    public static class XElementExtension
    {
        /// <summary>
        /// Not Found Element
        /// </summary>
        public const string NotFoundElement = "~";
        /// <summary>
        /// Not Found Attribute
        /// </summary>
        public const string NotFoundAttrib = "#";
        /// <summary>
        /// Not Found Element Attrib
        /// </summary>
        public const string NotFoundElementAttrib = "@";
        /// <summary>
        /// Not Found Child Element
        /// </summary>
        public const string NotFoundChildElement = "^";
        /// <summary>
        /// Not Found Child Element Attrib
        /// </summary>
        public const string NotFoundChildElementAttrib = "^#";
        /// <summary>
        /// Excel Export NS
        /// </summary>
        private static readonly XNamespace ExcelExportNs = "urn:schemas-microsoft-com:office:spreadsheet";
        /// <summary>
        /// Get DataSet From Excel Xml
        /// </summary>
        /// <param name="xmlData">Excel export XML</param>
        /// <returns>DataSet</returns>
        public static DataSet GetDataSetFromExcelXml(this XElement xmlData)
        {
            // The first Row supplies the column names, all typed string. Later rows with exactly
            // one child element are section headings. All other rows become data rows in table
            // "EnrollmentData".
            DataSet ds = new DataSet();
            string countryName = "";
            List<string> columnNames = null;
            // Searches below the root only, so a root that is itself a Row is not read.
            IEnumerable<XElement> rows = xmlData.Elements().DescendantsAndSelf(ExcelExportNs + "Row");
            ds.Tables.Add("EnrollmentData");
            DataTable dtSqlData = ds.Tables["EnrollmentData"];
            foreach (XElement row in rows)
            {
                if(columnNames == null)
                {
                    columnNames = ProcessRow(row, countryName);
                    foreach(var colName in columnNames)
                        dtSqlData.Columns.Add(colName, typeof(string));
                    continue;
                }
                // Checked before data rows, so any single-cell row is treated as a heading and is
                // not added.
                if(row.Elements().Count() == 1)
                {
                    // "Total: Norway (3)" yields "Norway".
                    countryName = ExtractCountryNameFromString(row.Value);
                    continue;
                }
                List<string> rowList = ProcessRow(row, countryName);
                DataRow sheetRow = dtSqlData.NewRow();
                int maxCols = sheetRow.ItemArray.Count();
                int i = 0;
                foreach (var colData in rowList)
                {
                    // Cells beyond the header count are dropped. Short rows leave the remaining
                    // columns DBNull.
                    if(i >= maxCols)
                        break; // ignore other results
                    sheetRow[i++] = colData;
                }
                dtSqlData.Rows.Add(sheetRow);
            }

            return ds;
        }
        /// <summary>
        /// Process Row
        /// </summary>
        /// <param name="row">row</param>
        /// <param name="countryName">countary name</param>
        /// <returns>List of string</returns>
        private static List<string> ProcessRow(XElement row, string countryName)
        {
            List<string> rowList = new List<string>();
            // A Cell's Index attribute gives its 1-based column after skipped empty cells. Cells
            // A, then Index="4" B, give [A, "", "", B].
            IEnumerable<XElement> cells = row.Elements().DescendantsAndSelf(ExcelExportNs + "Cell");
            int iCol = 0;
            foreach (XElement cell in cells)
            {
                // inc cell num
                iCol++;
                XAttribute attIndex = cell.Attribute(ExcelExportNs + "Index");
                if(attIndex != null)
                {
                    // fill in missing columns with empty strings
                    int endCol = int.Parse(attIndex.Value);
                    for(int iGap=iCol+1;iGap<=endCol; iGap++)
                    {
                        rowList.Add("");
                        iCol++;
                    }
                }
                rowList.Add(cell.Value);
            }
            return rowList;
        }
        /// <summary>
        /// Extract Country Name From String
        /// </summary>
        /// <param name="fullString"></param>
        /// <returns>country name</returns>
        private static string ExtractCountryNameFromString(string fullString)
        {
            // Text between the first colon and the next "(", trimmed, or "" when there is no
            // match.
            Regex RegexObj = new Regex(@"\:(.*?)\(");
            foreach (var item in RegexObj.Matches(fullString))
            {
                return ((System.Text.RegularExpressions.Match)item).Groups[1].Value.Trim();
            }
            return "";
        }
        /// <summary>
        /// Get KeyValue Table
        /// </summary>
        /// <param name="keyValues">key value list</param>
        /// <param name="cols">number of columns</param>
        /// <returns></returns>
        public static XElement GetKeyValueTable(this List<KeyValue> keyValues, int cols)
        {
            // With even cols each entry fills two cells (key, value); with odd cols only values
            // are written. A last row left short, e.g. cols 4 with three entries, is closed after
            // the loop. cols 0 throws DivideByZeroException, and a key
            // or value containing "]]>" ends the CDATA early.
            int currCol = 0;
            StringBuilder sb = new StringBuilder("<table>");
            int colNum = currCol;
            foreach (KeyValue entry in keyValues)
            {
                if (colNum % cols == 0)
                {
                    sb.AppendFormat("\r\n<row>", colNum); 
                }
                if (cols % 2 == 0)
                {
                    sb.AppendFormat("\r\n\t<col><![CDATA[{0}]]></col>", entry.Key, colNum); colNum++;
                    sb.AppendFormat("\r\n\t<col><![CDATA[{0}]]></col>", entry.Value, colNum); colNum++;
                }
                else
                {
                    sb.AppendFormat("\r\n\t<col><![CDATA[{0}]]></col>", entry.Value, colNum); colNum++;
                }
                if (colNum % cols == 0)
                {
                    sb.AppendFormat("\r\n</row>", colNum);
                    colNum = currCol;
                }
            }
            if (colNum != currCol)
            {
                sb.Append("\r\n</row>");
            }
            sb.Append("\r\n</table>");
            return XElement.Parse(sb.ToString()); 
        }
        /// <summary>
        /// Get Attribute value of name as string
        /// </summary>
        /// <param name="element">XElement</param>
        /// <param name="name">name of attribute</param>
        /// <returns>string value of attrbute or Not Found</returns>
        public static string GetAttrib(this XElement element, string name)
        {
            if (name.StartsWith("ns"))
            {
                // Names starting "ns" are read from the xmlns namespace, so "ns1" finds an
                // xmlns:ns1 declaration. Any other attribute named "ns…" is redirected the same
                // way.
                name = "{http://www.w3.org/2000/xmlns/}" + name;
            }
            XAttribute att = element.Attribute(name);
            return att == null ? NotFoundAttrib : att.Value;
        }
        /// <summary>
        /// Get attrib values as generic by type
        /// </summary>
        /// <typeparam name="T">return type of value</typeparam>
        /// <param name="element">XElement</param>
        /// <param name="name">attrib name</param>
        /// <returns></returns>
        public static T GetAttribValue<T>(this XElement element, string name)
        {
            try
            {
                // Only DateTime, Guid, Int32, Double and String are converted, with
                // current-culture parsing. A missing attribute, a parse failure or any other type
                // yields default(T).
                object results = null;
                XAttribute att = element.Attribute(name);
                if (att == null) return default(T);
                if (typeof(T).Name == "DateTime") results = DateTime.Parse(att.Value);
                if (typeof(T).Name == "Guid") results = new Guid(att.Value.ToString());
                if (typeof(T).Name == "Int32") results = int.Parse(att.Value);
                if (typeof(T).Name == "Double") results = double.Parse(att.Value);
                if (typeof(T).Name == "String") results = att == null || att.Value == null ? "" : att.Value.ToString();
                return att != null && att.Value != null ? (T)results : default(T);
            }
            catch (Exception)
            {
                return default(T);
            }
        }
        /// <summary>
        /// Get Data From Descendants by name
        /// </summary>
        /// <typeparam name="T">type of return result</typeparam>
        /// <param name="data">xml element</param>
        /// <param name="searchFor">XName to search for</param>
        /// <returns>value of element found or default (string empty, int 0)</returns>
        public static T GetDataFromDescendants<T>(this XElement data, XName searchFor)
        {
            if (data == null || string.IsNullOrEmpty(data.ToString())) return default(T);
            XElement record = data.Descendants(searchFor).FirstOrDefault();
            if (record == null) return default(T);
            // String returns the first match's value. Int32 counts data's direct child elements,
            // not the matches, and only when at least one match exists.
            if (typeof(T).Name == "String") return (T)(object)record.Value;
            if (typeof(T).Name == "Int32") return (T)(object)data.Elements().Count();
            return default(T);
        }
        /// <summary>
        /// Get Attribute  value of name as string based on element name
        /// </summary>
        /// <param name="element">XElement</param>
        /// <param name="elementName">Element Name</param>
        /// <param name="name">name of attribute</param>
        /// <returns>string value of attrbute or Not Found</returns>
        public static string GetElementAttrib(this XElement element, string elementName, string name)
        {
            // A plain string name has no namespace, so namespaced elements need "{uri}name", e.g.
            // element.Ns() + "Row".
            var data = element.DescendantsAndSelf(elementName);
            if (!data.Any()) return NotFoundElement;
            return GetAttrib(data.FirstOrDefault(), name);
        }
        /// <summary>
        /// Returns Attribs locted on element
        /// </summary>
        /// <param name="element">XElement</param>
        /// <returns>list of attribs on element</returns>
        public static string GetElementAttributesDelimited(this XElement element)
        {
            var attributes = element.Attributes();
            List<String> result = new List<String>();
            foreach (var attribute in attributes)
            {
                // Drops namespace declarations with a prefix (local name "ns1") but keeps a
                // default xmlns. Output looks like "a=1, b=2".
                if (!attribute.Name.LocalName.StartsWith("ns"))
                {
                    result.Add(attribute.Name.LocalName + "=" + attribute.Value);
                }
            }
            return string.Join(", ", result);
        }
        /// <summary>
        /// Get Attrib Values as comma delimited string
        /// </summary>
        /// <param name="element">XElement</param>
        /// <param name="elementName">Element Name</param>
        /// <param name="name">Attrib Name</param>
        /// <returns>delimited string</returns>
        public static string GetElementAttribsAsString(this XElement element, string elementName, string name)
        {
            var data = element.DescendantsAndSelf(elementName);
            if (!data.Any()) return NotFoundElement;
            // Gathers the attribute from every matching element, not just the first.
            var result = data.Attributes().Where(e => e.Name == name).Select(e => e.Value);
            if (!result.Any()) return NotFoundElementAttrib;
            return string.Join(", ", result);
        }
        /// <summary>
        /// Get Element Child Element Attrib
        /// </summary>
        /// <param name="element">element</param>
        /// <param name="elementName">element name</param>
        /// <param name="childElementName">child name</param>
        /// <param name="attribName">attribute name</param>
        /// <returns>string value</returns>
        public static string GetElementChildElementAttrib(this XElement element, string elementName, string childElementName, string attribName)
        {
            var data = element.DescendantsAndSelf(elementName);
            if (!data.Any()) return NotFoundElement;
            // Includes the matched elements themselves. The attribute is matched by local name,
            // first in document order.
            var childElement = data.DescendantsAndSelf(childElementName);
            if (!childElement.Any()) return NotFoundChildElement;
            var attrib = childElement.Attributes().FirstOrDefault(e => e.Name.LocalName == attribName);
            if(attrib != null)
            {
                return attrib.Value;
            }
            return NotFoundChildElementAttrib;
        }
        /// <summary>
        /// Get Element Values As String
        /// </summary>
        /// <param name="element">element</param>
        /// <param name="elementName">element name</param>
        /// <param name="delimiter">delimiter to use in string</param>
        /// <returns>string value</returns>
        public static string GetElementValuesAsString(this XElement element, string elementName, string delimiter = "|")
        {
            var data = element.DescendantsAndSelf(elementName);
            if (!data.Any()) return NotFoundElement;
            return string.Join(", ", data.Select(e => 
            {
                // Matches are joined with ", ". delimiter is used only inside an element with more
                // than one child element, e.g. <a><b>1</b><b>2</b></a> gives "1|2".
                if(e.Elements().Count() > 1)
                {
                    return string.Join(delimiter, e.Elements().Select(x => x.Value));
                }
                return e.Value;
            }));
        }
        /// <summary>
        /// Get Element Value as String
        /// </summary>
        /// <param name="element">Element</param>
        /// <param name="elementName">name inside element</param>
        /// <returns>value as string</returns>
        public static string GetElementValue(this XElement element, string elementName)
        {
            var data = element.DescendantsAndSelf(elementName);
            if (!data.Any()) return NotFoundElement;
            // Value concatenates all descendant text of the first match.
            return data.FirstOrDefault().Value;
        }
        /// <summary>
        /// Return elements by element name
        /// </summary>
        /// <param name="element">Element</param>
        /// <param name="elementName">element name to find</param>
        /// <returns></returns>
        public static IEnumerable<XElement> GetElements(this XElement element, string elementName)
        {
            // Compares local names only, so any namespace matches. Direct children only.
            return element.Elements().Where(node => node.Name.LocalName == elementName);
        }
        /// <summary>
        /// Get Elements by name as IEnumerable of XElements
        /// </summary>
        /// <param name="element">XElement</param>
        /// <param name="elementName">Element name</param>
        /// <param name="xmlns">xmlns if applicable</param>
        /// <returns>IEnumerable of XElements</returns>
        public static IEnumerable<XElement> GetElements(this XElement element, string elementName, string xmlns)
        {
            // xmlns must be "{uri}" as returned by Ns, or "" for no namespace.
            return element.Elements(xmlns + elementName).Select(record => record);
        }
        /// <summary>
        /// Convert element values to comma list string
        /// </summary>
        /// <param name="elements">IEnumerable of XElements</param>
        /// <param name="searchTerm">Term to look for to test if found</param>
        /// <returns>comma delimtied string of values with no searchterm</returns>
        public static string GetTextElementValuesAsCommaDelimitedList(this IEnumerable<XElement> elements, string searchTerm)
        {
            IEnumerable<string> fullResults = elements.Select(value => value.Value);
            // Values are joined with newlines. Only values exactly equal to searchTerm,
            // case-sensitive, are left out.
            return string.Join("\n", fullResults.Where(q => q != searchTerm));
        }
        /// <summary>
        /// Seach  DataSet For value of a Cell return index
        /// </summary>
        /// <param name="dataSet">element as DataSet</param>
        /// <param name="ns">namespace to cell</param>
        /// <param name="column">column name</param>
        /// <param name="srchFor">value to search for</param>
        /// <returns>index</returns>
        public static int DataSetSearchTextIndex(this XElement dataSet, string ns, string column, string srchFor)
        {
            // Zero-based position of the first matching cell among all column cells in document
            // order, or -1. ns must be in "{uri}" form.
            var cells = dataSet.DescendantsAndSelf(ns + column);
            int result = 0;
            foreach (var cell in cells)
            {
                if (cell.Value == srchFor) return result;
                result++;
            }
            return -1;
        }
        public static List<string> DataSetGetColumnNames(this XElement dataSet)
        {
            XNamespace s = "http://www.w3.org/2001/XMLSchema";
            // Column names come from the inline schema's sequence children, in schema order. A
            // child without a name attribute gives null.
            var columns = dataSet.DescendantsAndSelf(s + "sequence").Elements().Select(row => row.GetAttribValue<string>("name"));
            return columns.ToList();
        }
        /// <summary>
        /// Seach  DataSet For value of a Cell return row value
        /// </summary>
        /// <param name="dataSet">element as DataSet</param>
        /// <param name="ns">namespace to cell</param>
        /// <param name="index">index to row</param>
        /// <returns>index</returns>
        public static XElement DataSetGetRowIndex(this XElement dataSet, string ns, int index)
        {
            // The index lines up with DataSetSearchTextIndex only when each "Main" row holds
            // exactly one cell of that column. An index out of range, including -1, throws
            // ArgumentOutOfRangeException.
            return dataSet.DescendantsAndSelf(ns + "Main").ElementAt(index);
        }
        /// <summary>
        /// Seach  DataSet For value of a Cell return row value
        /// </summary>
        /// <param name="dataSet">element as DataSet</param>
        /// <param name="ns">namespace to cell</param>
        /// <param name="column">column name</param>
        /// <param name="srchFor">value to search for</param>
        /// <returns>index</returns>
        public static XElement DataSetSearchTextRow(this XElement dataSet, string ns, string column, string srchFor)
        {
            var cells = dataSet.DescendantsAndSelf(ns + column);
            int result = 0;
            foreach (var cell in cells)
            {
                // Returns the row (parent) of the first matching cell, or null.
                if (cell.Value == srchFor) return cell.Parent;
                result++;
            }
            return null;
        }
        /// <summary>
        /// Returns value in a DataSet column and row
        /// </summary>
        /// <param name="row">row as XElement</param>
        /// <param name="columnName">name of column</param>
        /// <returns>value of cell</returns>
        public static string DataSetGetRowCell(this XElement row, string columnName)
        {
            // The column must exist; no match makes FirstOrDefault null and .Value throws.
            return row.DescendantsAndSelf(columnName).FirstOrDefault().Value;
        }
        /// <summary>
        /// Returns Namespace with { around it
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public static string Ns(this XElement element)
        {
            // Gives "{uri}" for building names by concatenation. A null element or no default
            // namespace gives "".
            var ns = element?.GetDefaultNamespace().NamespaceName;
            if (string.IsNullOrEmpty(ns)) return "";
            return "{" + ns + "}";
        }
        /// <summary>
        /// Parse XML with Multiple Roots
        /// </summary>
        /// <param name="xml">raw xml data</param>
        /// <param name="tag">tag to wrap data in</param>
        /// <returns>XML</returns>
        public static XElement ParseXmlWithMultipleRoots(this string xml, string tag)
        {
            // "<a/><b/>" with tag "root" becomes <root><a/><b/></root>. tag must be a valid XML
            // name.
            return XElement.Parse(string.Format("<{1}>{0}</{1}>", xml, tag));
        }
    }
}
