/*
 * Drives the ILM add-in end to end through IlmHost. Each job runs inside the add-in's application
 * domain with a fresh profile, starts the Word host, then triggers a ribbon button, a document
 * open or a pane control. Findings go back through IlmHost.Result as strings, the form Run reads
 * from the domain, and are asserted outside it. Modal dialogs are filled in by a WinForms timer
 * that finds the form in Application.OpenForms and reaches its private fields and handlers by
 * reflection. Every job ends with Shutdown.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P008
{
    /// <summary>The ILM add-in's jobs, run from the host example through ThisAddIn and its ribbon callbacks.</summary>
    public class IlmJobTests
    {
        /// <summary>Starts the add-in on a CPT document filtered to the built-in library, shows the pane and enters its first control.</summary>
        /// <summary>I1: the container is built from the config and the ribbon XML is served with its callbacks' state.</summary>
        [Fact]
        public void Startup_serves_the_ribbon_with_labels_images_visibility_and_enabled_state()
        {
            // The lambda runs in the other application domain and captures nothing from the test;
            // its only output is what it passes to IlmHost.Result.
            var LobjValues = IlmHost.Run(() =>
            {
                var LobjHost = IlmHost.Start();
                // Single also checks that Start loaded exactly one add-in; it throws otherwise.
                var LobjRibbon = LobjHost.AddIns.Single();
                // Each argument becomes one string: ribbon control ids, labels and visibility
                // flags joined by commas, then Panel View's enabled state, whether it has an
                // image, and whether the served XML still contains [VERSION].
                IlmHost.Result(string.Join(",", LobjRibbon.Controls.Select(c => c.Id)),
                    string.Join(",", LobjRibbon.Controls.Select(c => c.Label)),
                    string.Join(",", LobjRibbon.Controls.Select(c => c.Visible)),
                    LobjHost.Control("btnCptPanel").Enabled, LobjHost.Control("btnCptPanel").Image != null,
                    LobjRibbon.Ribbon.GetCustomUI("Microsoft.Word.Document").Contains("[VERSION]"));
                LobjHost.Shutdown();
            });

            // Before any document is open, Panel View is disabled; the document-open test sees it
            // enabled once a CPT document is open. The final False means no [VERSION] placeholder
            // was left in the served XML.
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
                // CptDocument saves Protocol.docx in the profile with the custom property
                // DocumentType set to CPT. Opening that document is what the checks below observe.
                LobjHost.Open(IlmHost.CptDocument());
                var LsLibrary = Path.Combine(IlmHost.Profile, "Documents", "CptLibraries", "BuiltInLibrary");
                // ValidityAsked only counts up, so any positive value shows that
                // IsValidCPTDocument was called.
                IlmHost.Result(IcmAutomation.ValidityAsked > 0,
                    string.Join(",", LobjHost.TaskPanes.Select(p => p.Title + ":" + p.Visible)),
                    LobjHost.Control("btnCptPanel").Enabled,
                    File.Exists(Path.Combine(LsLibrary, "CPTLIB-V001-PT-N01.docx")),
                    File.Exists(Path.Combine(LsLibrary, "Instructions", "CPT.Instructions.xml")));
                LobjHost.Shutdown();
            });

            // All three panes exist after the open, but none is visible until Panel View is
            // clicked.
            Assert.Equal(new[] { "True", "WELVANIX Libraries:False,Instructional Text:False,Technical Tips:False", "True", "True", "True" }, LobjValues);
        }

        /// <summary>I13: ILM is listed in COMAddIns with the automation object ICM calls.</summary>
        [Fact]
        public void The_automation_object_is_listed_for_icm_and_answers_its_calls()
        {
            var LobjValues = IlmHost.Run(() =>
            {
                var LobjHost = IlmHost.Start();
                // COMAddIns.Item takes its index as a ref object, so the ProgId is first put in an
                // object local.
                object LobjIndex = "PriteZo.WELVANIX.ILM";
                // This is the object ILM registers under its own ProgId, not the IcmAutomation
                // that Start lists under ICM's.
                var LobjConnector = (PriteZo.WELVANIX.Common.DataContracts.Utils.ICPTRemoteAddin)LobjHost.Application.COMAddIns.Item(ref LobjIndex).Object;
                IlmHost.Result(LobjConnector.GetType().Name, LobjConnector.Name, LobjConnector.GetAdvancedSettings().Contains("EditButtonVisibilityKey"));
                LobjHost.Shutdown();
            });

            Assert.Equal(new[] { "IcmRemoteAddInConnector", "WELVANIX Intelligent Library Management", "True" }, LobjValues);
        }
    
        /// <summary>
        /// I11: after the configuration is saved for the SharePoint replacement's site folder, Force sync downloads the
        /// library and instructions files to the local folders and generates each library's companion XML.
        /// </summary>
        [Fact]
        public void Force_sync_downloads_the_site_files_and_generates_the_library_xml()
        {
            var LobjValues = IlmHost.Run(() =>
            {
                var LobjHost = IlmHost.Start();
                LobjHost.Open(IlmHost.CptDocument());
                var LsSite = Path.Combine(IlmHost.Profile, "site");
                var LsPackage = Path.Combine(IlmHost.Profile, "Documents", "CptLibraries", "BuiltInLibrary");
                // The site is a profile folder with Libraries and Instructions subfolders. It is
                // seeded with copies of the built-in library and instructions files that opening
                // the document installed.
                Directory.CreateDirectory(Path.Combine(LsSite, "Libraries"));
                Directory.CreateDirectory(Path.Combine(LsSite, "Instructions"));
                File.Copy(Path.Combine(LsPackage, "CPTLIB-V001-PT-N01.docx"), Path.Combine(LsSite, "Libraries", "CPTLIB-V001-PT-N01.docx"));
                File.Copy(Path.Combine(LsPackage, "Instructions", "CPT.Instructions.xml"), Path.Combine(LsSite, "Instructions", "CPT.Instructions.xml"));
                // The configuration dialog is opened modally by the Click below. This timer ticks
                // while that dialog is shown, then fills it in and saves it.
                var LobjTimer = new Timer { Interval = 100 };
                LobjTimer.Tick += (s, e) =>
                {
                    var LobjForm = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "frmConfiguration");
                    if (LobjForm == null)
                        return;
                    // The timer is stopped before filling the form, so a later tick cannot fill it
                    // in a second time.
                    LobjTimer.Stop();
                    T Field<T>(string PsName) => (T)LobjForm.GetType().GetField(PsName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(LobjForm);
                    // Each call invokes a private click handler by name, with a null sender and
                    // empty event arguments.
                    void Handler(string PsName) => LobjForm.GetType().GetMethod(PsName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(LobjForm, new object[] { null, EventArgs.Empty });
                    void Select(string PsName, string PsItem) => Field<ComboBox>(PsName).SelectedIndex = Field<ComboBox>(PsName).FindStringExact(PsItem);
                    Select("cbSourceType", "SharePoint Online");
                    Field<TextBox>("txtURL").Text = LsSite;
                    Handler("btnConnect_Click");
                    // These items are the site's two subfolders, which the combo boxes list after
                    // the connect handler has run.
                    Select("cbLibraryData", "Libraries");
                    Select("cbInstructionalText", "Instructions");
                    Handler("btnSave_Click");
                };
                LobjTimer.Start();
                LobjHost.Control("btnConfiguration").Click();
                // The add-in's settings singleton is reached by reflection on its assembly, so the
                // value Save stored can be read and then Reset.
                var LobjSettings = (System.Configuration.ApplicationSettingsBase)LobjHost.AddIns[0].AddIn.GetType().Assembly
                    .GetType("PriteZo.WELVANIX.ILM.Properties.Settings").GetProperty("Default").GetValue(null);
                try
                {
                    LobjHost.Control("btnForceToSynch").Click();
                    // Each path is cut after its last slash or backslash, so the names compare the
                    // same with either separator. The names are sorted to give a fixed order.
                    var LobjLocal = Directory.GetFiles(Path.Combine(IlmHost.Profile, "Documents", "CptLibraries", "SharePointLibrary"), "*", SearchOption.AllDirectories)
                        .Select(f => f.Substring(f.LastIndexOfAny(new[] { '/', '\\' }) + 1)).OrderBy(f => f);
                    IlmHost.Result(LobjSettings["LMA_DEFAULT_SOURCE"], LobjHost.Control("btnForceToSynch").Visible, string.Join(",", LobjLocal));
                }
                finally
                {
                    // Reset is in finally, so the saved configuration returns to its defaults even
                    // when the sync or a read above throws.
                    LobjSettings.Reset();
                    LobjHost.Shutdown();
                }
            });

            // The generated CPTLIB-V001-PT-N01.xml appears next to the two downloaded files; it is
            // the companion XML produced for the one library.
            Assert.Equal(new[] { "SharePoint Online", "True", "CPT.Instructions.xml,CPTLIB-V001-PT-N01.docx,CPTLIB-V001-PT-N01.xml" }, LobjValues);
        }

        /// <summary>I3: the Panel View button shows the library pane; entering a content control fills its tree from the built-in library the document's filter names.</summary>
        [Fact]
        public void Panel_button_shows_the_pane_with_the_library_tree()
        {
            var LobjValues = IlmHost.Run(() =>
            {
                var LobjHost = IlmHost.EnterFilteredControl(out var LobjDoc);
                var LobjPane = LobjHost.TaskPanes.First(p => p.Title == "WELVANIX Libraries");
                var LobjTree = ((PriteZo.WELVANIX.Common.Library.Controls.CptMainUserControl)LobjPane.Control).trvLibraryData.trvControl;
                // The Nodes.Count guard keeps an empty tree from throwing on Nodes[0], so an empty
                // tree yields False values instead. "Panel Hide" shows the button label has
                // toggled.
                IlmHost.Result(LobjPane.Visible, LobjTree.Nodes.Count > 0, LobjTree.Nodes.Count > 0 && LobjTree.Nodes[0].Nodes.Count > 0, LobjHost.Control("btnCptPanel").Label);
                LobjHost.Shutdown();
            });

            Assert.Equal(new[] { "True", "True", "True", "Panel Hide" }, LobjValues);
        }

        /// <summary>I4: double-clicking a content node of the tree inserts its library text into the entered content control.</summary>
        [Fact]
        public void Double_click_on_a_content_node_inserts_it_into_the_document()
        {
            var LobjValues = IlmHost.Run(() =>
            {
                var LobjHost = IlmHost.EnterFilteredControl(out var LobjDoc);
                var LobjTree = ((PriteZo.WELVANIX.Common.Library.Controls.CptMainUserControl)LobjHost.TaskPanes.First().Control).trvLibraryData.trvControl;
                // This picks a third-level node under the second root; the assertion expects its
                // text to be "1. Objectives".
                LobjTree.SelectedNode = LobjTree.Nodes[1].Nodes[0].Nodes[0];
                // OnDoubleClick is protected on Control, so it is invoked by reflection to raise
                // the tree's DoubleClick handlers.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(LobjTree, new object[] { EventArgs.Empty });
                // Word's ContentControls collection is 1-based, so index 1 is the Objectives
                // control that EnterFilteredControl entered.
                IlmHost.Result(LobjTree.SelectedNode.Text, LobjDoc.ContentControls[1].Range.Text);
                LobjHost.Shutdown();
            });

            Assert.Equal(new[] { "1. Objectives", "The primary objective is safety." }, LobjValues);
        }

        /// <summary>I5: entering a control shows its instructional text; the font buttons change it; company text is edited and saved.</summary>
        [Fact]
        public void Instructional_text_is_shown_sized_and_company_text_saved()
        {
            var LobjValues = IlmHost.Run(() =>
            {
                var LobjHost = IlmHost.EnterFilteredControl(out var LobjDoc);
                var LobjText = ((PriteZo.WELVANIX.Common.Library.Controls.CptMainUserControl)LobjHost.TaskPanes.First().Control).ctlInstructionalText;
                // The text and font size are captured before any button is pressed, so the result
                // can report the difference: one point larger, as asserted.
                var LsShown = LobjText.txtInstructional.Text;
                var LfSize = LobjText.txtInstructional.Font.Size;
                LobjText.tsbtnBiggerFont.PerformClick();
                LobjText.tsbtnBoldFont.PerformClick();
                LobjText.tsbtnEdit.PerformClick();
                var LbEditable = !LobjText.txtInstructional.ReadOnly;
                LobjText.txtInstructional.Text = "Our company text.";
                // The Save item is found by its Tag among the tool strip's items.
                LobjText.ts_Main.Items.Cast<ToolStripItem>().First(b => $"{b.Tag}" == "Save").PerformClick();
                // This reads every file under the profile whose name contains UserInstructions,
                // wherever the save placed it.
                var LsSaved = string.Join(",", Directory.GetFiles(IlmHost.Profile, "*UserInstructions*", SearchOption.AllDirectories).Select(File.ReadAllText));
                IlmHost.Result(LsShown.EndsWith("State the objectives."), LobjText.txtInstructional.Font.Size - LfSize, LobjText.txtInstructional.Font.Bold, LbEditable, LsSaved.Contains("Our company text."));
                LobjHost.Shutdown();
            });

            Assert.Equal(new[] { "True", "1", "True", "True", "True" }, LobjValues);
        }

        /// <summary>I5: Edit on instructional text holding one no-break space opens the company text for editing.</summary>
        [Fact]
        public void Edit_opens_instructional_text_holding_a_no_break_space()
        {
            var LobjValues = IlmHost.Run(() =>
            {
                var LobjHost = IlmHost.EnterFilteredControl(out _);
                var LobjText = ((PriteZo.WELVANIX.Common.Library.Controls.CptMainUserControl)LobjHost.TaskPanes.First().Control).ctlInstructionalText;
                LobjText.txtInstructional.Text = "State the\u00A0objectives.";
                LobjText.tsbtnEdit.PerformClick();
                IlmHost.Result(!LobjText.txtInstructional.ReadOnly);
                LobjHost.Shutdown();
            });

            Assert.Equal(new[] { "True" }, LobjValues);
        }

        /// <summary>I6: a document without a filter opens the filter dialog on entering a control; the library moved to the
        /// participant types is stored in the variable LibraryFilter and the tree lists it.</summary>
        [Fact]
        public void Filter_dialog_stores_the_filter_in_the_document_and_the_tree_follows()
        {
            var LobjValues = IlmHost.Run(() =>
            {
                // CptDocument is called without content here, so the document has no LibraryFilter
                // variable.
                var LobjHost = IlmHost.ShowPane(IlmHost.CptDocument(), out var LobjDoc);
                string LsLibraries = null;
                var LobjTimer = new Timer { Interval = 100 };
                LobjTimer.Tick += (s, e) =>
                {
                    var LobjForm = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "LibraryFilterView");
                    if (LobjForm == null)
                        return;
                    LobjTimer.Stop();
                    // Buttons are looked up by Tag among the form's direct child controls only.
                    void Click(string PsTag) => LobjForm.Controls.OfType<Button>().First(b => $"{b.Tag}" == PsTag).PerformClick();
                    var LobjList = (ListBox)LobjForm.Controls.Find("lstLibraries", true)[0];
                    LsLibraries = string.Join(",", LobjList.Items.Cast<object>());
                    // The first library is selected and moved with the PTR button, then the filter
                    // is accepted.
                    LobjList.SelectedIndex = 0;
                    Click("PTR");
                    Click("AcceptFilterSettings");
                };
                LobjTimer.Start();
                // The first enter is expected to open the filter dialog, which the timer answers.
                // The tree read afterwards is the one left after the second enter.
                LobjHost.Enter(LobjDoc.ContentControls[1]);
                LobjHost.Enter(LobjDoc.ContentControls[2]);
                var LobjTree = ((PriteZo.WELVANIX.Common.Library.Controls.CptMainUserControl)LobjHost.TaskPanes.First().Control).trvLibraryData.trvControl;
                IlmHost.Result(LsLibraries, LobjDoc.Variables["LibraryFilter"].Value, LobjTree.Nodes.Count > 0 ? LobjTree.Nodes[0].Nodes[0].Text : "");
                LobjHost.Shutdown();
            });

            // LibraryFilter holds four |-separated slots. Here the chosen library lands in the
            // second slot, whereas EnterFilteredControl writes it into the first.
            Assert.Equal(new[] { "CPTLIB-V001-PT-N01.docx", "|CPTLIB-V001-PT-N01.docx||", "CPTLIB-V001-PT-N01.docx" }, LobjValues);
        }
    }
}
