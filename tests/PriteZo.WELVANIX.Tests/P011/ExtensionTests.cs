/*
 * Checks the variables extensions and the delete-dialog table helpers on new Word documents and a
 * WinForms grid. Variables are stored in a urn:cpt:variables part built with
 * CustomXmlManagerTests.PartXml and read back with GetVariables. They are found by name, by linked
 * variable, or by a "name::xpath" tag. The delete table is built with AddDefaultColumns and
 * AddRow, then matched against content controls by title and XPath. Each test gets a fresh IoC
 * container, and Dispose restores the one held before.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Common.Library.Extensions;
using PriteZo.WELVANIX.Common.Library.Utils;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using Xunit;
using Application = Microsoft.Office.Interop.Word.Application;
using Column = PriteZo.WELVANIX.Common.Library.Extensions.Column;
using Variable = PriteZo.WELVANIX.Common.Library.Entities.Variable;
using Variables = PriteZo.WELVANIX.Common.Library.Entities.Variables;

namespace PriteZo.WELVANIX.Tests.P011
{
    /// <summary>The variables and delete-dialog table extensions the custom XML manager rests on.</summary>
    [Collection("IocContainer.Current")]
    public class ExtensionTests : IDisposable
    {
        private readonly IUnityContainer _previous = IocContainer.Current.Container;

        public ExtensionTests() => IocContainer.Current.Initialize();

        public void Dispose() => IocContainer.Current.Container = _previous;

        [Fact]
        public void Variables_AreReadFromTheirPartAndFoundByNameTagAndLink()
        {
            var document = new Application().Documents.Add();
            // A document without the part gives an empty variable list rather than null.
            Assert.Empty(document.GetVariables("urn:cpt:variables").Variable);

            var data = document.CustomXMLParts.Add("<Data xmlns=\"urn:test:data\"><Dose>5 mg</Dose></Data>");
            var stored = new Variables();
            stored.Variable.Add(new Variable { VariableName = "CPT:Dose", CustomXMLPartID = data.Id });
            stored.Variable.Add(new Variable { VariableName = "CPT:Unit", LinkedVariable = "cpt:dose" });
            document.CustomXMLParts.Add(CustomXmlManagerTests.PartXml(stored));

            var variables = document.GetVariables("urn:cpt:variables");
            // FindBy matches the name ignoring case.
            Assert.Equal("CPT:Dose", variables.FindBy("cpt:DOSE").VariableName);
            // FindMany returns the variables whose LinkedVariable names the given one, also
            // ignoring case, so cpt:dose links CPT:Unit to CPT:Dose.
            Assert.Equal(new[] { "CPT:Unit" }, variables.FindMany("CPT:Dose").Select(v => v.VariableName));

            // The tag splits on "::" into name and XPath. The result pairs the variable with the
            // node that XPath selects in the variable's data part.
            var found = variables.Variable.GetCustomXmlByTag(document, "CPT:Dose::/ns:Data/ns:Dose");
            Assert.Equal("CPT:Dose", found.Item1.VariableName);
            Assert.Equal("5 mg", found.Item2.Text);
            // The name is matched exactly, and the tag must have exactly two parts.
            Assert.Null(variables.Variable.GetCustomXmlByTag(document, "cpt:dose::/ns:Data/ns:Dose"));
            Assert.Null(variables.Variable.GetCustomXmlByTag(document, "CPT:Dose::/ns:Data::x"));
        }

        [Fact]
        public void DeleteTable_RowsReadBackThroughTheGridColumns()
        {
            var table = new DataTable().AddDefaultColumns();
            // The linked flag is stored as Yes or No, as the read-back below shows.
            table.AddRow("CPT:Dose", true, "/ns:Data/ns:Dose", "Delete", "1001");
            table.AddRow("CPT:Unit", false, "/ns:Data/ns:Unit", "", "1002");
            // The delete dialog shows the table in a grid; its rows are read back by column name.
            var grid = new DataGridView { AllowUserToAddRows = false };
            foreach (DataColumn column in table.Columns) grid.Columns.Add(column.ColumnName, column.ColumnName);
            // Copying ItemArray puts each value under the grid column of the same name, so
            // GetColumnValue can find it by Column.
            foreach (DataRow row in table.Rows) grid.Rows.Add(row.ItemArray);

            // GetColumnValue converts each cell to the requested type. Both rows read ClearContent
            // as true.
            Assert.Equal(new[] { "1001|Yes|True", "1002|No|True" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.GetColumnValue<string>(Column.ControlId) + "|" + r.GetColumnValue<string>(Column.Linked) + "|" + r.GetColumnValue<bool>(Column.ClearContent)));
        }

        [Fact]
        public void DeleteTable_HoldsAControlByTitleAndXPathIgnoringCase()
        {
            var document = new Application().Documents.Add();
            var data = document.CustomXMLParts.Add("<Data xmlns=\"urn:test:data\"><Dose>5 mg</Dose></Data>");
            var bound = document.ContentControls.Add();
            bound.Title = "CPT:Dose";
            bound.XMLMapping.SetMapping("/ns:Data/ns:Dose", "xmlns:ns='urn:test:data'", data);
            var other = document.ContentControls.Add();
            other.Title = "CPT:Dose";
            var table = new DataTable().AddDefaultColumns();
            // The name and XPath differ from the bound control only in case, so the row still
            // matches it.
            table.AddRow("cpt:dose", true, "/NS:Data/ns:Dose", "", bound.ID);

            Assert.True(bound.IsInTable(table));
            other.XMLMapping.SetMapping("/ns:Data", "xmlns:ns='urn:test:data'", data);
            // With the same title but a mapping to /ns:Data, the other control no longer matches
            // the row's XPath.
            Assert.False(other.IsInTable(table));
            // Two controls checked against one expected passes; one control checked against two
            // fails.
            Assert.True(new List<ContentControl> { bound, other }.HasMatchingControlCountOf(new[] { bound }));
            Assert.False(new List<ContentControl> { bound }.HasMatchingControlCountOf(new[] { bound, other }));
        }
    }
}
