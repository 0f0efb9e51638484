/*
 * Copies the current template file into a CPT folder under the user's roaming Microsoft Templates
 * directory, adding the version to the file name, and then offers to open the destination. The
 * shell supplies both the source path and the version, so it must also implement IFileInformation
 * and IVersion.
 */
using Microsoft.Practices.Unity;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Extensions;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;

namespace PriteZo.WELVANIX.Common.Library.Processors.Libraries
{
    /// <summary>
    /// Class ProcessorXferTemplate.
    /// </summary>
    [UseCase("020-010-010-070-020-090")]
    public class ProcessorXferTemplate : LibraryBase
    {
        #region Dependency
        [Dependency]
        public IShell Shell { get; set; }
        #endregion

        #region Private Properties
        /// <summary>
        /// These casts throw InvalidCastException if the shell lacks either interface.
        /// </summary>
        private IFileInformation FileInformation => (IFileInformation)Shell;
        private string Version => ((IVersion)Shell).Version;

        #endregion
        /// <summary xml:lang="en">
        /// Initializes a new instance of the <see cref="ProcessorXferTemplate"/> class.
        /// </summary>
        public ProcessorXferTemplate()
        {
            LoggerMessage = "Processing TEMPLATE (default)";
        }
        /// <summary>
        /// Processes the specified event.
        /// </summary>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        public override void Process(EventArgs e = null)
        {
            Logger.Log("{0}.Process: handling processing", Name);
            string strOriginalFilePath = FileInformation.FullFilePath;//Path to your file
            var fi = new FileInfo(strOriginalFilePath);
            // Clears the read-only flag on the source file, which throws if the file does not
            // exist.
            fi.IsReadOnly = false; //Will not write if it's ReadOnly

            // Normalizes ".Dotx" to ".dotx" and then adds the version: "Protocol.dotx" with
            // version "2.1" becomes "Protocol 2.1.dotx". Any other casing or extension passes
            // through unchanged and gets no version.
            string strFilePathToSave = strOriginalFilePath
                .Replace(".Dotx", ".dotx")
                .Replace(".Dotx", ".dotx")
                .Replace(".dotx", " " + Version + ".dotx"); 

            string strAppDataLocation = Environment.GetEnvironmentVariable("APPDATA");
            string strTemplatesFolder = string.Format("{0}\\Microsoft\\Templates\\CPT", strAppDataLocation);
            if (!Directory.Exists(strTemplatesFolder))
            {
                Directory.CreateDirectory(strTemplatesFolder);
            }
            string pathToCopy = string.Format("{0}\\{1}", strTemplatesFolder, Path.GetFileName(strFilePathToSave));
            // Overwrites any file of the same name already in the templates folder.
            File.Copy(strOriginalFilePath, pathToCopy, true);
            var result = MessageBox.Show(string.Format("Template copied to \r\n{0}\r\n\r\nDo you want to open folder?", pathToCopy),
                "TEMPLATE CREATION", MessageBoxButtons.YesNo);
            // Only a Yes answer passes the path from JustDirectory to Process.Start; the copy
            // exists either way.
            if (result == DialogResult.Yes)
            {
                //open file explorer startup
                System.Diagnostics.Process.Start(pathToCopy.JustDirectory());
            }

        }
    }
}
