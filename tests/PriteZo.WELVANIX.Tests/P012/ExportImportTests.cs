using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.Office.Core;
using Microsoft.Practices.Prism.PubSubEvents;
using PriteZo.WELVANIX.Common.Library.Connectors;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Entities;
using PriteZo.WELVANIX.Global.Common.Library.Implementation;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Loggers;
using PriteZo.WELVANIX.ICM;
using PriteZo.WELVANIX.Office.WordAddIn.Library;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace PriteZo.WELVANIX.Tests.P012
{
    /// <summary>Export Data, Import Data, Remove Import Indicators and the Registry tool, each through its form's
    /// handlers or its ribbon callback, with the written file or the document read back.</summary>
    [Collection("ICM")]
    public class ExportImportTests
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>Where ICM reads its templates in this run.</summary>
        private static readonly string Templates = Path.Combine(Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory).Parent.Parent.FullName, "WELVANIX Templates");

        private static T Field<T>(object PobjOwner, string PsName) => (T)PobjOwner.GetType().GetField(PsName, Any).GetValue(PobjOwner);

        /// <summary>Runs an event handler of the form, as its control raises it, answering the message boxes it shows.</summary>
        internal static List<string> Click(Form PobjForm, string PsHandler, params object[] PobjAnswers)
            => IcmHost.Answering(() => PobjForm.GetType().GetMethod(PsHandler, Any).Invoke(PobjForm, new object[] { null, null }), PobjAnswers);

        /// <summary>Lets the form's background worker finish, its progress and completion reaching the form; an error
        /// report the worker shows is read and closed. Returns the errors reported.</summary>
        private static string Finish(Form PobjForm)
        {
            var LobjWorker = Field<BackgroundWorker>(PobjForm, "MobjBackgroundWorker");
            var LsErrors = "";
            while (LobjWorker.IsBusy)
            {
                Application.DoEvents();
                // Mono's X11 clipboard read on the export's thread waits for its reply among the X events; a thread taking X events
                // meanwhile (a DoEvents spin, or a message loop the X connection wakes) can take it and the read loses formats
                System.Threading.Thread.Sleep(50);
                foreach (Form LobjReport in Application.OpenForms.Cast<Form>().Where(f => f.InvokeRequired).ToList())
                {
                    LobjReport.Invoke((System.Action)(() =>
                    {
                        LsErrors += LobjReport.GetType().GetProperty("ErrorMessage")?.GetValue(LobjReport);
                        LobjReport.Close();
                    }));
                }
            }
            Application.DoEvents();
            return LsErrors;
        }

        /// <summary>Runs Export Data on the active document with the variable given ticked and each page's other choices
        /// made by the actions given, saving into a new folder, which it returns.</summary>
        private static string Export(string PsVariable, Action<frmExportProfiles> PobjFirstPage = null, Action<frmExportProfiles> PobjSecondPage = null)
        {
            var LsFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "icm-export-" + Guid.NewGuid())).FullName;
            using (var LobjForm = new frmExportProfiles(Globals.ThisAddIn.Application))
            {
                LobjForm.Show();
                Assert.Empty(Click(LobjForm, "btnNext_Click"));
                Field<TreeView>(LobjForm, "tvVariables").Nodes[PsVariable].Checked = true;
                PobjFirstPage?.Invoke(LobjForm);
                Assert.Empty(Click(LobjForm, "btnNext_Click"));
                PobjSecondPage?.Invoke(LobjForm);
                Field<TextBox>(LobjForm, "txtLocationToSave").Text = LsFolder + "/";
                Assert.Empty(Click(LobjForm, "btnExport_Click"));
                Assert.Equal("", Finish(LobjForm));
            }
            return LsFolder;
        }

        /// <summary>The cells of a saved workbook's sheet by reference.</summary>
        private static Dictionary<string, string> Cells(string PsFile, string PsSheet)
        {
            using (var LobjBook = SpreadsheetDocument.Open(PsFile, false))
            {
                var LobjSheet = LobjBook.WorkbookPart.Workbook.Descendants<DocumentFormat.OpenXml.Spreadsheet.Sheet>().Single(s => s.Name == PsSheet);
                return ((WorksheetPart)LobjBook.WorkbookPart.GetPartById(LobjSheet.Id)).Worksheet.Descendants<DocumentFormat.OpenXml.Spreadsheet.Cell>().ToDictionary(c => c.CellReference.Value, c => c.InnerText);
            }
        }

        /// <summary>A document with a Heading 1 section and the CPT:Title variable's control.</summary>
        private static Word.Document Protocol()
        {
            const string LsText = "Background\rThe study of aspirin.\rTitle: ";
            var LobjDocument = VariableTests.StudyDocument(LsText, VariableTests.TextVariable("CPT:Title"));
            object LobjStyle = "Heading 1";
            LobjDocument.Paragraphs[1].set_Style(ref LobjStyle);
            LobjDocument.Range(LsText.Length, LsText.Length).Select();
            IcmHost.Ribbon.AddContentControl(new RibbonControl("AddVariable", "CPT:Title"));
            return LobjDocument;
        }

        [Fact]
        public void ExportData_WritesTheVariablesXml_TheExcelWorkbook_AndTheContentXml()
        {
            var document = Protocol();
            ((DocumentProperties)document.CustomDocumentProperties).Add("DocumentType", false, MsoDocProperties.msoPropertyTypeString, "ExportTest");
            File.WriteAllText(Path.Combine(Templates, "ExportTest.Template.xml"), "<?xml version='1.0' encoding='utf-8'?><Study><Title Variable='CPT:Title'>{CPT:Value}</Title></Study>");
            var folder = Export("CPT:Title", form => Field<TreeView>(form, "tvHeadings").Nodes["Background"].Checked = true,
                form => Field<CheckedListBox>(form, "clbExportOption").SetItemChecked(2, true));

            var variables = XDocument.Load(Directory.GetFiles(folder, "*_Variables_*.xml").Single());
            Assert.Equal("Aspirin trial", variables.Root.Element("Title").Value);
            var content = XDocument.Load(Directory.GetFiles(folder, "*_Content_*.xml").Single());
            Assert.Equal("The study of aspirin.", content.Root.Element("Section").Value.Trim());
            Assert.Equal("Background", (string)content.Root.Element("Section").Attribute("Title"));
            var workbook = Directory.GetFiles(folder, "*.xlsx").Single();
            Assert.Equal("The study of aspirin.", Cells(workbook, "Content")["B2"].Trim());
            Assert.Equal("Aspirin trial", Cells(workbook, "Variables")["B2"]);
        }

        /// <summary>Export Data with an XSLT file given: the variables XML saved is the transformed one.</summary>
        [Fact]
        public void ExportData_WithAnXsltFile_SavesTheTransformedVariablesXml()
        {
            var document = Protocol();
            ((DocumentProperties)document.CustomDocumentProperties).Add("DocumentType", false, MsoDocProperties.msoPropertyTypeString, "XsltTest");
            File.WriteAllText(Path.Combine(Templates, "XsltTest.Template.xml"), "<?xml version='1.0' encoding='utf-8'?><Study><Title Variable='CPT:Title'>{CPT:Value}</Title></Study>");
            var xslt = Path.Combine(Path.GetTempPath(), "icm-export-" + Guid.NewGuid() + ".xslt");
            File.WriteAllText(xslt, "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>" +
                "<xsl:template match='/'><Protocol><xsl:value-of select='Study/Title'/></Protocol></xsl:template></xsl:stylesheet>");

            var folder = Export("CPT:Title", PobjSecondPage: form => Field<TextBox>(form, "txtXSLTFilePath").Text = xslt);

            Assert.Equal("<Protocol>Aspirin trial</Protocol>", XDocument.Load(Directory.GetFiles(folder, "*_Variables_*.xml").Single()).Root.ToString());
        }

        /// <summary>Export Data of a linked variable with several items, mapped to its template's first element: the element is
        /// written once for each item, in order.</summary>
        [Fact]
        public void ExportData_LinkedItemsMappedToTheFirstElement_WritesTheElementForEachItem()
        {
            var role = VariableTests.TextVariable("CPT:Role");
            role.AllowMultiple = true;
            role.Linked = true;
            role.LinkedVariable = "CPT:Masking";
            var masking = VariableTests.TextVariable("CPT:Masking");
            masking.AllowMultiple = true;
            var document = VariableTests.StudyDocument("assessor investigator", masking, role);
            document.ContentControls.Add(Word.WdContentControlType.wdContentControlText, document.Range(0, 8)).Title = "CPT:Role[1:1]";
            document.ContentControls.Add(Word.WdContentControlType.wdContentControlText, document.Range(9, 21)).Title = "CPT:Role[1:2]";
            ((DocumentProperties)document.CustomDocumentProperties).Add("DocumentType", false, MsoDocProperties.msoPropertyTypeString, "RolesTest");
            File.WriteAllText(Path.Combine(Templates, "RolesTest.Template.xml"), "<?xml version='1.0' encoding='utf-8'?><Study><Roles Variable='CPT:Role'><Role Character='@'/></Roles><Phase/></Study>");

            var folder = Export("CPT:Masking", form => Field<TreeView>(form, "tvVariables").Nodes["CPT:Masking"].Nodes["CPT:Role"].Checked = true);

            var study = XDocument.Load(Directory.GetFiles(folder, "*_Variables_*.xml").Single()).Root;
            Assert.Equal(new[] { "assessor", "investigator" }, study.Elements("Roles").Select(r => r.Element("Role").Value));
        }

        /// <summary>Export Data's tree of headings: the range a section's tag gives (start;end, which the export copies into
        /// the content XML and the workbook) holds the section's paragraphs up to the next heading, its last one included.</summary>
        [Fact]
        public void ExportData_HeadingsTree_ASectionAHeadingFollows_HoldsAllItsParagraphs()
        {
            var document = IcmHost.NewDocument("Background\rIntro.\rAim\rFirst.\rSecond.\rMethods\rA trial.");
            foreach (var (paragraph, name) in new[] { (1, "Heading 1"), (3, "Heading 2"), (6, "Heading 1") })
            {
                object style = name;
                document.Paragraphs[paragraph].set_Style(ref style);
            }
            var tree = new TreeView();
            Utility.PopulateHeadingsTreeView(new ICM.Model.Headings(), tree);

            string Section(TreeNode PobjNode) => document.Range(int.Parse(PobjNode.Tag.ToString().Split(';')[0]), int.Parse(PobjNode.Tag.ToString().Split(';')[1])).Text;
            Assert.Equal("Intro.\r", Section(tree.Nodes["Background"]));
            Assert.Equal("First.\rSecond.\r", Section(tree.Nodes["Background"].Nodes["Aim"]));
        }

        [Fact]
        public void RegistryTool_WritesTheBriefTitleAndSummaryIntoTheToolsWorkbook()
        {
            var document = IcmHost.NewDocument("Aspirin study\rA trial of aspirin.");
            var title = document.ContentControls.Add(Word.WdContentControlType.wdContentControlRichText, document.Range(0, 13));
            title.Tag = "BriefTitle";
            title.Title = "Brief Title";
            var summary = document.ContentControls.Add(Word.WdContentControlType.wdContentControlRichText, document.Range(14, 33));
            summary.Tag = "BriefSummary";
            summary.Title = "Summary";

            IcmHost.Ribbon.RegistryTool_Clicked(new RibbonControl("RegistryTool", "RegistryTool"));
            var worker = Field<BackgroundWorker>(IcmHost.Ribbon, "MobjBackgroundWorker");
            while (worker.IsBusy)
            {
                Application.DoEvents();
            }

            var workbook = Field<Microsoft.Office.Interop.Excel.Application>(IcmHost.Ribbon, "MobjExcelApplication").Workbooks.Cast<Microsoft.Office.Interop.Excel.Workbook>().Single();
            Assert.Equal("ClinicalTrialRegistrationTool_v1.2.xlsm", Path.GetFileName(workbook.FullName));
            Assert.Equal("Aspirin study\n", workbook.Sheets[2].Range["briefTitle"].Value);
            Assert.Equal("A trial of aspirin.\n", workbook.Sheets[3].Range["briefSummary"].Value);
        }

        /// <summary>A study document with the CPT:Title and CPT:Drug controls holding the texts given.</summary>
        private static Word.Document TitleAndDrug(string PsTitle, string PsDrug)
        {
            var LobjDocument = VariableTests.StudyDocument("Title: \rDrug: ", VariableTests.TextVariable("CPT:Title"), VariableTests.TextVariable("CPT:Drug", "/ns:Study/ns:Objectives/ns:Objective"));
            LobjDocument.Range(7, 7).Select();
            IcmHost.Ribbon.AddContentControl(new RibbonControl("AddVariable", "CPT:Title"));
            LobjDocument.Range(LobjDocument.Content.End - 1, LobjDocument.Content.End - 1).Select();
            IcmHost.Ribbon.AddContentControl(new RibbonControl("AddVariable", "CPT:Drug"));
            foreach (var LobjValue in new[] { ("CPT:Title", PsTitle), ("CPT:Drug", PsDrug) })
            {
                var LobjControl = Utility.GetContentControlsByTitle(LobjDocument, LobjValue.Item1)[0];
                LobjControl.LockContents = false;
                LobjControl.Range.Text = LobjValue.Item2;
                LobjControl.LockContents = true;
            }
            return LobjDocument;
        }

        /// <summary>Import Data from the source into the active document: the source chosen, each variable mapped with its
        /// action (variable, action, …), imported; the worker reports no error.</summary>
        private static void Import(string PsSource, params string[] PobjMappings)
        {
            using (var form = new frmImportProfiles(Globals.ThisAddIn.Application))
            {
                form.Show();
                Field<TextBox>(form, "txtSelectDocument").Text = PsSource;
                Assert.Empty(Click(form, "btnNext_Click"));
                for (var i = 0; i < PobjMappings.Length; i += 2)
                    AddMapping(form, PobjMappings[i], PobjMappings[i + 1]);
                Assert.Empty(Click(form, "btnNext_Click"));
                Assert.Empty(Click(form, "btnImport_Click"));
                Assert.Equal("", Finish(form));
            }
        }

        /// <summary>Adds a mapping through the Add Mapping link and its dialog: source, target of the same name, action.</summary>
        private static void AddMapping(Form PobjImport, string PsVariable, string PsAction)
        {
            IcmHost.WhenShown<frmAddNewMapping>(() => PobjImport.GetType().GetMethod("lnkAddVariableInUserProfile_LinkClicked", Any).Invoke(PobjImport, new object[] { null, null }), LobjDialog =>
            {
                var LobjSource = Field<ComboBox>(LobjDialog, "cbSourceVariable");
                LobjSource.SelectedItem = LobjSource.Items.Cast<ICM.Model.Variable>().Single(v => v.VariableName == PsVariable);
                Field<ComboBox>(LobjDialog, "cbAction").Text = PsAction;
                Click(LobjDialog, "btnAddVariabletoUserImportProfile_Click");
            });
        }

        [Fact]
        public void ImportData_ReplacesAndAppendsTheMappedVariables_WithIndicators_ThatRemoveImportIndicatorsClears()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "icm-import-" + Guid.NewGuid())).FullName;
            var source = TitleAndDrug("Ibuprofen trial", "ibuprofen");
            source.SaveAs2(Path.Combine(folder, "source.docx"));
            source.Close();
            var target = TitleAndDrug("Aspirin trial", "aspirin");

            Import(Path.Combine(folder, "source.docx"), "CPT:Title", "Replace", "CPT:Drug", "Append");

            var title = Utility.GetContentControlsByTitle(target, "CPT:Title").Single();
            var drug = Utility.GetContentControlsByTitle(target, "CPT:Drug").Single();
            Assert.Equal("Ibuprofen trial", title.Range.Text);
            Assert.Equal("aspirin ibuprofen", drug.Range.Text);
            Assert.All(new[] { title, drug }, c => Assert.Equal((Word.WdContentControlAppearance.wdContentControlTags, Word.WdColor.wdColorBlue), (c.Appearance, c.Color)));

            IcmHost.Answering(() => IcmHost.Ribbon.RemoveImportIndicators_Clicked(new RibbonControl("RemoveImportIndicatorsAll", "RemoveImportIndicatorsAll")));

            Assert.All(new[] { title, drug }, c => Assert.Equal((Word.WdContentControlAppearance.wdContentControlBoundingBox, Word.WdColor.wdColorAutomatic), (c.Appearance, c.Color)));
            Assert.Equal("Ibuprofen trial", title.Range.Text);
        }

        /// <summary>
        /// A study document with ILM's Objectives and Endpoints table (header row, the Primary heading row, then the rows
        /// given: cells split by '\a', paragraphs by '|'; the heading row's third, empty cell plays Word's end-of-row mark,
        /// which the stand-in's text leaves out) and ILM's variables: the primary objectives, and their endpoints linked to them.
        /// </summary>
        private static Word.Document ObjectivesAndEndpoints(params string[] PobjRows)
        {
            var LobjVariables = new[] { "CPT:ObjectivesPrimary", "CPT:EndpointsPrimary" }.Select(n => VariableTests.TextVariable(n)).ToArray();
            foreach (var LobjVariable in LobjVariables)
            {
                LobjVariable.RemoteAddin = "PriteZo.WELVANIX.ILM";
                LobjVariable.AllowMultiple = true;
            }
            LobjVariables[1].Linked = true;
            LobjVariables[1].LinkedVariable = "CPT:ObjectivesPrimary";
            var LobjDocument = VariableTests.StudyDocument("Objectives\r", LobjVariables);
            string Cell(string PsText) => "<w:tc>" + string.Concat(PsText.Split('|').Select(p => $"<w:p><w:r><w:t>{p}</w:t></w:r></w:p>")) + "</w:tc>";
            LobjDocument.Range(LobjDocument.Content.End - 1, LobjDocument.Content.End - 1).InsertXML(
                "<w:body xmlns:w='http://schemas.openxmlformats.org/wordprocessingml/2006/main'><w:sdt><w:sdtPr><w:alias w:val='Objectives and Endpoints Table'/>" +
                "<w:tag w:val='ObjectivesAndEndpoints'/></w:sdtPr><w:sdtContent><w:tbl>" +
                string.Concat(new[] { "Objectives\aEndpoints", "Primary\a\a" }.Concat(PobjRows).Select(r => "<w:tr>" + string.Concat(r.Split('\a').Select(Cell)) + "</w:tr>")) +
                "</w:tbl><w:p/></w:sdtContent></w:sdt></w:body>");
            return LobjDocument;
        }

        /// <summary>
        /// Import Data asks ILM's automation object (listed in COMAddIns, as ILM's add-in hands it over) for the source's
        /// objectives, then for each objective's endpoints, and has it write them into the target's table (a row added for the
        /// second objective).
        /// </summary>
        [Fact]
        public void ImportData_CopiesTheObjectivesAndTheirEndpoints_ThroughIlm()
        {
            var LobjIlm = new UnityContainer()
                .RegisterType<ILogger, DebugLogger>(Lifetime.Singleton)
                .RegisterType<IAppSettings, DefaultAppSettings>(Lifetime.Singleton)
                .RegisterType<IEventAggregator, EventAggregator>(Lifetime.Singleton)
                .RegisterType<IDiagnostic, DiagnosticNop>()
                .RegisterType<IInitialize, InitializeAppNopImpl>()
                .RegisterType<IWordDocumentManager, DefaultWordDocumentManager>(Lifetime.Singleton)
                .RegisterInstance(new ActiveWordInstance { MobjActiveDocumentApplication = IcmHost.Application });
            IcmHost.Application.AddComAddIn("PriteZo.WELVANIX.ILM", new IcmRemoteAddInConnector { Container = LobjIlm });
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "icm-import-" + Guid.NewGuid())).FullName;
            var source = ObjectivesAndEndpoints("Objective A\aEndpoint 1|Endpoint 2", "Objective B\aEndpoint 3");
            source.SaveAs2(Path.Combine(folder, "source.docx"));
            source.Close();
            var target = ObjectivesAndEndpoints("\a");

            Import(Path.Combine(folder, "source.docx"), "CPT:ObjectivesPrimary", "Replace", "CPT:EndpointsPrimary", "Replace");

            Assert.Equal("Objectives\r\aEndpoints\r\aPrimary\r\a\r\a\r\aObjective A\r\aEndpoint 1\rEndpoint 2\r\aObjective B\r\aEndpoint 3\r\a",
                target.SelectContentControlsByTitle("Objectives and Endpoints Table")[1].Range.Text);
        }

        /// <summary>Export Data of ILM's objectives, one holding an ampersand: each objective is written as its text.</summary>
        [Fact]
        public void ExportData_IlmObjectiveWithAnAmpersand_IsWrittenAsItsText()
        {
            IcmHost.Application.AddComAddIn("PriteZo.WELVANIX.ILM", new IcmRemoteAddInConnector { Container = new UnityContainer()
                .RegisterType<ILogger, DebugLogger>(Lifetime.Singleton).RegisterType<IAppSettings, DefaultAppSettings>(Lifetime.Singleton)
                .RegisterType<IEventAggregator, EventAggregator>(Lifetime.Singleton).RegisterType<IDiagnostic, DiagnosticNop>().RegisterType<IInitialize, InitializeAppNopImpl>()
                .RegisterType<IWordDocumentManager, DefaultWordDocumentManager>(Lifetime.Singleton)
                .RegisterInstance(new ActiveWordInstance { MobjActiveDocumentApplication = IcmHost.Application }) });
            var document = ObjectivesAndEndpoints("Safety &amp; tolerability\aEndpoint 1", "Efficacy\aEndpoint 2");
            ((DocumentProperties)document.CustomDocumentProperties).Add("DocumentType", false, MsoDocProperties.msoPropertyTypeString, "IlmTest");
            File.WriteAllText(Path.Combine(Templates, "IlmTest.Template.xml"), "<?xml version='1.0' encoding='utf-8'?><Study><Objectives Variable='CPT:ObjectivesPrimary' RepeatingSectionName='Objective'/></Study>");
            var folder = Export("CPT:ObjectivesPrimary");

            var objectives = XDocument.Load(Directory.GetFiles(folder, "*_Variables_*.xml").Single()).Root.Element("Objectives").Elements("Objective");
            Assert.Equal(new[] { "Safety & tolerability", "Efficacy" }, objectives.Select(o => o.Value));
        }

        /// <summary>Export Data's Delete of a profile whose name another document type's profile, earlier in the list, shares:
        /// the active document type's profile goes, the other stays.</summary>
        [Fact]
        public void ExportData_DeleteProfile_RemovesTheActiveDocumentTypesProfileOnly()
        {
            var document = Protocol();
            ((DocumentProperties)document.CustomDocumentProperties).Add("DocumentType", false, MsoDocProperties.msoPropertyTypeString, "DeleteTest");
            using (var form = new frmExportProfiles(Globals.ThisAddIn.Application))
            {
                form.Show();
                var profiles = Field<ICM.Model.ExportProfiles>(form, "MobjExportProfiles").ExportProfile;
                profiles.RemoveAll(p => p.Name == "Mine");
                profiles.AddRange(new[] { "Other", "DeleteTest" }.Select(t => new ICM.Model.ExportProfile { Name = "Mine", Type = "User", DocumentType = t }));
                form.GetType().GetMethod("LoadProfileDropdown", Any).Invoke(form, null);
                Field<ComboBox>(form, "cbProfiles").SelectedValue = "Mine";
                Click(form, "btnDelete_Click", DialogResult.Yes);
                Assert.Equal(new[] { "Other" }, profiles.Where(p => p.Name == "Mine").Select(p => p.DocumentType));
            }
        }
    }
}
