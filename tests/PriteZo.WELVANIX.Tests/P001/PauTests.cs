/*
 * Drives the prerequisites analyzer and configuration forms through their private handlers and
 * fields, read and called by reflection, so each test follows a user's steps without clicking.
 * Message boxes are caught by a WinForms timer that runs while the box's modal loop pumps
 * messages, reads the box's text and closes it so the call returns. Modal forms are driven the
 * same way, one step per tick. Each test gets its own temp folder for configs, scripts and a fake
 * site.
 */
using System;
using System.Collections;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.CSharp;
using PriteZo.WELVANIX.PAU;
using PriteZo.WELVANIX.PAU.Contracts;
using PriteZo.WELVANIX.PAU.Model;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P001
{
    /// <summary>PAU's jobs P1–P5 through its two forms' own handlers.</summary>
    public class PauTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance per test, so each test has its own folder, deleted with
        /// everything in it by Dispose.
        /// </summary>
        private readonly string MsTemp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "P001-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose() => Directory.Delete(MsTemp, true);

        private static readonly string MsPau = FindPau();

        /// <summary>
        /// Walks up from the test's base directory to the first folder holding the PAU project
        /// folder. If no ancestor holds it, Parent becomes null and the loop throws a
        /// NullReferenceException.
        /// </summary>
        private static string FindPau()
        {
            DirectoryInfo LobjDir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(LobjDir.FullName, "PriteZo.WELVANIX.PAU")))
                LobjDir = LobjDir.Parent;
            return Path.Combine(LobjDir.FullName, "PriteZo.WELVANIX.PAU");
        }

        /// <summary>
        /// Sender and event args are both passed as null, so a handler called this way must work
        /// from the form's own state. The result is the handler's return value, null for a void
        /// handler.
        /// </summary>
        private static object Call(Form PobjForm, string PsHandler) =>
            PobjForm.GetType().GetMethod(PsHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(PobjForm, new object[] { null, null });

        private static T Field<T>(Form PobjForm, string PsName) =>
            (T)PobjForm.GetType().GetField(PsName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(PobjForm);

        /// <summary>Runs the action and returns the text of the message box it shows (closed at once), or null.</summary>
        private static string MessageShown(Action PobjAction)
        {
            string LsText = null;
            // A WinForms timer ticks only while messages are pumped on this thread; a modal
            // message box runs such a loop, so the tick fires while the box is open.
            Timer LobjTimer = new Timer { Interval = 100 };
            LobjTimer.Tick += (s, e) =>
            {
                // The box is found by its form type name, then its text is read from a private
                // field before closing it lets Show return. If two boxes appear, the text of the
                // last one is kept.
                Form LobjBox = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (LobjBox == null) return;
                LsText = (string)LobjBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(LobjBox);
                LobjBox.Close();
            };
            LobjTimer.Start();
            // With no box, the action simply returns and the timer is disposed before any tick,
            // giving null.
            try { PobjAction(); }
            finally { LobjTimer.Dispose(); }
            return LsText;
        }

        /// <summary>The analyzer on a config file, shown: its Load lists the file's Prerequisites.</summary>
        private static frmPrerequisitesAnalyzer OpenAnalyzer(string PsConfig)
        {
            frmPrerequisitesAnalyzer LobjForm = new frmPrerequisitesAnalyzer();
            ConfigurationSection LobjSection = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = PsConfig }, ConfigurationUserLevel.None).GetSection("Prerequisites");
            // Set before Show so the form's Load reads the section from the given file rather than
            // the test host's config.
            typeof(frmPrerequisitesAnalyzer).GetField("MobjConfigurations", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(LobjForm, LobjSection);
            // Show raises Load; no message box may appear while it lists the prerequisites.
            Assert.Null(MessageShown(LobjForm.Show));
            return LobjForm;
        }

        /// <summary>
        /// The grid's rows are the form's Prerequisite objects, so a test reads names, versions and
        /// status from its data source.
        /// </summary>
        private static List<Prerequisite> Rows(Form PobjForm) => (List<Prerequisite>)Field<DataGridView>(PobjForm, "dgvPrerequistes").DataSource;

        /// <summary>Green for the Success icon, red for the error icon.</summary>
        private static bool IsGreen(byte[] PobjIcon)
        {
            // Samples one pixel at (10, 10), so the icon must be at least 11 pixels square; green
            // wins when G exceeds R.
            Color LobjColor = new Bitmap(new MemoryStream(PobjIcon)).GetPixel(10, 10);
            return LobjColor.G > LobjColor.R;
        }

        [Fact]
        public void P1_Load_ListsEachPrerequisiteOfTheConfig()
        {
            using (frmPrerequisitesAnalyzer LobjForm = OpenAnalyzer(Path.Combine(MsPau, "App.config")))
            {
                // Before any analysis each detected version is "-".
                Assert.Equal(new[] { ".NET Framework|.NET Framework 4.8|-", "Microsoft Word|Office 2010 - Office 2016|-", "VSTO Runtime|VSTO 4.0|-" },
                    Rows(LobjForm).Select(r => r.ComponentName + "|" + r.ExpectedVersion + "|" + r.DetectedVersions));
                // The Status column stays hidden until Analyze runs.
                Assert.False(Field<DataGridView>(LobjForm, "dgvPrerequistes").Columns["Status"].Visible);
            }
        }

        [Fact]
        public void P2_Analyze_RunsTheCheckerNamedInComponentOnTheRegistryKeys()
        {
            // The Word installed is a file whose version says Word 2016; the README's script registers it with the rest.
            string LsWord = Path.Combine(MsTemp, "winword.dll");
            // Compiles an assembly holding only a file version attribute, so the file reports
            // 16.0.4266.1001.
            Assert.False(new CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters { OutputAssembly = LsWord },
                "[assembly: System.Reflection.AssemblyFileVersion(\"16.0.4266.1001\")]").Errors.HasErrors);
            // Waited on so the keys exist before the form opens and Analyze reads them.
            Process.Start(new ProcessStartInfo("sh", $"\"{Path.Combine(MsPau, "mono-registry.sh")}\" \"{LsWord}\"") { UseShellExecute = false }).WaitForExit();

            using (frmPrerequisitesAnalyzer LobjForm = OpenAnalyzer(Path.Combine(MsPau, "App.config")))
            {
                Assert.Null(MessageShown(() => Call(LobjForm, "btnAnalyze_Click")));

                List<Prerequisite> LobjRows = Rows(LobjForm);
                Assert.Equal(new[] { "4.8.04084", "Office 2016", "VSTO 4.0" }, LobjRows.Select(r => r.DetectedVersions));
                Assert.All(LobjRows, r => Assert.True(IsGreen(r.Status), r.ComponentName + ": " + r.Message));
                // Analysis neither adds nor drops rows: three before, three after.
                Assert.Equal(3, Field<DataGridView>(LobjForm, "dgvPrerequistes").Rows.Count);
                Assert.True(Field<DataGridView>(LobjForm, "dgvPrerequistes").Columns["Status"].Visible);
            }
        }

        [Fact]
        public void P2_Analyze_AcceptsAFrameworkNewerThanTheExpectedOne()
        {
            // The script runs with no Word file argument.
            Process.Start(new ProcessStartInfo("sh", $"\"{Path.Combine(MsPau, "mono-registry.sh")}\"") { UseShellExecute = false }).WaitForExit();

            // The registered framework is 4.8.04084 (as the test above expects), newer than the
            // 4.5 asked for here, and that still counts as Success.
            Assert.Equal(Status.Success, new NetFrameworkAnalyzer().CheckForPrerequisite(new Hashtable { { "EXPECTED_VERSION_NUMBER", "4.5" } }));
        }

        [Fact]
        public void P3_RowClick_ShowsTheCheckersMessage()
        {
            // One entry without the key its checker needs: Error, with the checker's message.
            string LsConfig = Path.Combine(MsTemp, "pau.config");
            // The section type maps the Prerequisites element to PAU's config class; the single
            // entry names VSTOAnalyzer but gives no EXPECTED_VERSION_NUMBER.
            File.WriteAllText(LsConfig, "<configuration><configSections><section name=\"Prerequisites\" type=\"PriteZo.WELVANIX.PAU.Model.PrerequisitesConfigSection, PriteZo.WELVANIX.PAU\" /></configSections>" +
                "<Prerequisites><Prerequisite Name=\"VSTO Runtime\" Component=\"PriteZo.WELVANIX.PAU.VSTOAnalyzer, PriteZo.WELVANIX.PAU\" ExpectedVersionDisplayName=\"VSTO 4.0\" /></Prerequisites></configuration>");

            using (frmPrerequisitesAnalyzer LobjForm = OpenAnalyzer(LsConfig))
            {
                Assert.Null(MessageShown(() => Call(LobjForm, "btnAnalyze_Click")));
                Assert.False(IsGreen(Rows(LobjForm)[0].Status));

                // Selected first because the click handler gets null args and can only find the
                // row through the grid.
                Field<DataGridView>(LobjForm, "dgvPrerequistes").Rows[0].Selected = true;
                Call(LobjForm, "dgvPrerequistes_CellMouseClick");

                Assert.Equal("Key EXPECTED_VERSION_NUMBER is not present or not configured properly.", Field<RichTextBox>(LobjForm, "rtbMessage").Text);
            }
        }

        [Fact]
        public void P4_MyDocumentsLink_OpensThatFolder()
        {
            // The desktop's opener (xdg-open) stands here as a script noting what it was asked to open.
            string LsOpener = Path.Combine(MsTemp, "xdg-open");
            // The script writes its first argument to a file named opened.
            File.WriteAllText(LsOpener, $"#!/bin/sh\necho \"$1\" > \"{MsTemp}/opened\"\n");
            Process.Start(new ProcessStartInfo("chmod", $"+x \"{LsOpener}\"") { UseShellExecute = false }).WaitForExit();
            string LsPath = Environment.GetEnvironmentVariable("PATH");
            // Put first on PATH so a lookup of xdg-open finds this script before any real opener.
            Environment.SetEnvironmentVariable("PATH", MsTemp + Path.PathSeparator + LsPath);
            try
            {
                using (frmPrerequisitesAnalyzer LobjForm = OpenAnalyzer(Path.Combine(MsPau, "App.config")))
                {
                    Assert.Null(MessageShown(() => Call(LobjForm, "lnkMyDocumentsPath_LinkClicked")));
                    // The opener runs as its own process, so the file is polled for up to 100 ×
                    // 100 ms = 10 s.
                    for (int i = 0; i < 100 && !File.Exists(Path.Combine(MsTemp, "opened")); i++)
                        System.Threading.Thread.Sleep(100);
                    Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), File.ReadAllText(Path.Combine(MsTemp, "opened")).Trim());
                }
            }
            finally
            {
                // Restored in finally so a failed assert leaves PATH as it was for the other
                // tests.
                Environment.SetEnvironmentVariable("PATH", LsPath);
            }
        }

        /// <summary>
        /// Sorted so the comparison does not depend on the order the form adds items.
        /// </summary>
        private static string[] Items(Form PobjForm, string PsCombo) => Field<ComboBox>(PobjForm, PsCombo).Items.Cast<string>().OrderBy(s => s).ToArray();

        /// <summary>Runs the action, which opens a modal T, and the steps on that form one per timer tick, as a user would.</summary>
        private static void Drive<T>(Action PobjOpen, params Action<T>[] PobjSteps) where T : Form
        {
            int LiStep = 0;
            bool LbBusy = false;
            Exception LobjFailure = null;
            Timer LobjTimer = new Timer { Interval = 100 };
            LobjTimer.Tick += (s, e) =>
            {
                T LobjForm = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (LbBusy || LobjForm == null || LiStep >= PobjSteps.Length) return;
                LbBusy = true;
                try { PobjSteps[LiStep++](LobjForm); }
                catch (Exception ex) { LobjFailure = ex; LiStep = PobjSteps.Length; LobjForm.Close(); }
                LbBusy = false;
            };
            LobjTimer.Start();
            try { PobjOpen(); }
            finally { LobjTimer.Dispose(); }
            if (LobjFailure != null) throw LobjFailure;
            // If the form closes before all steps ran, the remaining steps never run and this
            // count fails.
            Assert.Equal(PobjSteps.Length, LiStep);
        }

        [Theory]
        [InlineData("SharePoint", "btnConnect")]
        [InlineData("SharePoint Online", "btnUrlConnect")]
        public void P5_Connect_ListsTheSiteLibrariesInBothLists_AndCancelReturns(string PsSource, string PsConnectButton)
        {
            // The two subfolders of the temp folder are the fake site's two document libraries.
            // Each combo also keeps its "Select" item, and sorting puts it last.
            Directory.CreateDirectory(Path.Combine(MsTemp, "Instructional Text"));
            Directory.CreateDirectory(Path.Combine(MsTemp, "Library Content"));
            string[] LobjExpected = { "Instructional Text", "Library Content", "Select" };
            using (frmPrerequisitesAnalyzer LobjMain = OpenAnalyzer(Path.Combine(MsPau, "App.config")))
            {
                Drive<frmConfiguration>(() => Call(LobjMain, "btnTestSharePoint_Click"),
                    f =>
                    {
                        // The analyzer hides itself while the configuration form is open.
                        Assert.False(LobjMain.Visible);
                        ComboBox LobjSource = Field<ComboBox>(f, "cbSourceType");
                        LobjSource.SelectedIndex = LobjSource.FindStringExact(PsSource);
                        // The temp folder is given as the site URL, for both the on-premises and
                        // the Online button.
                        Field<TextBox>(f, "txtURL").Text = MsTemp;
                        Assert.Null(MessageShown(Field<Button>(f, PsConnectButton).PerformClick));
                    },
                    f =>
                    {
                        // Still open after Connect: both lists hold the site's document libraries.
                        Assert.Equal(LobjExpected, Items(f, "cbInstructionalText"));
                        Assert.Equal(LobjExpected, Items(f, "cbLibraryData"));
                        Assert.Equal("Connected", Field<Label>(f, "lblProgressStatus").Text);
                        // Cancel closes the modal form, which ends Drive's open call.
                        Field<Button>(f, "btnCancel").PerformClick();
                    });
                // Once the configuration form has closed, the analyzer is shown again.
                Assert.True(LobjMain.Visible);
            }
        }

        [Fact]
        public void P5_Connect_RefusesAnEmptyUrl()
        {
            using (frmConfiguration LobjForm = new frmConfiguration(null))
            {
                Assert.Null(MessageShown(LobjForm.Show));
                ComboBox LobjSource = Field<ComboBox>(LobjForm, "cbSourceType");
                LobjSource.SelectedIndex = LobjSource.FindStringExact("SharePoint");
                // Connect with no URL entered shows the not-established message, loads no
                // libraries and sets the status to Error.
                Assert.Equal(Constants.SharePoint_Connection_Not_Established, MessageShown(() => Call(LobjForm, "btnConnect_Click")));
                Assert.Equal(new[] { "Select" }, Items(LobjForm, "cbLibraryData"));
                Assert.Equal("Error", Field<Label>(LobjForm, "lblProgressStatus").Text);
            }
        }
    }
}
