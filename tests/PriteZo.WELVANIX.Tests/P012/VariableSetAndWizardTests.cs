/*
 * Drives the add-in's ribbon callbacks and its variable form against Word documents built with the
 * VariableTests helpers. Column makes a repeating text variable that maps under the Objectives
 * node of the study data, and Button pulls one control out of the menu XML that a getContent
 * callback returns, so that a test can invoke the next callback the way Word would. Every test
 * goes through the shared IcmHost ribbon and application, and IcmHost.Answering collects the text
 * of the prompts shown while its action runs. The "ICM" collection keeps these tests from running
 * in parallel with each other, because they share static Utility fields and the add-in's cached
 * variables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Core;
using PriteZo.WELVANIX.ICM;
using PriteZo.WELVANIX.ICM.Model;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace PriteZo.WELVANIX.Tests.P012
{
    /// <summary>Add Variable Set, the Add Wizard menu and Navigate To / Next Variable Instance, through the ribbon's callbacks.</summary>
    [Collection("ICM")]
    public class VariableSetAndWizardTests
    {
        /// <summary>A column of the objectives table: a repeating variable that adds a row for each new item.</summary>
        private static Variable Column(string PsName)
        {
            // The XPath is built from the name with its first four characters removed, so
            // "CPT:Objective" maps to /ns:Study/ns:Objectives/ns:Objective, the empty Objective
            // node that StudyDocument writes.
            var LobjVariable = VariableTests.TextVariable(PsName, "/ns:Study/ns:Objectives/ns:" + PsName.Substring(4));
            // TextVariable sets no ID, and a VariableReference in a set points at its variable
            // only through this Guid.
            LobjVariable.ID = Guid.NewGuid();
            LobjVariable.AllowMultiple = true;
            LobjVariable.RepeatingSectionName = "Objectives";
            // With AllowMultiple, a repeating section and "Add Row", a new instance of this
            // variable in a table goes into a new row, as the first test checks.
            LobjVariable.DetectTable = "Add Row";
            return LobjVariable;
        }

        /// <summary>The menu's button (or dynamic menu) of the given id in the XML a getContent callback returned.</summary>
        private static RibbonControl Button(string PsMenuXml, string PsId)
            => new RibbonControl(PsId, XElement.Parse(PsMenuXml).Elements().Single(e => (string)e.Attribute("id") == PsId).Attribute("tag").Value);

        /// <summary>
        /// This test adds a set before its variables are in the table, and then again after the
        /// first row holds one control of each variable.
        /// </summary>
        [Fact]
        public void AddVariableSet_AfterTheSetsFirstRow_AddsTheNextInstanceOfEachVariableInANewRow()
        {
            Variable objective = Column("CPT:Objective"), endpoint = Column("CPT:Endpoint");
            var document = VariableTests.StudyDocument("Objectives\r", objective, endpoint);
            // "Objectives\r" is 11 characters long, so Range(11, 11) lies just past its paragraph
            // mark, and the 1×2 table is placed after the heading.
            var table = document.Tables.Add(document.Range(11, 11), 1, 2);
            var set = new VariableSet { Name = "ObjectiveEndpoint", DisplayName = "Objective and endpoint", IsActive = true };
            set.Variables.Add(new VariableReference { ID = objective.ID });
            set.Variables.Add(new VariableReference { ID = endpoint.ID });
            // This stores the set in the variables part with Action.Add. The set's name is passed
            // both inside the object and as a separate argument.
            Utility.AddUpdateVariableSet(Utility.GetCustomXMLPart(document, VariableTests.Ns), set, set.Name, ICM.Action.Add, document);
            // SubMenuBtn_1 is the set's entry in the menu XML, and the tag it carries is what
            // AddVariableSet reads to find the set.
            var setButton = Button(IcmHost.Ribbon.OnGetContentForVariableSet(new RibbonControl("AddVariableSetDynamicMenu", "AddVariableAssociation")), "SubMenuBtn_1");
            // This places a collapsed caret at the start of cell (1,1), where the set is added.
            document.Range(table.Cell(1, 1).Range.Start, table.Cell(1, 1).Range.Start).Select();

            // a set adds the next instance of variables already in a table: none yet, so it names them and adds nothing
            Assert.Equal(new[] { "These variables are not in the document yet:\n\t-CPT:Endpoint\n\t-CPT:Objective\n" },
                IcmHost.Answering(() => IcmHost.Ribbon.AddVariableSet(setButton)).Select(m => m.Replace("\r", "")));
            // After the prompt, no content control has been created.
            Assert.Equal(0, document.ContentControls.Count);

            // the first row as the user makes it: Add Variable > the variable > Add New, in each cell
            foreach (var (name, column) in new[] { ("CPT:Objective", 1), ("CPT:Endpoint", 2) })
            {
                // The caret goes to the start of the cell for this variable, so that Add New
                // inserts the control there.
                document.Range(table.Cell(1, column).Range.Start, table.Cell(1, column).Range.Start).Select();
                var menu = IcmHost.Ribbon.OnGetContent(new RibbonControl("AddVariableDynamicMenu", "AddVariable"));
                // This takes the entry of the Add Variable menu whose tag equals the variable's
                // name and turns it into the dynamicSubMenu control that GetSubContent expands.
                var variableMenu = new RibbonControl("dynamicSubMenu", XElement.Parse(menu).Elements().Select(e => (string)e.Attribute("tag")).Single(t => t == name));
                IcmHost.Ribbon.AddNodeAndContentControl(Button(IcmHost.Ribbon.GetSubContent(variableMenu), "AddNew"));
            }

            // With one instance of each variable now in row 1, the set shows no prompt.
            Assert.Empty(IcmHost.Answering(() => IcmHost.Ribbon.AddVariableSet(setButton)));

            // A single call adds exactly one row, shared by both variables.
            Assert.Equal(2, table.Rows.Count);
            // This returns the titles of the controls in one cell, joined with commas, so that a
            // cell holding two controls would show both.
            string Titles(int row, int column) => string.Join(",", table.Cell(row, column).Range.ContentControls.Cast<Word.ContentControl>().Select(c => c.Title));
            // Row 1 keeps the [1] instances, and the set puts the [2] instance of each variable in
            // the same column of row 2.
            Assert.Equal(new[] { "CPT:Objective[1]", "CPT:Endpoint[1]", "CPT:Objective[2]", "CPT:Endpoint[2]" }, new[] { Titles(1, 1), Titles(1, 2), Titles(2, 1), Titles(2, 2) });
            // Every control the set creates is bound to a node in the data part, not only titled.
            Assert.All(document.ContentControls.Cast<Word.ContentControl>(), c => Assert.True(c.XMLMapping.IsMapped));
        }

        /// <summary>A control in the one nested table of a set's table, titled with the set's name: the nested table is the
        /// one a new instance goes into.</summary>
        [Fact]
        public void GetRangeInTableContentControl_InTheOnlyNestedTable_TitledWithTheSet_GivesTheNestedTable()
        {
            var document = IcmHost.NewDocument("Objectives\r");
            var outer = document.Tables.Add(document.Range(11, 11), 1, 2);
            // The inner 1×1 table is nested at the start of cell (1,2) of the outer table, so the
            // outer table has exactly one nested table.
            var inner = document.Tables.Add(document.Range(outer.Cell(1, 2).Range.Start, outer.Cell(1, 2).Range.Start), 1, 1);
            // The title matches the VariableSetDisplayName set below, which is how the inner table
            // is recognized as the set's table.
            inner.Title = "Objective and endpoint";
            inner.Cell(1, 1).Range.InsertBefore("aim");
            // The control covers exactly the three characters "aim" in the inner cell.
            var control = document.ContentControls.Add(Word.WdContentControlType.wdContentControlText, document.Range(inner.Cell(1, 1).Range.Start, inner.Cell(1, 1).Range.Start + 3));
            // This is a static field shared across tests, so it is cleared in the finally block
            // even if the assertion fails.
            Utility.VariableSetDisplayName = "Objective and endpoint";
            try
            {
                // "CPT:Objective[2]" is the title of the next instance. Both out values are
                // discarded, and only the returned table is checked, against the inner table by
                // reference.
                Assert.Same(inner, Utility.GetRangeInTableContentControl(document, control, Column("CPT:Objective"), null, out _, out _, "CPT:Objective[2]", true));
            }
            finally
            {
                // Both static selection fields go back to null, so later tests in the collection
                // do not see this test's set or table.
                Utility.VariableSetDisplayName = null;
                Utility.InnerTableSelection = null;
            }
        }

        /// <summary>Inserting before a row whose row above is empty: the empty row above is reused (selected), none added.</summary>
        [Fact]
        public void AddRowInTable_BeforeARowUnderAnEmptyRow_SelectsTheEmptyRow()
        {
            var document = IcmHost.NewDocument("Objectives\r");
            // The table has two rows in one column: row 1 stays empty and row 2 gets the text
            // "aim".
            var table = document.Tables.Add(document.Range(11, 11), 2, 1);
            table.Cell(2, 1).Range.InsertBefore("aim");

            // The call asks for a row before row 2, column 1. Because row 1 is empty, no row
            // should be added.
            Utility.AddRowInTable(table, out _, out _, 2, 1, false);

            Assert.Equal(2, table.Rows.Count);
            // The empty row is reused by putting the selection at the start of cell (1,1).
            Assert.Equal(table.Cell(1, 1).Range.Start, IcmHost.Application.Selection.Start);
        }

        /// <summary>
        /// This test edits a variable that a set references and checks that the grid and the stored
        /// definition both survive the save.
        /// </summary>
        [Fact]
        public void EditVariable_OfARepeatingSetMember_OpensAndSaves_AndTheVariableStaysInTheGridAndPart()
        {
            Variable objective = Column("CPT:Objective");
            var document = VariableTests.StudyDocument("", objective, VariableTests.TextVariable("CPT:Title"));
            var set = new VariableSet { Name = "Objectives", DisplayName = "Objectives", IsActive = true };
            set.Variables.Add(new VariableReference { ID = objective.ID });
            Utility.AddUpdateVariableSet(Utility.GetCustomXMLPart(document, VariableTests.Ns), set, set.Name, ICM.Action.Add, document);
            using (var manage = new frmManageVariables(IcmHost.Application))
            {
                manage.Show();
                // Controls.Find with true searches all nested child controls, so the grid is found
                // wherever it sits on the form.
                var grid = (DataGridView)manage.Controls.Find("dgvVariables", true).Single();
                grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["VariableName"].Value == "CPT:Objective").Selected = true;
                // Edit opens the edit form: its display name changed and saved (an error report is named and closed)
                List<string> shown = null;
                // The Edit menu item is a private field, read by reflection. Its PerformClick is
                // the action, and the handler runs on the frmAddEditVariable that the click opens.
                IcmHost.WhenShown<frmAddEditVariable>(((ToolStripMenuItem)typeof(frmManageVariables).GetField("tsmiEdit", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manage)).PerformClick, edit =>
                {
                    edit.Controls.Find("txtDisplayName", true)[0].Text = "Study objective";
                    // This invokes the save handler by its name. The returned list holds the texts
                    // of any message shown, so an empty list means the save reported no error.
                    shown = ExportImportTests.Click(edit, "btnAddVariable_Click");
                    edit.Close();
                });
                Assert.Empty(shown);
                // Both variables are still listed after the save; the set member is not dropped
                // from the grid.
                Assert.Equal(new[] { "CPT:Objective", "CPT:Title" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["VariableName"].Value));
                manage.Close();
            }
            var saved = Utility.GetVariables(document, VariableTests.Ns).Variable.Single(v => v.VariableName == "CPT:Objective");
            // This reads the definition back from the document's variables part. The new display
            // name is saved, while the repeat settings from Column are kept.
            Assert.Equal(("Study objective", true, "Add Row"), (saved.DisplayName, saved.AllowMultiple, saved.DetectTable));
        }

        [Fact]
        public void AddWizardMenu_ListsTheActiveWizards_WhoseTagsTheTipsReadBack()
        {
            var document = VariableTests.StudyDocument("", VariableTests.TextVariable("CPT:Title"));
            // Three wizards are added, and only the third is inactive.
            foreach (var (name, active) in new[] { ("Objectives", true), ("Endpoints & estimands", true), ("Retired", false) })
            {
                var wizard = new Wizard { Name = name, WizardName = name, Description = name + " wizard", IsActive = active };
                // Each wizard is written into the variables part with Action.Add and the "Add"
                // argument.
                Utility.AddUpdateWizard(Utility.GetCustomXMLPart(document, VariableTests.Ns), wizard, name, ICM.Action.Add, document, "Add");
            }

            var menu = IcmHost.Ribbon.OnGetContentForWizards(new RibbonControl("AddWizardDynamicMenu", "Wizards"));

            var buttons = XElement.Parse(menu).Elements().ToList();
            // Only the two active wizards are listed, with "Endpoints & estimands" first. The
            // inactive "Retired" wizard is left out.
            Assert.Equal(new[] { "Endpoints & estimands", "Objectives" }, buttons.Select(b => (string)b.Attribute("tag")));
            Assert.All(buttons, b => Assert.Equal("AddWizard", (string)b.Attribute("onAction")));
            // The button with id SubMenuBtn_1 carries the tag "Endpoints & estimands". The tip
            // callbacks receive only this control and resolve the wizard from it.
            var button = Button(menu, "SubMenuBtn_1");
            Assert.Equal("Endpoints & estimands", IcmHost.Ribbon.GetScreenTipForWizard(button));
            Assert.Equal("Endpoints & estimands wizard", IcmHost.Ribbon.GetSupertipTipForWizard(button));
        }

        [Fact]
        public void NextVariableInstance_AfterTheDropDownSelection_SelectsTheNextControlOfThatVariable_AndWrapsOnYes()
        {
            // Counting from 0, "aspirin" is at 6–13, "trial" at 22–27 and "again" at 35–40, so the
            // Drug controls sit before and after the Title control.
            var document = VariableTests.StudyDocument("Drug: aspirin. Title: trial. Drug: again.", VariableTests.TextVariable("CPT:Title"), VariableTests.TextVariable("CPT:Drug"));
            foreach (var (start, end, title) in new[] { (6, 13, "CPT:Drug"), (22, 27, "CPT:Title"), (35, 40, "CPT:Drug") })
            {
                document.ContentControls.Add(Word.WdContentControlType.wdContentControlRichText, document.Range(start, end)).Title = title;
            }
            // With the caret at the very start of the document, the first Next finds the first
            // Drug control.
            document.Range(0, 0).Select();
            var dropDown = new RibbonControl("DropDownVariables", "DropWordVariables");
            // This reads the drop-down the way Word fills it: the item count first, then an id and
            // a label for each index.
            var items = Enumerable.Range(0, IcmHost.Ribbon.GetVariablesItemCount(dropDown)).Select(i => (id: IcmHost.Ribbon.GetVariablesItemID(dropDown, i), label: IcmHost.Ribbon.GetVariablesItemLabel(dropDown, i))).ToList();
            // Ids are the variable names, and labels are their display names, which drop "CPT:".
            Assert.Equal(new[] { ("CPT:Drug", "Drug"), ("CPT:Title", "Title") }, items);
            IcmHost.Ribbon.VariableSelectedItem(dropDown, items[0].id, 0);
            Assert.Equal("CPT:Drug", IcmHost.Ribbon.GetVariablesSelectedItemID(dropDown));
            var next = new RibbonControl("NextVariableInstance", "NextVariableInstance");

            // The first click selects the control at 6–13, and the second skips the Title control
            // and selects the one at 35–40.
            IcmHost.Ribbon.NextVariableInstance_Click(next);
            Assert.Equal("aspirin", IcmHost.Application.Selection.Range.Text);
            IcmHost.Ribbon.NextVariableInstance_Click(next);
            Assert.Equal((35, 40), (IcmHost.Application.Selection.Start, IcmHost.Application.Selection.End));
            // A third click has no later Drug control left, so it asks whether to wrap around. The
            // prompt is answered Yes.
            var asked = IcmHost.Answering(() => IcmHost.Ribbon.NextVariableInstance_Click(next), DialogResult.Yes);

            Assert.Equal("Do you want to continue finding \"CPT:Drug\" at the beginning of the document?", Assert.Single(asked));
            Assert.Equal((6, 13), (IcmHost.Application.Selection.Start, IcmHost.Application.Selection.End));
        }
    }
}
