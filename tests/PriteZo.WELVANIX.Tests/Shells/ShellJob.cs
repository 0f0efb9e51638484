using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PriteZo.WELVANIX.Global.Common.Library.Base;

namespace PriteZo.WELVANIX.Tests.Shells
{
    /// <summary>
    /// One click of an authoring window's button, run as the program runs: in an application domain whose
    /// configuration is the starts' own (.exe.config), the window built by the start's Program.CreateShell,
    /// its folders under a temporary APPDATA. Message boxes that open meanwhile are closed (Answer); file
    /// dialogs are not answered, so jobs are tested on their paths without one.
    /// </summary>
    [Serializable]
    public class ShellJob : IDisposable
    {
        public string Exe = "librarymgmt.authoring";
        /// <summary>The buttons clicked, in turn, separated by commas.</summary>
        public string Button;
        /// <summary>Text of the controls named (a check box: "True" checks it).</summary>
        public Dictionary<string, string> Inputs = new Dictionary<string, string>();
        public string Output;
        /// <summary>Controls whose text is read back after the click, and their text (a combo box: its items, joined by "|").</summary>
        public Dictionary<string, string> Read = new Dictionary<string, string>();
        public List<string> Dialogs = new List<string>();
        public readonly string Root = Path.Combine(Path.GetTempPath(), "Shells" + Path.GetRandomFileName());

        public string Library => Path.Combine(Root, "WELVANIX", "Library");
        public string Templates => Path.Combine(Root, "WELVANIX", "Templates");

        public ShellJob()
        {
            Directory.CreateDirectory(Library);
            Directory.CreateDirectory(Templates);
            Directory.CreateDirectory(Path.Combine(Root, "WELVANIX", "Temp"));
        }

        /// <summary>One domain for every job (Mono's Windows Forms does not survive a domain's unloading); both starts share one App.config.</summary>
        private static AppDomain MobjDomain;

        public ShellJob Run()
        {
            if (MobjDomain == null)
            {
                var LsBase = Path.GetDirectoryName(new Uri(typeof(ShellJob).Assembly.CodeBase).LocalPath); // not the shadow copy
                MobjDomain = AppDomain.CreateDomain("Shells", null,
                    new AppDomainSetup { ApplicationBase = LsBase, ConfigurationFile = Path.Combine(LsBase, "librarymgmt.authoring.exe.config") });
            }
            MobjDomain.SetData("job", this);
            MobjDomain.DoCallBack(InDomain);
            return (ShellJob)MobjDomain.GetData("job");
        }

        private static void InDomain()
        {
            var LobjJob = (ShellJob)AppDomain.CurrentDomain.GetData("job");
            Environment.SetEnvironmentVariable("APPDATA", LobjJob.Root);
            var LobjProgram = Assembly.Load(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LobjJob.Exe + ".exe"))).GetType("PriteZo.WELVANIX.Shells.Program");
            var LobjShell = (Form)LobjProgram.GetMethod("CreateShell").Invoke(null, new object[] { IocContainer.Current.Initialize() });
            foreach (var LobjInput in LobjJob.Inputs)
            {
                var LobjControl = LobjShell.Controls.Find(LobjInput.Key, true)[0];
                if (LobjControl is CheckBox LobjBox)
                    LobjBox.Checked = bool.Parse(LobjInput.Value);
                else
                    LobjControl.Text = LobjInput.Value;
            }

            var LobjTimer = new Timer { Interval = 200 };
            LobjTimer.Tick += (s, e) => LobjJob.Answer(LobjShell);
            LobjTimer.Start();
            // Each button's own Click (the designer's wiring to the shell's OnButtonClick), without showing the window.
            foreach (var LsButton in LobjJob.Button.Split(','))
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(LobjShell.Controls.Find(LsButton, true)[0], new object[] { EventArgs.Empty });
            LobjTimer.Stop();

            LobjJob.Output = LobjShell.Controls.Find("txtContentArea", true)[0].Text;
            foreach (var LsName in LobjJob.Read.Keys.ToList())
            {
                var LobjControl = LobjShell.Controls.Find(LsName, true)[0];
                LobjJob.Read[LsName] = LobjControl is ComboBox LobjList ? string.Join("|", LobjList.Items.Cast<object>()) : LobjControl.Text;
            }
            AppDomain.CurrentDomain.SetData("job", LobjJob);
        }

        private string MsPath;

        /// <summary>The desktop's opener (xdg-open) played by a script on PATH that notes what it is handed (Opened).</summary>
        public ShellJob WithOpener()
        {
            var LsScript = Path.Combine(Root, "xdg-open");
            File.WriteAllText(LsScript, "#!/bin/sh\necho \"$1\" > \"$0.txt\"\n");
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("chmod", "+x " + LsScript) { UseShellExecute = false }).WaitForExit();
            MsPath = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", Root + Path.PathSeparator + MsPath);
            return this;
        }

        /// <summary>What the opener was handed, once it has run (null if it was not started).</summary>
        public string Opened()
        {
            var LsNote = Path.Combine(Root, "xdg-open.txt");
            for (var LiWait = 0; LiWait < 50 && !File.Exists(LsNote); LiWait++)
                System.Threading.Thread.Sleep(100);
            return File.Exists(LsNote) ? File.ReadAllText(LsNote).Trim() : null;
        }

        public void Dispose()
        {
            if (MsPath != null)
                Environment.SetEnvironmentVariable("PATH", MsPath);
            Directory.Delete(Root, true);
        }

        /// <summary>Closes a message box, noting its caption.</summary>
        private void Answer(Form PobjShell)
        {
            foreach (var LobjForm in Application.OpenForms.Cast<Form>().Where(f => f != PobjShell && f.Visible).ToList())
            {
                Dialogs.Add(LobjForm.Text);
                LobjForm.Close();
            }
        }
    }
}
