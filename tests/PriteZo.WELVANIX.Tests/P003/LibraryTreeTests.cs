using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using PriteZo.WELVANIX.ILM.Implementation.Bll;
using PriteZo.WELVANIX.ILM.Implementation.Processes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.SharePointConnector.Library;
using Unity;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P003
{
    /// <summary>The library pane's tree (I3): library XML filtered by the document's filter, then shown as nodes.</summary>
    public class LibraryTreeTests : IlmFolders
    {
        private static XElement Control(string PsTag, string PsParent, string PsContent) =>
            new XElement("control", new XAttribute("title", PsTag), new XAttribute("tag", PsTag), new XAttribute("parent", PsParent),
                new XElement("instructionalText", "Say why?"), new XElement("content", PsContent), new XElement("wordOpenXml"));

        private static readonly XElement MobjLibraries = new XElement("libraries",
            new XElement("library", new XAttribute("filename", "CPTLIB-V001-PT-N01.docx"),
                Control("Objectives", "Root", "Safety first."), Control("Objectives:Primary", "Objectives", "Adverse events."), Control("Endpoints", "Root", "Deaths.")),
            new XElement("library", new XAttribute("filename", "CPTLIB-V001-TA-N01.docx"), Control("Objectives", "Root", "Efficacy.")),
            new XElement("library", new XAttribute("filename", "Unselected.docx"), Control("Objectives", "Root", "Never shown.")));

        [Fact]
        public void The_filtered_libraries_become_parent_file_and_part_nodes()
        {
            Container.RegisterInstance(new Configurations());
            var LobjData = Container.Resolve<ProcessorGenericUse>()
                .LibraryFilterToTreeNodes("CPTLIB-V001-TA-N01.docx|CPTLIB-V001-PT-N01.docx||", MobjLibraries, "Objectives");

            Assert.Equal(new[] { "Participant Type", "Therapeutic Area" }, LobjData.Select(p => p.Parent));
            Assert.Equal(new[] { true, true, false }, LobjData[0].Children.Select(c => c.IsTag));

            using (var LobjTree = new TreeView())
            {
                var LobjBll = Container.Resolve<LibraryTreeViewBll>();
                LobjBll.Initialize(LobjTree, null);
                LobjBll.HandlePopulateTreeEvent(new TreeEventArgs { LibraryTreeData = LobjData });

                var LobjFile = LobjTree.Nodes[0].Nodes["CPTLIB-V001-PT-N01.docx"];
                Assert.Equal(new[] { "Participant Type", "Therapeutic Area" }, LobjTree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "Objectives", "Endpoints" }, LobjFile.Nodes.Cast<TreeNode>().Select(n => n.Text));
                var LobjPart = Assert.IsType<LibraryTreeNode>(LobjFile.Nodes[0]);
                Assert.Equal(("Objectives", "Safety first.", "Say why'"), (LobjPart.Text, LobjPart.Data.Value, LobjPart.Data.InstructionalText));
                Assert.Null(LobjPart.Data.Column);
                Assert.Equal("Adverse events.", ((LibraryTreeNode)LobjPart.Nodes[0]).Data.Value);
            }
        }
    }
}
