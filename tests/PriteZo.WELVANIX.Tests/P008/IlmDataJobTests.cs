using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PriteZo.WELVANIX.Common.Library.Controls;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace PriteZo.WELVANIX.Tests.P008
{
    /// <summary>The ILM add-in's data jobs (synopsis, drag and drop, shutdown), run from the host example through ThisAddIn.</summary>
    public class IlmDataJobTests
    {
        /// <summary>
        /// The synopsis control and the Objectives and Endpoints table control (tag ObjectivesAndEndpoints), the
        /// urn:cpt:variables part and the library filter. A heading row has a third, empty cell: it plays Word's
        /// end-of-row mark, which the stand-in's text leaves out.
        /// </summary>
        private static void ObjectivesAndEndpoints(Word.Document PobjDoc)
        {
            string Cell(string PsText) => "<w:tc>" + string.Concat(PsText.Split('|').Select(p => $"<w:p><w:r><w:t>{p}</w:t></w:r></w:p>")) + "</w:tc>";
            string Row(params string[] PobjCells) => "<w:tr>" + string.Concat(PobjCells.Select(Cell)) + "</w:tr>";
            string Control(string PsTitle, string PsContent) => $"<w:sdt><w:sdtPr><w:alias w:val='{PsTitle}'/><w:tag w:val='ObjectivesAndEndpoints'/></w:sdtPr><w:sdtContent>{PsContent}</w:sdtContent></w:sdt>";
            PobjDoc.Content.InsertAfter("Synopsis\r");
            PobjDoc.Range(PobjDoc.Content.End - 1, PobjDoc.Content.End - 1).InsertXML(
                "<w:body xmlns:w='http://schemas.openxmlformats.org/wordprocessingml/2006/main'><w:p/>" +
                Control("Objective and Endpoints", "<w:p><w:r><w:t>Synopsis table</w:t></w:r></w:p>") +
                Control("Objectives and Endpoints Table", "<w:tbl>" + Row("Objectives", "Endpoints") + Row("Primary", "", "") + Row("Objective A", "Endpoint 1|Endpoint 2") +
                                                          Row("Secondary", "", "") + Row("Objective B", "Endpoint 3") + "</w:tbl><w:p/>") + "</w:body>");
            PobjDoc.CustomXMLParts.Add("<Variables xmlns='urn:cpt:variables'/>");
            PobjDoc.Variables.Add("LibraryFilter", "CPTLIB-V001-PT-N01.docx|||");
        }

        /// <summary>
        /// I8: entering the Objectives and Endpoints table parses it into the custom XML manager; leaving it shows only
        /// its objectives in the pane's tree and enables Update Synopsis, which writes the primary objectives and their
        /// endpoints into the synopsis control as a table.
        /// </summary>
        [Fact]
        public void Update_synopsis_writes_the_primary_objectives_into_the_synopsis_table()
        {
            var LobjValues = IlmHost.Run(() =>
            {
                var LobjHost = IlmHost.ShowPane(IlmHost.CptDocument(ObjectivesAndEndpoints), out var LobjDoc);
                var LobjView = (CptMainUserControl)LobjHost.TaskPanes.First().Control;
                var LobjTable = LobjDoc.SelectContentControlsByTitle("Objectives and Endpoints Table")[1];
                LobjHost.Enter(LobjTable);
                LobjDoc.Range(0, 0).Select();
                LobjDoc.RaiseContentControlOnExit(LobjTable);
                var LbEnabled = LobjView.btnUpdateSynopsis.Enabled;
                var LobjShown = IlmHost.Pump(LobjView.btnUpdateSynopsis.PerformClick, _ => true);
                var LobjSynopsis = LobjDoc.SelectContentControlsByTitle("Objective and Endpoints")[1];
                IlmHost.Result(LbEnabled, string.Join("|", LobjShown), LobjSynopsis.Range.Tables.Count, LobjSynopsis.Range.Text.Replace("\r\a", "|"));
                LobjHost.Shutdown();
            });

            Assert.Equal(new[] { "True", "", "1", "Primary Objectives|Primary Endpoints|Objective A|- Endpoint 1\r- Endpoint 2|" }, LobjValues);
        }

        /// <summary>
        /// I12: a pkg*.zip dropped on the pane's list is copied into the library folder, a CompanySpecific file into the
        /// user instructions folder as CompanySpecific.xml; any other file is refused. (The drop is raised as WinForms
        /// raises it: OnDragDrop with a FileDrop data object.)
        /// </summary>
        [Fact]
        public void Dropping_a_package_or_the_company_file_on_the_pane_copies_it()
        {
            var LobjValues = IlmHost.Run(() =>
            {
                var LobjHost = IlmHost.ShowPane(IlmHost.CptDocument(), out _);
                var LobjList = ((CptMainUserControl)LobjHost.TaskPanes.First().Control).lstPayloadData;
                void Drop(string PsName)
                {
                    var LsFile = Path.Combine(IlmHost.Profile, PsName);
                    File.WriteAllText(LsFile, PsName);
                    var LobjData = new DataObject(DataFormats.FileDrop, new[] { LsFile });
                    typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(LobjList, new object[] { new DragEventArgs(LobjData, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
                }
                var LobjShown = IlmHost.Pump(() => { Drop("pkgStudy.zip"); Drop("CompanySpecific.txt"); Drop("study.zip"); }, _ => true);
                var LsLibrary = Path.Combine(IlmHost.Profile, "Documents", "CptLibraries", "BuiltInLibrary");
                IlmHost.Result(File.Exists(Path.Combine(LsLibrary, "pkgStudy.zip")), File.ReadAllText(Path.Combine(LsLibrary, "..", "UserInstructions", "CompanySpecific.xml")),
                    File.Exists(Path.Combine(LsLibrary, "study.zip")), string.Join("|", LobjShown.Select(m => m.Split('\r')[0])));
                LobjHost.Shutdown();
            });

            Assert.Equal(new[] { "True", "CompanySpecific.txt", "False", "pkgStudy.zip successfully copied to |Transfer completed!|You must provide a valid package (generated by authoring tool)" }, LobjValues);
        }

        /// <summary>I14: Word closing shuts the add-in down: its task panes are disposed and removed, without an error shown.</summary>
        [Fact]
        public void Shutdown_removes_the_task_panes()
        {
            var LobjValues = IlmHost.Run(() =>
            {
                var LobjHost = IlmHost.ShowPane(IlmHost.CptDocument(), out _);
                var LobjPanes = LobjHost.TaskPanes.ToList();
                var LobjShown = IlmHost.Pump(LobjHost.Shutdown, _ => true);
                IlmHost.Result(LobjPanes.Count, LobjPanes.All(p => p.Control.IsDisposed), LobjHost.TaskPanes.Count(), LobjShown.Count);
            });

            Assert.Equal(new[] { "3", "True", "0", "0" }, LobjValues);
        }

        /// <summary>
        /// I10: the configuration dialog's Connect and Save buttons, clicked (Mono acts on a designer DialogResult), keep the
        /// modal dialog open: Connect lists the site's libraries, Save without a library chosen says so.
        /// </summary>
        [Fact]
        public void Configuration_connect_and_save_clicks_keep_the_dialog_open()
        {
            var LobjValues = IlmHost.Run(() =>
            {
                var LobjHost = IlmHost.ShowPane(IlmHost.CptDocument(), out _);
                var LsSite = Path.Combine(IlmHost.Profile, "site");
                Directory.CreateDirectory(Path.Combine(LsSite, "Libraries"));
                var LobjSteps = new List<string>();
                Form LobjForm = null;
                var LobjTimer = new Timer { Interval = 200 };
                LobjTimer.Tick += (s, e) =>
                {
                    LobjForm = LobjForm ?? Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "frmConfiguration");
                    if (LobjForm == null)
                        return;
                    T Field<T>(string PsName) => (T)LobjForm.GetType().GetField(PsName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(LobjForm);
                    var LobjLibraries = Field<ComboBox>("cbLibraryData");
                    LobjSteps.Add($"{LobjForm.Visible}:{string.Join("|", LobjLibraries.Items.Cast<object>().Select(LobjLibraries.GetItemText))}");
                    if (LobjSteps.Count == 1)
                    {
                        var LobjSource = Field<ComboBox>("cbSourceType");
                        LobjSource.SelectedIndex = LobjSource.FindStringExact("SharePoint Online");
                        Field<TextBox>("txtURL").Text = LsSite;
                        Field<Button>("btnUrlConnect").PerformClick();
                    }
                    else if (LobjSteps.Count == 2)
                        Field<Button>("btnSave").PerformClick();
                    else
                    {
                        LobjTimer.Stop();
                        Field<Button>("btnCancel").PerformClick();
                    }
                };
                LobjTimer.Start();
                var LobjShown = IlmHost.Pump(LobjHost.Control("btnConfiguration").Click, _ => true);
                IlmHost.Result(string.Join(",", LobjSteps), string.Join("|", LobjShown));
                LobjHost.Shutdown();
            });

            Assert.Equal(new[] { "True:Select,True:Select|Libraries,True:Select|Libraries", "Please select the instructional text library" }, LobjValues);
        }
    }
}
