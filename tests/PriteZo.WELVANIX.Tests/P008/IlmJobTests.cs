using System.IO;
using System.Linq;
using Microsoft.Office.Core;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P008
{
    /// <summary>The ILM add-in's jobs, run from the host example through ThisAddIn and its ribbon callbacks.</summary>
    public class IlmJobTests
    {
        /// <summary>I1: the container is built from the config and the ribbon XML is served with its callbacks' state.</summary>
        [Fact]
        public void Startup_serves_the_ribbon_with_labels_images_visibility_and_enabled_state()
        {
            var LobjValues = IlmHost.Run(() =>
            {
                var LobjHost = IlmHost.Start();
                var LobjRibbon = LobjHost.AddIns.Single();
                IlmHost.Result(string.Join(",", LobjRibbon.Controls.Select(c => c.Id)),
                    string.Join(",", LobjRibbon.Controls.Select(c => c.Label)),
                    string.Join(",", LobjRibbon.Controls.Select(c => c.Visible)),
                    LobjHost.Control("btnCptPanel").Enabled, LobjHost.Control("btnCptPanel").Image != null,
                    LobjRibbon.Ribbon.GetCustomUI("Microsoft.Word.Document").Contains("[VERSION]"));
                LobjHost.Shutdown();
            });

            Assert.Equal(new[]
            {
                "btnCptPanel,btnTechTip,btnInstText,btnInstTextEditor,btnForceToSynch,btnConfiguration",
                "Panel View,Tech Tip,Pop Out,Instructional Text Editor,Synchronize Content,Library Configuration",
                "True,True,True,False,False,True", "False", "True", "False"
            }, LobjValues);
        }

        /// <summary>I2: on open, ICM is asked about the document, its type is read, the panes are made and the built-in libraries set up.</summary>
        [Fact]
        public void Document_open_asks_icm_reads_the_type_creates_the_panes_and_installs_the_libraries()
        {
            var LobjValues = IlmHost.Run(() =>
            {
                var LobjHost = IlmHost.Start();
                LobjHost.Open(IlmHost.CptDocument());
                var LsLibrary = Path.Combine(IlmHost.Profile, "Documents", "CptLibraries", "BuiltInLibrary");
                IlmHost.Result(IcmAutomation.ValidityAsked > 0,
                    string.Join(",", LobjHost.TaskPanes.Select(p => p.Title + ":" + p.Visible)),
                    LobjHost.Control("btnCptPanel").Enabled,
                    File.Exists(Path.Combine(LsLibrary, "CPTLIB-V001-PT-N01.docx")),
                    File.Exists(Path.Combine(LsLibrary, "Instructions", "CPT.Instructions.xml")));
                LobjHost.Shutdown();
            });

            Assert.Equal(new[] { "True", "WELVANIX Libraries:False,Instructional Text:False", "True", "True", "True" }, LobjValues);
        }

        /// <summary>I13: ILM is listed in COMAddIns with the automation object ICM calls.</summary>
        [Fact]
        public void The_automation_object_is_listed_for_icm_and_answers_its_calls()
        {
            var LobjValues = IlmHost.Run(() =>
            {
                var LobjHost = IlmHost.Start();
                object LobjIndex = "PriteZo.WELVANIX.ILM";
                var LobjConnector = (PriteZo.WELVANIX.Common.DataContracts.Utils.ICPTRemoteAddin)LobjHost.Application.COMAddIns.Item(ref LobjIndex).Object;
                IlmHost.Result(LobjConnector.GetType().Name, LobjConnector.Name, LobjConnector.GetAdvancedSettings().Contains("EditButtonVisibilityKey"));
                LobjHost.Shutdown();
            });

            Assert.Equal(new[] { "IcmRemoteAddInConnector", "WELVANIX Intelligent Library Management", "True" }, LobjValues);
        }
    }
}
