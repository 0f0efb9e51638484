/*
 * Opens the XML produced for the library named in the authoring shell with its associated program,
 * or tells the user to process first when that file is missing.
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
    public class ProcessorShowXml : LibraryBase
    {
        [Dependency]
        public IShell Shell { get; set; }

        public new CptLibraryAuthoringShell HarnessShell => (CptLibraryAuthoringShell)Shell;

        public ProcessorShowXml()
        {
            LoggerMessage = $"Processing {Name}.ProcessorSavePkg";
        }

        public override void Process(EventArgs ea = null)
        {
            Logger.Log($"{Name}.Process: handling processing");
            var path = AppSettings.GetSetting("LibraryLocation");
            var libraryfileName = HarnessShell.txtFilename.Text;
            // Built like the package path: LibraryLocation plus the base file name plus ".xml".
            // For example, "C:\Lib\" and "Sales.docx" give "C:\Lib\Sales.xml", and no separator is
            // inserted.
            var filename = path + Path.GetFileNameWithoutExtension(libraryfileName) + ".xml";
            if (!File.Exists(filename))
            {
                MessageBox.Show("The XML file does not exist - you must process first", "SHOW XML FILE");
                return;
            }
            ProcessorRunDocuments.Open(filename);
        }
    }
}
