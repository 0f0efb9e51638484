/*
 * Covers variable definitions stored in the urn:cpt:variables part and the content controls bound
 * to them. StudyDocument creates a document with a study data part and adds each variable through
 * AddUpdateVariable, as the variable form does. It then refreshes Globals.ThisAddIn.MobjVariables,
 * which the ribbon callbacks read, so a test has to build its document before calling the ribbon.
 * The tests go on to check reading and editing definitions, the variable grid, inserting a bound
 * control, retitling, deleting nested and reused controls, Mark As Key, and matching controls by
 * name. Several tests also check that the add-in's static flags are back to false after a call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using PriteZo.WELVANIX.ICM;
using Xunit;
using Action = PriteZo.WELVANIX.ICM.Action;
using Variable = PriteZo.WELVANIX.ICM.Model.Variable;
using Word = Microsoft.Office.Interop.Word;

namespace PriteZo.WELVANIX.Tests.P012
{
    /// <summary>Variables in urn:cpt:variables and their content controls, through the stand-in document.</summary>
    [Collection("ICM")]
    public class VariableTests
    {
        /// <summary>
        /// Ns is the namespace of the part that holds the variable definitions, and DataNs is the
        /// namespace of the study data that those variables map into.
        /// </summary>
        internal const string Ns = "urn:cpt:variables";
        internal const string DataNs = "urn:test:study";

        /// <summary>A document with a study data part and the variables given, added as the variable form adds them.</summary>
        internal static Word.Document StudyDocument(string PsText, params Variable[] PobjVariables)
        {
            var LobjDocument = IcmHost.NewDocument(PsText);
            // The data part holds a Title of "Aspirin trial" and one empty Objective, the two
            // nodes that the XPaths in these tests point to.
            LobjDocument.CustomXMLParts.Add($"<Study xmlns='{DataNs}'><Title>Aspirin trial</Title><Objectives><Objective/></Objectives></Study>");
            foreach (var LobjVariable in PobjVariables)
            {
                // Variables are added one at a time in the order given. The first test shows the
                // part then lists them newest first.
                Utility.AddUpdateVariable(Utility.GetCustomXMLPart(LobjDocument, Ns), LobjVariable, Action.Add, LobjDocument);
            }
            // This refreshes the add-in's cached variable list, so ribbon callbacks made after
            // this call see the new variables.
            Globals.ThisAddIn.MobjVariables = Utility.GetVariables(LobjDocument, Ns);
            return LobjDocument;
        }

        /// <summary>
        /// The display name drops the first four characters, so "CPT:Title" becomes "Title". The
        /// default XPath is the data part's Title node, and the AddVariable test checks that the
        /// control maps to that node.
        /// </summary>
        internal static Variable TextVariable(string PsName, string PsXPath = "/ns:Study/ns:Title")
            => new Variable { VariableName = PsName, DisplayName = PsName.Substring(4), Type = "Variable_DataType_Text", CustomXMLPartNamespace = DataNs, XPath = PsXPath, IsActive = true };

        [Fact]
        public void AddUpdateVariable_KeepsOnePartNewestFirst_AndGetVariablesReadsThem()
        {
            var document = StudyDocument("", TextVariable("CPT:Title"), TextVariable("CPT:Drug"));

            var variables = Utility.GetVariables(document, Ns);
            // Title was added before Drug, so Drug is read back first and Title is at index 1.
            Assert.Equal(new[] { "CPT:Drug", "CPT:Title" }, variables.Variable.Select(v => v.VariableName));
            Assert.Equal(DataNs, variables.Variable[1].CustomXMLPartNamespace);
            Assert.Equal("/ns:Study/ns:Title", variables.Variable[1].XPath);
            // Two adds still leave a single variables part.
            Assert.Equal(1, document.CustomXMLParts.SelectByNamespace(Ns).Count);

            var edited = variables.Variable[1];
            edited.DisplayName = "Study title";
            // Update rewrites the edited Title entry, and Delete then removes Drug, so only the
            // renamed Title remains.
            Utility.AddUpdateVariable(Utility.GetCustomXMLPart(document, Ns), edited, Action.Update, document);
            Utility.AddUpdateVariable(Utility.GetCustomXMLPart(document, Ns), variables.Variable[0], Action.Delete, document);

            var after = Utility.GetVariables(document, Ns).Variable;
            Assert.Equal("Study title", Assert.Single(after).DisplayName);
        }

        [Fact]
        public void ManageVariables_ListsTheVariablesWithoutIcon()
        {
            StudyDocument("", TextVariable("CPT:Title"), TextVariable("CPT:Drug"));

            using (var form = new frmManageVariables(IcmHost.Application))
            {
                form.Show();
                var grid = (DataGridView)form.Controls.Find("dgvVariables", true).Single();
                Assert.Equal(new[] { "CPT:Drug", "CPT:Title" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["VariableName"].Value));
                // The Icon cell of each row holds a byte array, not an image object.
                Assert.IsType<byte[]>(grid.Rows[0].Cells["Icon"].Value);
                form.Close();
            }
        }

        [Fact]
        public void AddVariableButton_InsertsAControlBoundToTheVariablesNode()
        {
            var document = StudyDocument("Title: ", TextVariable("CPT:Title"));
            // "Title: " is 7 characters long, so the caret goes right after the label.
            document.Range(7, 7).Select();

            // The RibbonControl's tag is the variable name that the callback looks up in the
            // cached variables.
            IcmHost.Ribbon.AddContentControl(new RibbonControl("AddVariable", "CPT:Title"));

            var control = Assert.Single(document.ContentControls.Cast<Word.ContentControl>());
            Assert.Equal("CPT:Title", control.Title);
            Assert.Equal(Word.WdContentControlType.wdContentControlText, control.Type);
            Assert.True(control.XMLMapping.IsMapped);
            Assert.Equal(DataNs, control.XMLMapping.CustomXMLPart.NamespaceURI);
            Assert.Equal("Title", control.XMLMapping.CustomXMLNode.BaseName);
            // The control shows the mapped node's value, "Aspirin trial", taken from the data
            // part.
            Assert.Equal("Aspirin trial", control.Range.Text);
            // The exit-event handler flag is back to false once the insert is done.
            Assert.False(Globals.ThisAddIn.MbIsExitEventHandlerDisabled);
        }

        [Fact]
        public void AddVariableButton_ForAVariableNotInTheDocument_InsertsNothing()
        {
            var document = StudyDocument("Title: ", TextVariable("CPT:Title"));

            // There is no variable with this name, so the callback adds no control.
            IcmHost.Ribbon.AddContentControl(new RibbonControl("AddVariable", "CPT:Unknown"));

            Assert.Equal(0, document.ContentControls.Count);
        }

        [Fact]
        public void UpdateContentControlsTitles_RetitlesLockedControlsAndKeepsTheirLocks()
        {
            var document = IcmHost.NewDocument("one two");
            var first = document.ContentControls.Add(Word.WdContentControlType.wdContentControlRichText, document.Range(0, 3));
            var second = document.ContentControls.Add(Word.WdContentControlType.wdContentControlRichText, document.Range(4, 7));
            // Only the second control is locked before the call.
            second.LockContentControl = true;

            var result = ThisAddIn.UpdateContentControlsTitles(document, new List<Word.ContentControl> { first, second }, "CPT:Name[1]");

            Assert.Equal(2, result.Count);
            Assert.All(result, c => Assert.Equal("CPT:Name[1]", c.Title));
            // Retitling leaves each control's lock as it was: the first stays unlocked and the
            // second stays locked.
            Assert.False(first.LockContentControl);
            Assert.True(second.LockContentControl);
            Assert.False(Globals.ThisAddIn.MbIsExitEventHandlerDisabled);
        }

        [Fact]
        public void DeleteAllContentControlsInTheSelection_DeletesParentsWithTaggedNestedControlsAndReusedInstances()
        {
            // The words lie at alpha 0–5, beta 6–10, gamma 11–16 and delta 17–22.
            var document = IcmHost.NewDocument("alpha beta gamma delta");
            Word.ContentControl Control(int start, int end, string title, string tag)
            {
                var control = document.ContentControls.Add(Word.WdContentControlType.wdContentControlRichText, document.Range(start, end));
                control.Title = title;
                control.Tag = tag;
                return control;
            }
            var parent = Control(0, 10, "CPT:Section", "cpt");
            // An untagged control with an empty title is nested in the parent over "alpha", and a
            // locked control tagged "cpt" sits over "beta".
            var untagged = Control(0, 5, "", null);
            Control(6, 10, "CPT:Name", "cpt").LockContentControl = true;
            var other = Control(11, 16, "CPT:Other", "cpt");
            Control(17, 22, "CPT:Other", "cpt");
            var variables = new ICM.Model.Variables();
            // Only CPT:Other is defined here, with DeleteAllReusedInstances set, and it has two
            // controls, over gamma and delta.
            variables.Variable.Add(new Variable { VariableName = "CPT:Other", Type = "Variable_DataType_RichText", DeleteAllReusedInstances = true });

            // Deleting the parent also removes its tagged nested control, even though that control
            // is locked. The untagged control stays, and the text is unchanged.
            Globals.ThisAddIn.DeleteAllContentControlsInTheSelection(document, new List<Word.ContentControl> { parent }, new List<Word.ContentControl> { parent }, false, variables, false);

            Assert.Equal(new[] { "", "CPT:Other", "CPT:Other" }, document.ContentControls.Cast<Word.ContentControl>().Select(c => c.Title).OrderBy(t => t));
            Assert.Equal("alpha beta gamma delta", document.Content.Text.TrimEnd('\r'));
            Assert.False(Globals.ThisAddIn.MbDeleteContentControlClicked);

            // This call passes true where the first call passed false. Both CPT:Other controls go,
            // together with their text, even though only one was passed.
            Globals.ThisAddIn.DeleteAllContentControlsInTheSelection(document, new List<Word.ContentControl> { other }, new List<Word.ContentControl> { other }, true, variables, false);

            Assert.Same(untagged, Assert.Single(document.ContentControls.Cast<Word.ContentControl>()));
            // Only "alpha beta" remains, and the untagged control is the only control left.
            Assert.Equal("alpha beta", document.Content.Text.Trim());
        }

        [Fact]
        public void MarkUnmarkAsKey_AddsKToTheTitlesOfTheSelectedItem_AndTakesItAwayAgain()
        {
            var objective = TextVariable("CPT:Objective", "/ns:Study/ns:Objectives/ns:Objective");
            objective.AllowMultiple = true;
            objective.ShowMarkAsKey = true;
            objective.RepeatingSectionName = "Objectives";
            var document = StudyDocument("first objective | again", objective);
            // "first objective" covers 0–15 and "again" covers 18–23. Both controls carry the same
            // title, [1], so the second is a reused instance of the first.
            var item = document.ContentControls.Add(Word.WdContentControlType.wdContentControlText, document.Range(0, 15));
            item.Title = "CPT:Objective[1]";
            var reused = document.ContentControls.Add(Word.WdContentControlType.wdContentControlText, document.Range(18, 23));
            reused.Title = "CPT:Objective[1]";
            item.Range.Select();

            Assert.True(IcmHost.Ribbon.MarkUnmarkAsKey_GetVisible(new RibbonControl("MarkUnmarkAsKey_1", "MarkUnmarkAsKey")));
            IcmHost.Ribbon.MarkUnmarkAsKey_Clicked(new RibbonControl("MarkUnmarkAsKey_1", "MarkUnmarkAsKey"));

            // Marking appends "K" to the title of every control of the same instance, not only to
            // the selected one.
            Assert.Equal("CPT:Objective[1]K", item.Title);
            Assert.Equal("CPT:Objective[1]K", reused.Title);
            Assert.True(Utility.IsMarkedAsKey(document, IcmHost.Application.Selection));

            item.Range.Select();
            // A second click on the same item removes the "K" from both titles.
            IcmHost.Ribbon.MarkUnmarkAsKey_Clicked(new RibbonControl("MarkUnmarkAsKey_1", "MarkUnmarkAsKey"));

            Assert.Equal("CPT:Objective[1]", item.Title);
            Assert.Equal("CPT:Objective[1]", reused.Title);
        }

        /// <summary>Mark As Key on an endpoint linked to a key secondary objective: the endpoint joins its objective's row
        /// of the synopsis table.</summary>
        [Fact]
        public void MarkUnmarkAsKey_OfAnItemLinkedToAKeySecondaryObjective_AddsItNextToTheObjectiveInTheSynopsisTable()
        {
            var objective = TextVariable("CPT:ObjectivesSecondary", "/ns:Study/ns:Objectives/ns:Objective");
            var endpoint = TextVariable("CPT:EndpointsSecondary", "/ns:Study/ns:Objectives/ns:Objective");
            foreach (var variable in new[] { objective, endpoint })
            {
                variable.AllowMultiple = true;
                variable.ShowMarkAsKey = true;
                variable.RepeatingSectionName = "Objectives";
            }
            endpoint.Linked = true;
            endpoint.LinkedVariable = "CPT:ObjectivesSecondary";
            endpoint.DetectTable = "Same row as parent";
            // "Objective one" covers 0–13 and "Endpoint one" covers 15–27, and the trailing "\r"
            // ends that paragraph.
            var document = StudyDocument("Objective one. Endpoint one.\r", objective, endpoint);
            // The objective is already marked as key, shown by the "K" at the end of its title.
            document.ContentControls.Add(Word.WdContentControlType.wdContentControlText, document.Range(0, 13)).Title = "CPT:ObjectivesSecondary[1]K";
            var item = document.ContentControls.Add(Word.WdContentControlType.wdContentControlText, document.Range(15, 27));
            item.Title = "CPT:EndpointsSecondary[1:1]";
            // Content.End − 1 is just before the document's final paragraph mark, so the synopsis
            // table goes at the end of the document.
            var synopsis = document.Tables.Add(document.Range(document.Content.End - 1, document.Content.End - 1), 1, 2);
            synopsis.Title = "Synopsis";
            synopsis.Cell(1, 1).Range.InsertBefore("Objective one");
            // The synopsis row's first cell holds a control titled like the key objective, which
            // is how the endpoint finds the row it belongs in.
            document.ContentControls.Add(Word.WdContentControlType.wdContentControlText, document.Range(synopsis.Cell(1, 1).Range.Start, synopsis.Cell(1, 1).Range.Start + 13)).Title = "CPT:ObjectivesSecondary[1]K";
            item.Range.Select();

            IcmHost.Ribbon.MarkUnmarkAsKey_Clicked(new RibbonControl("MarkUnmarkAsKey_1", "MarkUnmarkAsKey"));

            Assert.Equal("CPT:EndpointsSecondary[1:1]K", item.Title);
            // Marking the endpoint creates one control in the second cell of the objective's
            // synopsis row, with the marked title.
            Assert.Equal("CPT:EndpointsSecondary[1:1]K", Assert.Single(synopsis.Cell(1, 2).Range.ContentControls.Cast<Word.ContentControl>()).Title);
        }

        /// <summary>A repeating variable's controls, titled without an index, in the document or in a table, leave out those of a variable whose name
        /// begins with its own.</summary>
        [Fact]
        public void GetContentControlsForVariable_LeavesOutTheControlsOfAVariableItsNameBegins()
        {
            var drug = TextVariable("CPT:Drug");
            drug.AllowMultiple = true;
            // "aspirin" covers 0–7 and "dose" covers 8–12. "CPT:DrugDose" begins with "CPT:Drug",
            // and only CPT:Drug is repeating.
            var document = StudyDocument("aspirin dose", drug, TextVariable("CPT:DrugDose"));
            var own = document.ContentControls.Add(Word.WdContentControlType.wdContentControlText, document.Range(0, 7));
            own.Title = "CPT:Drug";
            var other = document.ContentControls.Add(Word.WdContentControlType.wdContentControlText, document.Range(8, 12));
            other.Title = "CPT:DrugDose";

            Assert.Same(own, Assert.Single(Utility.GetContentControlsForVariable(document, "CPT:Drug")));
            // The overload that takes a candidate list and the variable filters "CPT:DrugDose" out
            // as well.
            Assert.Same(own, Assert.Single(Utility.GetContentControlsForVariable(document, "CPT:Drug", new List<Word.ContentControl> { own, other }, drug)));

            // The table is added at 12, the end of the text, with one control of each variable in
            // its two cells.
            var table = document.Tables.Add(document.Range(12, 12), 1, 2);
            var ownCell = document.ContentControls.Add(Word.WdContentControlType.wdContentControlText, table.Cell(1, 1).Range);
            ownCell.Title = "CPT:Drug";
            document.ContentControls.Add(Word.WdContentControlType.wdContentControlText, table.Cell(1, 2).Range).Title = "CPT:DrugDose";
            // The table lookup leaves out the prefixed name in the same way the document-wide
            // lookup does.
            Assert.Same(ownCell, Assert.Single(Utility.GetContentControlsFromTableByVariableName(document, "CPT:Drug", table)));
        }
    }
}
