/*
 * Handles the shell's run buttons: EventArgs.Tag picks which folder or file to open, taken from
 * the template utility shell's three path boxes or the TempFolder and CptTemplateFolder settings.
 * Each case checks its path first and sets an error message instead of opening. A single warning
 * box shows that message after the switch. Open is also used by other processors here to launch
 * files with the associated program.
 */
using Microsoft.Practices.Unity;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using PriteZo.WELVANIX.Common.Library.Controls;
using PriteZo.WELVANIX.Common.Library.Processors.Libraries;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;

namespace PriteZo.WELVANIX.ILM.Implementation.Processes
{
    /// <summary>
    /// "Run" process for CPT, TEC, CC
    /// </summary>
    [UseCase("020-010-010-070-020-090")]
    public class ProcessorRunDocuments : LibraryBase
    {
        [Dependency]
        public IAppSettings Settings { get; set; }

        [Dependency]
        public IShell Shell { get; set; }

        /// <summary>
        /// Throws if the injected shell is not a CptTemplateUtilityShell.
        /// </summary>
        public new CptTemplateUtilityShell HarnessShell => (CptTemplateUtilityShell) Shell;

        public ProcessorRunDocuments()
        {
            LoggerMessage = $"Processing TEMPLATE (default)";
        }

        /// <summary>
        /// Opens a file or folder with its associated program. Mono (6.6 on) no longer hands one to the desktop's
        /// opener, so on Unix xdg-open is started with it (its path with '/' for '\').
        /// </summary>
        internal static void Open(string PsPath)
        {
            // On Unix the path is wrapped in quotes so spaces stay one argument; "dir\My
            // File.docx" is passed as "dir/My File.docx" in quotes.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                System.Diagnostics.Process.Start("xdg-open", "\"" + PsPath.Replace('\\', '/') + "\"");
            else
                System.Diagnostics.Process.Start(PsPath);
        }

        public override void Process(EventArgs ea = null)
        {
            Logger.Log($"{Name}.Process: handling processing");

            var techEnabledCpt = HarnessShell.txtTechEnabledCpt.Text;
            var contentTeamCpt = HarnessShell.txtContentTeamCpt.Text;
            var cpt = HarnessShell.txtMasterCptFileLocation.Text;
            var temp = AppSettings.GetSetting("TempFolder");
            var templateFolder = AppSettings.GetSetting("CptTemplateFolder");

            var buttonTag = EventArgs.Tag;
            string err = null;
            // Tags not listed open nothing and show no message.
            switch (buttonTag)
            {
                case "OpenVisualStudioTemplateFolder":
                    // The folder cases only check that the setting is present; whether the folder
                    // exists is not checked before Open.
                    if (string.IsNullOrEmpty(templateFolder))
                    {
                        err = "App.Config must have setting for CptTemplateFolder";
                        break;
                    }
                        Open(templateFolder);
                    break;
                case "OpenTempFolder":
                    if (string.IsNullOrEmpty(temp))
                    {
                        err = "App.Config must have setting for TempFolder";
                        break;
                    }
                    Open(temp);
                    break;
                // The master path is opened without an existence check, unlike the two cases
                // below.
                case "RunMasterCpt":
                    if (string.IsNullOrEmpty(cpt))
                    {
                        err = "You must set a file location for the master CPT";
                        break;
                    }
                    Open(cpt);
                    break;
                case "RunTechEnabledCpt":
                    if (string.IsNullOrEmpty(techEnabledCpt))
                    {
                        err = "You must set the file location for the tech-enabled CPT";
                        break;
                    }
                    // The file must already exist on disk; otherwise the user is told to process
                    // first and nothing is opened.
                    if (!File.Exists(techEnabledCpt))
                    {
                        err = $"You must first process {techEnabledCpt}";
                        break;
                    }
                    Open(techEnabledCpt);
                    break;
                case "RunContentTeamCpt":
                    if (string.IsNullOrEmpty(contentTeamCpt))
                    {
                        err = "You must set the file location for the content team CPT";
                        break;
                    }
                    if (!File.Exists(contentTeamCpt))
                    {
                        err = $"You must first process {cpt}";
                        break;
                    }
                    Open(contentTeamCpt);
                    break;
            }

            // err stays null after a successful open and for unlisted tags.
            if (err != null)
            {
                MessageBox.Show(err, "COULD NOT LOAD", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
