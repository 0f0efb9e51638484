/*
 * Rebuilds the synopsis objectives/endpoints table in a Word document from the endpoints marked
 * for the synopsis. UpdateSynopsisTable resolves the document and the objective data and turns the
 * checked endpoints into "objective.endpoint" keys. It then reads the rows of the source table
 * from the Word Open XML of a content control and gathers the matching objectives and endpoints
 * into TableData. PopulateRangeWithTable takes that data, clears the target content control, and
 * inserts and fills a new bordered Word table inside one custom undo record. ConvertXmlToTableData
 * returns ready TableData when it is given and parses XML only when it is not.
 */
using Microsoft.Office.Interop.Word;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using PriteZo.WELVANIX.Common.Library.Entities;
using PriteZo.WELVANIX.Common.Library.Managers;
using PriteZo.WELVANIX.Office.WordAddIn.Library;
using PriteZo.WELVANIX.Office.Interop.Library.Extensions;
using PriteZo.WELVANIX.Global.Common.Library.Entities;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Base;

namespace PriteZo.WELVANIX.Common.Library.Processors.Libraries
{
    public class ProcessorUpdateSynopsis : ClassBase
    {
        #region Dependency
        /// <summary>
        /// The Unity container injects this manager; its TableDataMaster is used when no data is
        /// passed to UpdateSynopsisTable.
        /// </summary>
        [Dependency]
        public ICustomXmlManager CustomXmlManager { get; set; }
        #endregion
        /// <summary>
        /// Updates the synopsis table.
        /// </summary>
        /// 
        public void UpdateSynopsisTable(Microsoft.Office.Interop.Word.Document PobjWordDocument = null, IEnumerable<ObjectivesEndpoints> PobjObjectivesEndpoints = null)
        {
            Logger.Log("{0}.UpdateSynopsisTable: generating table from Objective/Endpoints table", Name);
            // ActiveWordInstance is resolved on every call, but its active document is used only
            // when no document is passed in.
            var activeWord = Container.Resolve<ActiveWordInstance>();
            Microsoft.Office.Interop.Word.Document document = PobjWordDocument == null ? activeWord.MobjActiveDocumentApplication.ActiveDocument : PobjWordDocument;
            IEnumerable<ObjectivesEndpoints> objectivesEndpoints = null;
            // Without passed data, the manager's master data is used. Whether data was passed also
            // decides later whether an empty selection shows a warning.
            if (PobjObjectivesEndpoints == null)
            { objectivesEndpoints = CustomXmlManager.TableDataMaster; }
            else { objectivesEndpoints = PobjObjectivesEndpoints; }

            // Two content controls are needed: one whose tag contains "ObjectivesAndEndpoints",
            // whose tag is handed to the output, and one whose title contains "Objectives and
            // Endpoints Table", whose XML is the source. Each search takes the first substring
            // match.
            var ccSynopsisTitle = document.GetContentControls().FirstOrDefault(c => c.Tag != null && c.Tag.Contains("ObjectivesAndEndpoints"));
            var ccOETitle = document.GetContentControls().FirstOrDefault(c => c.Title != null && c.Title.Contains("Objectives and Endpoints Table"));
            // These guards throw when either control is missing, before the document is changed.
            Microsoft.Practices.Unity.Utility.Guard.ArgumentNotNull(ccSynopsisTitle, "Synopsis Title ObjectivesAndEndpoints was not found!");
            Microsoft.Practices.Unity.Utility.Guard.ArgumentNotNull(ccOETitle, "Objective and Endpoints Title ObjectivesAndEndpoints was not found!");
            // Each checked endpoint becomes "objectiveIndex.endpointIndex", joined by commas. For
            // example, endpoints 0 and 2 of objective 1 give "1.0,1.2". Later steps match rows by
            // whole comma-separated entries of this string.
            string selected = string.Join(",", objectivesEndpoints.SelectMany(o => o.Endpoints, (o, ep) => new { o, ep })
                    .Where((c) => c.ep.IsCheckedForSynopsis)
                    .Select((c) => string.Format("{0}.{1}", c.o.Index, c.ep.Index)));
            // With nothing checked, the method returns and leaves the document untouched. The
            // warning appears only when the data came from the manager, so a caller that passes
            // its own data gets no prompt.
            if (string.IsNullOrEmpty(selected))
            {
                if (PobjObjectivesEndpoints == null)
                {MessageBox.Show("You must select endpoints to insert in Synopsis!", "WELVANIX Intelligent Library Management", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);; }
               
                return;
            }
            // WordOpenXML gives the range as a flat OPC package with one pkg:part element per
            // part, each named by a pkg:name attribute. Only the main document part is read below.
            var wordDoc = XElement.Parse(ccOETitle.Range.WordOpenXML);
            var headerSuffix = string.Empty;
            List<XElement> selectedEp = new List<XElement>();
            TableData tableData = new TableData();
            tableData.Rows = new List<TableRowData>();
            foreach (var d in wordDoc.Elements())
            {
                var partName = d.Attribute("{http://schemas.microsoft.com/office/2006/xmlPackage}name").Value;
                // Relationship parts also contain "document.xml" in their names, so names
                // containing "_rels" are skipped.
                if (partName.Contains("document.xml") && !partName.Contains("_rels"))
                {
                    // Four Elements() steps lead from the part through xmlData, w:document and
                    // w:body to body-level tables, and then to their direct children, which
                    // include the w:tr rows. Tables nested deeper are not reached.
                    var doc = d.Elements().Elements().Elements().Elements("{http://schemas.openxmlformats.org/wordprocessingml/2006/main}tbl").Elements();
                    // Counts data rows: it starts at -1 and each data row adds one, so the first
                    // data row gets 0 and the second gets 1. These numbers are compared with the
                    // objective part of the selected keys.
                    int indexOffset = -1;
                    foreach (var p in doc)
                    {
                        if (p.Name == "{http://schemas.openxmlformats.org/wordprocessingml/2006/main}tr")
                        {
                            var tableRowData = new TableRowData();

                            var tableColData1 = new TableColumnData();
                            var tableColData2 = new TableColumnData();

                            // Header-row test: "X".Contains(p.Value) is true when the row's joined
                            // cell text is a substring of the literal, such as a row reading
                            // "ObjectivesEndpoints". A row with empty text also lands here, since
                            // every string contains the empty string.
                            if ("ObjectivesEndpoints".Contains(p.Value) ||
                                "Objectives[Estimands/Endpoints]".Contains(p.Value) ||
                                "ObjectivesEstimands".Contains(p.Value) ||
                                "Objectives[Estimands]".Contains(p.Value)
                            )
                            {
                                // For example, "ObjectivesEndpoints" gives " Endpoints" and
                                // "Objectives[Estimands]" gives " [Estimands]". The result is
                                // later added to the level name for the second heading column.
                                headerSuffix = p.Value.Replace("Objectives", " ");
                            }
                            else if ("Primary.Secondary.Tertiary/Exploratory".Contains(p.Value) ||
                                 "PrimaryPrimary.SecondarySecondary.Tertiary/ExploratoryTertiary/Exploratory".Contains(p.Value))

                            {

                                //We create the rows of the CC even tho we don't have data at the beginning. 
                                if (("," + selected).Contains(string.Format(",{0}.", indexOffset + 1)))
                                {
                                    // A level heading row, such as "Secondary", is output only
                                    // when a selected key starts with the number of the next data
                                    // row (indexOffset + 1). With selected "1.0" and indexOffset
                                    // 0, ",1." is found and the heading is kept. Whether a heading
                                    // is kept depends only on the data row right after it.
                                    tableRowData = new TableRowData();
                                    if (!string.IsNullOrEmpty(p.Value))
                                    {
                                        // For a row reading "Secondary" with suffix " Endpoints",
                                        // the columns become "Secondary Objectives" and "Secondary
                                        // Endpoints".
                                        tableColData1 = new TableColumnData() { ColumnData = string.Concat(p.Value, " Objectives") };
                                        tableColData2 = new TableColumnData() { ColumnData = string.Concat(p.Value, headerSuffix) };
                                    }
                                  
                                    tableRowData.Columns = new List<TableColumnData>();
                                    tableRowData.Columns.Add(tableColData1);
                                    tableRowData.Columns.Add(tableColData2);
                                    tableData.Rows.Add(tableRowData);
                                }

                            }
                            // must exclude header (first row)
                            else
                            {
                                // Every other row counts as an objective row and is numbered
                                // whether or not it is selected, so numbers follow position among
                                // the data rows.
                                indexOffset += 1;
                                var cells = p.Elements("{http://schemas.openxmlformats.org/wordprocessingml/2006/main}tc");
                                int count = 0;
                                foreach (var cellElement in cells)
                                {
                                    // Cells alternate: even positions are objective cells and odd
                                    // positions are endpoint cells, so a row with more than two
                                    // cells repeats that pattern.
                                    int column = count++ % 2;
                                    // Restarts for each cell and counts every paragraph in it,
                                    // including empty ones, so the n-th paragraph of an endpoint
                                    // cell is endpoint n of that objective.
                                    int paragraphIndex = 0;

                                    foreach (var paragraph in cellElement.Elements("{http://schemas.openxmlformats.org/wordprocessingml/2006/main}p"))
                                    {
                                        // even row normally contains objectives
                                        if (column == 0)
                                        {
                                            // With selected "1.0,1.2" and indexOffset 1, ",1." is
                                            // found. Each paragraph of a selected objective cell
                                            // starts its own output row, and later endpoints join
                                            // the most recent row.
                                            if (("," + selected).Contains(string.Format(",{0}.", indexOffset)))
                                            {
                                                //We create the rows of the CC even tho we don't have data at the beginning. 
                                                tableRowData = new TableRowData();
                                                tableColData1 = new TableColumnData();
                                                // The second column starts as an empty string, so
                                                // the first endpoint added to it gets no leading
                                                // line break.
                                                tableColData2 = new TableColumnData() { ColumnData = "" };
                                                tableRowData.Columns = new List<TableColumnData>();
                                                tableRowData.Columns.Add(tableColData1);
                                                tableRowData.Columns.Add(tableColData2);
                                                tableData.Rows.Add(tableRowData);

                                                tableColData1.ColumnData = paragraph.Value;
                                            }
                                        }
                                        else
                                        {
                                            var index = string.Format("{0}.{1}", indexOffset, paragraphIndex);
                                            // Wrapping both sides in commas matches whole keys
                                            // only: ",1.1," is not found in ",1.10,11.1,".
                                            if (("," + selected + ",").Contains("," + index + ","))
                                            {
                                                var newLine = string.IsNullOrEmpty(tableColData2.ColumnData) == true ? string.Empty : "\r\n";
                                                // Endpoints appear as "- text" lines separated by CR
                                                // LF. For example, selected endpoints "A" and "B"
                                                // give "- A\r\n- B".
                                                tableColData2.ColumnData = string.Concat(tableColData2.ColumnData, newLine, "- ", paragraph.Value); //concat endpoint

                                                selectedEp.Add(paragraph);
                                            }
                                        }

                                        paragraphIndex++;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The output carries the finished TableData and the synopsis control's tag. The
            // document is passed as the sender.
            TransformEventArgs transformEventArgs = new TransformEventArgs();
            transformEventArgs.TableData = tableData;
            transformEventArgs.Tag = ccSynopsisTitle.Tag;
            PopulateRangeWithTable(document, transformEventArgs);


        }
        /// <summary>
        /// Populates the range with table.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="TransformEventArgs"/> instance containing the event data.</param>
        public void PopulateRangeWithTable(object sender, EventArgs e)
        {
            TransformEventArgs transformEventArgs = e as TransformEventArgs;
            Microsoft.Office.Interop.Word.Document doc = sender as Microsoft.Office.Interop.Word.Document;
            // Groups the edits below into one custom undo record, so a single Undo reverses the
            // rebuilt table.
            doc.Application.UndoRecord.StartCustomRecord("Update Synopsis Table");
            #region Objectives and Endpoints table
            // Looks up the target by exact title "Objective and Endpoints". If no such control
            // exists, the document is not changed.
            var ccOETitle = doc.SelectContentControlsByTitle("Objective and Endpoints").FirstOrDefault();
            Logger.Log("{0}.PopulateRangeWithTable: Populating range for [{1}] with table", Name, transformEventArgs.Tag);
            if (ccOETitle != null)
            {
                // Both locks are released so that the range can be deleted and rewritten.
                ccOETitle.LockContents = false;
                ccOETitle.LockContentControl = false;
                // The old content is deleted before the data is checked, so a null result leaves
                // the control empty.
                ccOETitle.Range.Delete();
                TableData tableData = this.ConvertXmlToTableData(this, transformEventArgs);
                if (tableData == null)
                {
                    return;
                }
                ccOETitle.Range.Paragraphs.Add();
                // Replaces the control's range with a table sized by TableData's RowCount and
                // ColCount, fitted to the window width, and then gives it single 0.25 pt inside
                // and outside borders.
                Microsoft.Office.Interop.Word.Table table = doc.Range().Tables.Add(ccOETitle.Range, tableData.RowCount, tableData.ColCount, WdDefaultTableBehavior.wdWord9TableBehavior, WdAutoFitBehavior.wdAutoFitWindow);
                table.Borders.OutsideLineStyle = WdLineStyle.wdLineStyleSingle;
                table.Borders.OutsideLineWidth = WdLineWidth.wdLineWidth025pt;
                table.Borders.InsideLineStyle = WdLineStyle.wdLineStyleSingle;
                table.Borders.InsideLineWidth = WdLineWidth.wdLineWidth025pt;
                for (int row = 0; row < tableData.RowCount; row++)
                {
                    if (row > 0)
                    {
                        object oMissing = System.Reflection.Missing.Value;
                        // The table is created with RowCount rows already, so a row is added only
                        // when the counts differ. Missing.Value fills the optional BeforeRow
                        // argument.
                        if (tableData.RowCount != table.Rows.Count)
                        { table.Rows.Add(ref oMissing); }
                    }
                    for (int col = 0; col < tableData.ColCount; col++)
                    { 
                        // Each row must have at least ColCount columns, or this indexing throws.
                        var t = tableData.Rows[row].Columns[col].ColumnData;

                        // Word collections are 1-based, hence col + 1 and row + 1. InsertAfter
                        // appends the text to the new, empty cell.
                        table.Columns[col + 1].Cells[row + 1].Range.InsertAfter(t);
                    }
                }
                #endregion
                #region Synopsis table
                // Locks the contents again, then selects the control tagged
                // ObjectivesAndEndpoints, which must exist for the Range call to succeed.
                ccOETitle.LockContents = true;
                ccOETitle = doc.SelectContentControlsByTag("ObjectivesAndEndpoints").FirstOrDefault();
                ccOETitle.Range.Select();
            }

            doc.Application.UndoRecord.EndCustomRecord();
            #endregion
        }
        /// <summary>
        /// Converts the XML to table data.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="TransformEventArgs"/> instance containing the event data.</param>
        /// <returns>TableData.</returns>
        private TableData ConvertXmlToTableDataV1(object sender, EventArgs e)
        {
            var xle = XElement.Parse((e as TransformEventArgs).Xml);
            return new TableData
            {
                Rows = xle
                    .DescendantsAndSelf("row")
                    .Select(row => new TableRowData
                    {
                        Columns = row.Elements("col")
                        .Select(col => new TableColumnData
                        {
                            ColumnData = col.Value,
                        })
                        .ToList(),
                    })
                    .ToList()
            };
        }

        /// <summary>
        /// Returns null when the arguments are not TransformEventArgs, and returns the ready
        /// TableData when one is set. Otherwise it returns null for empty Xml or "~", or builds one
        /// row per child of the XML root and one column per child of each row, using the element
        /// text. For example,
        /// "&lt;t&gt;&lt;r&gt;&lt;c&gt;A&lt;/c&gt;&lt;c&gt;B&lt;/c&gt;&lt;/r&gt;&lt;/t&gt;" gives
        /// one row with columns A and B.
        /// </summary>
        private TableData ConvertXmlToTableData(object sender, EventArgs e)
        {
            var eventArgs = e as TransformEventArgs;
            if (eventArgs == null)
            {
                return null;
            }
            if (eventArgs.TableData != null)
            {
                return eventArgs.TableData;
            }
            if (string.IsNullOrEmpty(eventArgs.Xml) || eventArgs.Xml == "~")  // no data selected so nothing returned! then it's wrapped on a single cell
            
            { return null; }

            var xle = XElement.Parse(eventArgs.Xml);
            return new TableData
            {
                Rows = xle
                    .Elements()
                    .Select(row => new TableRowData
                    {
                        Columns = row.Elements()
                        .Select(col => new TableColumnData
                        {
                            ColumnData = col.Value,
                        })
                        .ToList(),
                    })
                    .ToList()
            };
        }
    }

}
