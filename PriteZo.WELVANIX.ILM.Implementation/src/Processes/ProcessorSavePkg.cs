/*
 * Copies a library's transfer package to a place the user picks. The package is expected at
 * LibraryLocation plus "pkg-" plus the authoring shell's file name without extension plus ".zip".
 * If it is missing, the user is told to process first. The save dialog starts with that path
 * filled in, and the copy overwrites an existing target.
 */
using Microsoft.Practices.Unity;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using PriteZo.WELVANIX.Common.Library.Controls;
using PriteZo.WELVANIX.Common.Library.Processors.Libraries;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;

namespace PriteZo.WELVANIX.ILM.Implementation.Processes
{
    [UseCase("020-010-010-070-020-090")]
    public class ProcessorSavePkg : LibraryBase
    {
        [Dependency]
        public IShell Shell { get; set; }

        public new CptLibraryAuthoringShell HarnessShell => (CptLibraryAuthoringShell) Shell;

        public ProcessorSavePkg()
        {
            LoggerMessage = $"Processing {Name}.ProcessorSavePkg";
        }

        public override void Process(EventArgs ea = null)
        {
            Logger.Log($"{Name}.Process: handling processing");
            var path = AppSettings.GetSetting("LibraryLocation");
            var fileName = HarnessShell.txtFilename.Text;
            // With LibraryLocation "C:\Lib\" and a file box of "C:\Work\Sales.docx", this gives
            // "C:\Lib\pkg-Sales.zip". The setting must end with a separator, since the parts are
            // simply concatenated.
            var filename = path + "pkg-" + Path.GetFileNameWithoutExtension(fileName) + ".zip";
            if (!File.Exists(filename))
            {
                MessageBox.Show("You must \"Process\" the library first!", "TRANSFER PACKAGE", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            var newPath = string.Empty;
            var sfd = new SaveFileDialog
            {
                Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*",
                RestoreDirectory = true,
                InitialDirectory = Directory.GetCurrentDirectory(),
                Title = "Select folder to store package in",
                FileName = filename
            };

            if (sfd.ShowDialog() != DialogResult.Cancel)
            {
                newPath = sfd.FileName;
            }

            // Skipped on cancel and when the chosen path resolves to the package itself, compared
            // case-insensitively, so the file is not copied onto itself.
            if (!string.IsNullOrEmpty(newPath)
                && !string.Equals(Path.GetFullPath(newPath), Path.GetFullPath(filename), StringComparison.OrdinalIgnoreCase))
            {
                File.Copy(filename, newPath, true);
            }

        }
    }
}
