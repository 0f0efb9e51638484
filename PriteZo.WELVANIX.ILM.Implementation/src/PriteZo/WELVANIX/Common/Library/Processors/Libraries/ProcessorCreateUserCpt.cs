/*
 * Copies the file named by the MasterCpt setting over the one named by ContentTeamCpt. It then
 * opens the copy with the Open XML SDK and strips its content controls while keeping their
 * contents, so only the copy is edited. Progress goes to the ParentLogger delegate on the base
 * class's EventArgs.
 */
using System;
using System.IO;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.ILM.Data;
using PriteZo.WELVANIX.ILM.Implementation.OpenXML;


namespace PriteZo.WELVANIX.Common.Library.Processors.Libraries
{
    [UseCase("020-010-010-070-020-100")]
    public class ProcessorCreateUserCpt : LibraryBase
    {
        public const string NamespaceUri = "http://schemas.WordDocumentGenerator.com/DocumentGeneration";

        [Dependency]
        public ILoggerAlternate TextWriterLogger { get; set; }

        public bool IsXml { get; set; }

        public bool IsAllData { get; set; }


        public override void Process(EventArgs e = null)
        {
            var fromCptDocx = AppSettings.GetSetting("MasterCpt");
            var toCptDocx = AppSettings.GetSetting("ContentTeamCpt");

            // Overwrite is true, so each run replaces the previous copy.
            File.Copy(fromCptDocx, toCptDocx, true);

            // The document is opened editable, and disposing it at the end of the using block
            // writes the stripped content back to toCptDocx.
            using (WordprocessingDocument document = WordprocessingDocument.Open(toCptDocx, true))
            {
                Document dataPartDoc = document.MainDocumentPart.Document;

                var helper = new OpenXmlHelper(NamespaceUri);
                helper.RemoveContentControlsAndKeepContents(dataPartDoc);
            }

            Log("Created \r\n {0}\r\n\t\tFROM\r\n {1}\r\n\r\nRemoved all Content Controls", toCptDocx, fromCptDocx);
        }

        /// <summary>
        /// ParentLogger must hold an Action&lt;string, object[]&gt;; any other value makes this
        /// cast throw.
        /// </summary>
        void Log(string format, params object[] para)
        {
            ((Action<string, object[]>)EventArgs.ParentLogger)(format, para);
        }
    }
}
