/*
 * Opens the library named by the TechEnabledCpt file information in Word and, when its library
 * event fires, writes each paragraph's text and WordprocessingML as entries in a Tables.xml file
 * beside it. The handler sets the TextWriterFilename registration's path and deletes any old copy
 * before LogTables writes through the alternate logger.
 */
using System;
using System.IO;
using System.Xml.Linq;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Common.Library.Processors.Libraries;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Office.Interop.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;

namespace PriteZo.WELVANIX.ILM.Implementation.Processes
{
    using global::PriteZo.WELVANIX.Global.Common.Library.Extensions;

    [UseCase("020-010-010-070-020-060")]
    public class ProcessorLibraryTables : LibraryBase
    {
        /// <summary>
        /// The WordprocessingML main namespace in XName form; it is prefixed to "document" to find
        /// each paragraph package's document element.
        /// </summary>
        public const string W = "{http://schemas.openxmlformats.org/wordprocessingml/2006/main}";

        [Dependency]
        public ILoggerAlternate LoggerAlt { get; set; }

        /// <summary>
        /// The library the window's file box names, as Library to XML reads it.
        /// </summary>
        [Dependency("TechEnabledCpt")]
        public IFileInformation FileInformation { get; set; }

        public override void Process(EventArgs ea = null)
        {
            using (var wordApp = Container.Resolve<WordApplication>())
            {
                // The tables are written once the library is open, beside it as "<library>.Tables.xml".
                wordApp.LibraryEvent += (s, e) =>
                {
                    EventArgs.Sender = wordApp;
                    var xmlFilename = e.LibraryFilename.Replace(".docx", ".Tables.xml");
                    Container.Resolve<IFileInformation>("TextWriterFilename").FullFilePath = xmlFilename;

                    if (File.Exists(xmlFilename))
                        File.Delete(xmlFilename);

                    LogTables();
                };

                wordApp.OpenStreamAndInitialize(this, new LibraryEventArgs(FileInformation.FullFilePath));
            }
        }

        private void LogTables()
        {
            var df = WordApp.LibraryDocument;
            // An empty prefix keeps the lines plain XML: an outer data element wrapping one data
            // entry per paragraph.
            LoggerAlt.LoggerPrefix = () => { return ""; };
            LoggerAlt.Log("<data>");
            foreach (Microsoft.Office.Interop.Word.Paragraph paragraph in df.Paragraphs)
            {
                var s = "";
                // A paragraph whose WordOpenXML cannot be read is skipped.
                try
                {
                    s = paragraph.Range.WordOpenXML;
                }
                catch
                {
                    continue;
                }
                var e = XElement.Parse(s);
                foreach (var o in e.DescendantsAndSelf(W + "document"))
                {
                    // Elements with empty text write nothing; each written entry holds the text in
                    // CDATA, followed by the element's full XML.
                    if (o.Value.Length <= 0)
                        continue;

                    LoggerAlt.Log("<data>" +
                                "<value><![CDATA[{0}]]></value>{1}</data>", o.Value, o);
                }
            }
            LoggerAlt.Log("</data>");
        }
    }
}
