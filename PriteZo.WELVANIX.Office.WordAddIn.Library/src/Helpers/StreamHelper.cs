/*
 * Writes a stream's full contents to a file, creating the target folder first, then announces the
 * saved path through the event aggregator as a FileSaved message. Logger and EventAggregator are
 * Unity property dependencies, so the helper must be resolved from the container, or both must be
 * set by hand, before SaveAsFile is called.
 */
using System;
using System.IO;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Unity;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Helpers
{
    [UseCase(Constant.Ms_020_020_010_030_090_020)]
    public class StreamHelper
    {
        #region PUBLIC PROPTERTIES
        [Dependency]
        public ILogger Logger { get; set; }

        [Dependency]
        public IEventAggregator EventAggregator { get; set; }
        #endregion PUBLIC PROPERTIES

        #region PUBLIC METHODS
        /// <summary>
        /// Save this data stream to filename
        /// </summary>
        /// <param name="dataStream">stream to write to filename</param>
        /// <param name="filename">full filename path to create</param>
        public string SaveAsFile(Stream dataStream, string filename)
        {
            FileInfo fileInfo = new FileInfo(filename);
            // Directory.CreateDirectory also creates any missing parent folders.
            if (!Directory.Exists(fileInfo.DirectoryName))
            {
                Directory.CreateDirectory(fileInfo.DirectoryName);
            }

            // File.Create overwrites an existing file of the same name.
            using (var file = File.Create(filename))
            {
                // Rewinding copies the whole stream even if it was already read, so the stream
                // must be seekable.
                dataStream.Seek(0, SeekOrigin.Begin);
                dataStream.CopyTo(file);
            }

            // Publishing runs only after the using block has closed the file, so subscribers
            // receive a complete file.
            EventAggregator.GetEvent<MessageEvent>().LogAndPublish(
                Logger,
                this,
                Constant.Ms_SaveAsFile,
                new MessageEventArgs
                {
                    Message = filename,
                    MessageType = FileIoType.FileSaved,
                }
            );

            return filename;
        }
        #endregion PUBLIC METHODS
    }
}
