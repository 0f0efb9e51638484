/*
 * Covers the library pane. ProcessorGenericUse turns a libraries XML element and a filter string
 * into tree data, LibraryTreeViewBll fills a WinForms TreeView from that data, and
 * ProcessorGenericUse.Process inserts a chosen node's content into a Word rich text control. The
 * first fact follows the data from XML to tree nodes. The second builds a Word document through
 * interop, puts the caret at the end of a tagged control, and checks the control's text and the
 * SelectedLibrary setting after Process.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using PriteZo.WELVANIX.Data.Folder.Entities;
using PriteZo.WELVANIX.ILM.Implementation.Bll;
using PriteZo.WELVANIX.ILM.Implementation.Processes;
using PriteZo.WELVANIX.ILM.Implementation;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Results;
using Unity;
using Xunit;
using Word = Microsoft.Office.Interop.Word;
using WordParaData = PriteZo.WELVANIX.Office.WordAddIn.Library.Entities.WordParaData;

namespace PriteZo.WELVANIX.Tests.P003
{
    /// <summary>The library pane: the tree built from library XML by the document's filter (I3), and a node's content inserted at the selection (I4).</summary>
    public class LibraryPaneTests : IlmFolders
    {
        /// <summary>
        /// Builds a control element in library XML form: the tag doubles as title, parent names the
        /// enclosing tag or Root, and each control gets the same instructional text and an empty
        /// wordOpenXml.
        /// </summary>
        private static XElement Control(string PsTag, string PsParent, string PsContent) =>
            new XElement("control", new XAttribute("title", PsTag), new XAttribute("tag", PsTag), new XAttribute("parent", PsParent),
                new XElement("instructionalText", "Say why?"), new XElement("content", PsContent), new XElement("wordOpenXml"));

        /// <summary>
        /// Holds three libraries; the filter in the first fact does not name Unselected.docx, so
        /// its control must not appear.
        /// </summary>
        private static readonly XElement MobjLibraries = new XElement("libraries",
            new XElement("library", new XAttribute("filename", "PT.docx"),
                Control("Objectives", "Root", "Safety first."), Control("Objectives:Primary", "Objectives", "Adverse events."), Control("Endpoints", "Root", "Deaths.")),
            new XElement("library", new XAttribute("filename", "TA.docx"), Control("Objectives", "Root", "Efficacy.")),
            new XElement("library", new XAttribute("filename", "Unselected.docx"), Control("Objectives", "Root", "Never shown.")));

        [Fact]
        public void The_filtered_libraries_become_parent_file_and_part_nodes()
        {
            // The filter lists TA then PT with the last two fields empty; "Objectives" is passed
            // as the tag to match.
            var LobjData = Container.Resolve<ProcessorGenericUse>()
                .LibraryFilterToTreeNodes("TA.docx|PT.docx||", MobjLibraries, "Objectives");

            // Parents come out as Participant Type then Therapeutic Area, although the filter
            // lists TA first.
            Assert.Equal(new[] { "Participant Type", "Therapeutic Area" }, LobjData.Select(p => p.Parent));
            // For PT.docx, Objectives and Objectives:Primary are flagged as matching the tag, and
            // Endpoints is not.
            Assert.Equal(new[] { true, true, false }, LobjData[0].Children.Select(c => c.IsTag));

            using (var LobjTree = new TreeView())
            {
                var LobjBll = Container.Resolve<LibraryTreeViewBll>();
                LobjBll.Initialize(LobjTree, null);
                LobjBll.HandlePopulateTreeEvent(new TreeEventArgs { LibraryTreeData = LobjData });

                // The file node is found by its Name key, which is the library's filename.
                var LobjFile = LobjTree.Nodes[0].Nodes["PT.docx"];
                Assert.Equal(new[] { "Participant Type", "Therapeutic Area" }, LobjTree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Objectives:Primary is not at this level: its parent attribute places it under
                // the Objectives node, as the last assert shows.
                Assert.Equal(new[] { "Objectives", "Endpoints" }, LobjFile.Nodes.Cast<TreeNode>().Select(n => n.Text));
                var LobjPart = Assert.IsType<LibraryTreeNode>(LobjFile.Nodes[0]);
                Assert.Equal(("Objectives", "Safety first.", "Say why'"), (LobjPart.Text, LobjPart.Data.Value, LobjPart.Data.InstructionalText));
                // Column stays null for parts built from library XML.
                Assert.Null(LobjPart.Data.Column);
                Assert.Equal("Adverse events.", ((LibraryTreeNode)LobjPart.Nodes[0]).Data.Value);
            }
        }

        [Fact]
        public void The_selected_node_content_is_inserted_after_the_selection_in_the_rich_text_control()
        {
            FolderDal.UpdateEnvironment(Container);
            var LobjDoc = new Word.Application().Documents.Add();
            // "Objectives: " is 12 characters, so Range(0, 12) covers it and leaves the paragraph
            // mark outside the control.
            LobjDoc.Range().Text = "Objectives: \r";
            var LobjControl = LobjDoc.ContentControls.Add(Word.WdContentControlType.wdContentControlRichText, LobjDoc.Range(0, 12));
            LobjControl.Tag = "Objectives";
            // A collapsed range at 12 puts the caret at the control's end, where the content is
            // inserted.
            LobjDoc.Range(12, 12).Select();

            var LobjFile = new TreeNode { Name = "PT.docx" };
            var LobjNode = new LibraryTreeNode { Data = new WordParaData { Value = "Safety first.", Column = null } };
            LobjFile.Nodes.Add(LobjNode);
            var LobjProcessor = Container.Resolve<ProcessorGenericUse>();
            LobjProcessor.IsAdditionalInputRequired = false;
            // The tree data entry ties the Available Content parent to PT.docx, the file node that
            // holds the selected node.
            LobjProcessor.LibraryTreeData = new List<LibraryTreeParent> { new LibraryTreeParent { Parent = "Available Content", Filename = LobjFile.Name } };
            LobjProcessor.EventArgs = new ContentControlEventArgs
            {
                UserControlData = LobjControl,
                WordDocument = new WordDocumentImplementation { WordDocumentInstance = LobjDoc },
                Tag = "Objectives",
                Result = new TreeNodeResult { SelectedNode = LobjNode }
            };

            LobjProcessor.Process();

            // The inserted text directly follows "Objectives: ", with nothing added between them.
            Assert.Equal("Objectives: Safety first.", LobjControl.Range.Text);
            // Process records the selected node's library filename in the settings.
            Assert.Equal(LobjFile.Name, Settings.GetSetting("SelectedLibrary"));
        }
    }
}
