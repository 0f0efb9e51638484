using System.IO;
using System.Linq;
using PriteZo.WELVANIX.Common.Library.Controls;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P008
{
    /// <summary>The ILM add-in's pane jobs, run from the host example through the ribbon and the library pane's buttons.</summary>
    public class IlmPaneJobTests
    {
        /// <summary>I7: the pane's Refresh button, answered Yes, rebuilds the built-in library folder from the embedded package.</summary>
        [Fact]
        public void Refresh_rebuilds_the_built_in_libraries_from_the_package()
        {
            var LobjValues = IlmHost.Run(() =>
            {
                var LobjHost = IlmHost.ShowPane(IlmHost.CptDocument(), out _);
                var LsLibrary = Path.Combine(IlmHost.Profile, "Documents", "CptLibraries", "BuiltInLibrary");
                File.WriteAllText(Path.Combine(LsLibrary, "Stale.docx"), "");
                var LobjPane = (CptMainUserControl)LobjHost.TaskPanes.First().Control;
                var LobjShown = IlmHost.Pump(LobjPane.tbtnRefreshLibraries.PerformClick, s => s.Count == 2);
                IlmHost.Result(LobjShown.Count, LobjShown.Last(), File.Exists(Path.Combine(LsLibrary, "Stale.docx")), File.Exists(Path.Combine(LsLibrary, "CPTLIB-V001-PT-N01.docx")),
                    File.Exists(Path.Combine(LsLibrary, "Instructions", "CPT.Instructions.xml")));
                LobjHost.Shutdown();
            });

            Assert.Equal(new[] { "2", "Libraries have been reset.", "False", "True", "True" }, LobjValues);
        }

        /// <summary>I9: Tech Tip shows the Technical Tips pane with TechnicalTips.docx converted to a page; a second click hides it.</summary>
        [Fact]
        public void Tech_tip_shows_the_converted_technical_tips()
        {
            var LobjValues = IlmHost.Run(() =>
            {
                var LobjHost = IlmHost.Start();
                LobjHost.Open(IlmHost.CptDocument());
                var LobjPane = LobjHost.TaskPanes.First(p => p.Control is ucTechTipControl);
                IlmHost.Pump(LobjHost.Control("btnTechTip").Click, s => LobjPane.Visible);
                var LsPage = Path.Combine(IlmHost.Profile, "Documents", "CptLibraries", "BuiltInLibrary", "Instructions", "TechnicalTips.htm");
                var LbShown = LobjPane.Visible && LobjHost.Control("btnTechTip").Pressed;
                LobjHost.Control("btnTechTip").Click();
                IlmHost.Result(LobjPane.Title, LbShown, File.ReadAllText(LsPage).Contains("Tip 1"), LobjPane.Visible);
                LobjHost.Shutdown();
            });

            Assert.Equal(new[] { "Technical Tips", "True", "True", "False" }, LobjValues);
        }

        /// <summary>I5: Pop Out moves the entered control's instructional text into its own pane; a second click pops it back in.</summary>
        [Fact]
        public void Pop_out_shows_the_instructional_text_pane_and_pop_in_hides_it()
        {
            var LobjValues = IlmHost.Run(() =>
            {
                var LobjHost = IlmHost.EnterFilteredControl(out var LobjDoc);
                var LobjInPane = ((CptMainUserControl)LobjHost.TaskPanes.First().Control).ctlInstructionalText;
                var LobjPopOut = LobjHost.TaskPanes.First(p => p.Title == "Instructional Text");
                LobjHost.Control("btnInstText").Click();
                var LsOut = $"{LobjPopOut.Visible}:{LobjInPane.tb_InstructionalText.Visible}:{LobjHost.Control("btnInstText").Label}";
                var LsText = ((InstructionalTextControl)LobjPopOut.Control).txtInstructional.Text;
                LobjHost.Control("btnInstText").Click();
                IlmHost.Result(LsOut, LsText.EndsWith("State the objectives."), $"{LobjPopOut.Visible}:{LobjInPane.tb_InstructionalText.Visible}:{LobjHost.Control("btnInstText").Label}");
                LobjHost.Shutdown();
            });

            Assert.Equal(new[] { "True:False:Pop In", "True", "False:True:Pop Out" }, LobjValues);
        }

        /// <summary>I5: selecting a library node loads the node's rich text from the library's RichText folder, the tag's .rtf (not the library's .xps), into the pane.</summary>
        [Fact]
        public void Selecting_a_node_loads_its_rich_text_file_into_the_pane()
        {
            var LobjValues = IlmHost.Run(() =>
            {
                var LobjHost = IlmHost.EnterFilteredControl(out _);
                var LobjPane = (CptMainUserControl)LobjHost.TaskPanes.First().Control;
                var LsFolder = Directory.CreateDirectory(Path.Combine(IlmHost.Profile, "Documents", "CptLibraries", "BuiltInLibrary", "RichText", "CPTLIB-V001-PT-N01")).FullName;
                File.WriteAllText(Path.Combine(LsFolder, "Objectives.xps"), "PK\u0003\u0004 not rich text");
                File.WriteAllText(Path.Combine(LsFolder, "Objectives.rtf"), @"{\rtf1\ansi State the objectives in rich text.}");
                LobjPane.trvLibraryData.trvControl.SelectedNode = LobjPane.trvLibraryData.trvControl.Nodes[1].Nodes[0].Nodes[0];
                IlmHost.Result(LobjPane.ctlInstructionalText.rtbInstructionalText.Text.Trim());
                LobjHost.Shutdown();
            });

            Assert.Equal(new[] { "State the objectives in rich text." }, LobjValues);
        }
    }
}
