using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.Office.Core;
using PriteZo.WELVANIX.ICM;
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

        static ExportImportTests()
        {
            // the key Word keeps its theme under, which the forms' painting reads (Word writes it on its first start)
            Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Office\16.0\Common").Dispose();
        }

        private static T Field<T>(object PobjOwner, string PsName) => (T)PobjOwner.GetType().GetField(PsName, Any).GetValue(PobjOwner);

        /// <summary>Runs an event handler of the form, as its control raises it, answering the message boxes it shows.</summary>
        private static void Click(Form PobjForm, string PsHandler, params object[] PobjAnswers)
            => File.AppendAllText("/tmp/icmio-trace.txt", PsHandler + " " + PobjForm.Modal + PobjForm.IsHandleCreated + PobjForm.Visible + ": " + string.Join(" | ", IcmHost.Answering(() => PobjForm.GetType().GetMethod(PsHandler, Any).Invoke(PobjForm, new object[] { null, EventArgs.Empty }), PobjAnswers)) + "\n");

        [System.Runtime.InteropServices.DllImport("libc")] static extern int open(string p, int f, int m);
        [System.Runtime.InteropServices.DllImport("libc")] static extern int dup2(int a, int b);
        [System.Runtime.InteropServices.DllImport("libc")] static extern int kill(int a, int b);
        [System.Runtime.InteropServices.DllImport("libc")] static extern int getpid();
        /// <summary>Lets the form's background worker finish, its progress and completion reaching the form; an error
        /// report the worker shows is read and closed. Returns the errors reported.</summary>
        private static string Finish(Form PobjForm)
        {
            var LobjWorker = Field<BackgroundWorker>(PobjForm, "MobjBackgroundWorker");
            var LsErrors = "";
            new System.Threading.Thread(() => { System.Threading.Thread.Sleep(15000); var fd = open("/tmp/icmio-dump.txt", 65 | 512, 420); dup2(fd, 1); kill(getpid(), 3); }) { IsBackground = true }.Start();
            while (LobjWorker.IsBusy)
            {
                Application.DoEvents();
                foreach (Form LobjReport in Application.OpenForms.Cast<Form>().Where(f => f.InvokeRequired).ToList())
                {
                    LobjReport.Invoke((System.Action)(() =>
                    {
                        File.AppendAllText("/tmp/icmio-trace.txt", "report: " + LobjReport.GetType().GetProperty("ErrorMessage")?.GetValue(LobjReport) + "\n");
                        LsErrors += LobjReport.GetType().GetProperty("ErrorMessage")?.GetValue(LobjReport);
                        LobjReport.Close();
                    }));
                }
            }
            Application.DoEvents();
            return LsErrors;
        }

        /// <summary>The cells of a saved workbook's sheet by reference.</summary>
        private static System.Collections.Generic.Dictionary<string, string> Cells(string PsFile, string PsSheet)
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
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "icm-export-" + Guid.NewGuid())).FullName;

            using (var form = new frmExportProfiles(Globals.ThisAddIn.Application))
            {
                form.HandleDestroyed += (s, e) => File.AppendAllText("/tmp/icmio-trace.txt", "destroyed " + Environment.StackTrace + "\n"); form.Show(); File.AppendAllText("/tmp/icmio-trace.txt", "shown " + form.IsHandleCreated + "\n");
                Click(form, "btnNext_Click");
                Field<TreeView>(form, "tvVariables").Nodes["CPT:Title"].Checked = true;
                Field<TreeView>(form, "tvHeadings").Nodes["Background"].Checked = true;
                Click(form, "btnNext_Click");
                Field<CheckedListBox>(form, "clbExportOption").SetItemChecked(2, true);
                Field<TextBox>(form, "txtLocationToSave").Text = folder + "/";
                Click(form, "btnExport_Click");
                Assert.Equal("", Finish(form));
            }

            var variables = XDocument.Load(Directory.GetFiles(folder, "*_Variables_*.xml").Single());
            Assert.Equal("Aspirin trial", variables.Root.Element("Title").Value);
            var content = XDocument.Load(Directory.GetFiles(folder, "*_Content_*.xml").Single());
            Assert.Equal("The study of aspirin.", content.Root.Element("Section").Value.Trim());
            Assert.Equal("Background", (string)content.Root.Element("Section").Attribute("Title"));
            var workbook = Directory.GetFiles(folder, "*.xlsx").Single();
            Assert.Equal("The study of aspirin.", Cells(workbook, "Content")["B2"].Trim());
            Assert.Equal("Aspirin trial", Cells(workbook, "Variables")["B2"]);
        }
    }
}
