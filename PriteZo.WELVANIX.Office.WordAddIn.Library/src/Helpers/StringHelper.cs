/*
 * Decodes Base64 text and writes the resulting bytes to a file, then announces the saved path
 * through the event aggregator as a FileSaved message. Both dependencies are injected properties,
 * so the helper must come from the Unity container or have them set first.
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
    [UseCase(Constant.Ms_020_020_010_030_090_030)]
    public class StringHelper
    {
        #region PUBLIC PROPERTIES
        [Dependency]
        public IEventAggregator EventAggregator { get; set; }

        [Dependency]
        public ILogger Logger { get; set; }
        #endregion PUBLIC PROPERTIES

        #region PUBLIC METHODS
        /// <summary>
        /// Flat write binary representation of the passed parameter content to the file identified by filename
        /// </summary>
        /// <param name="filename">name of the target file</param>
        /// <param name="content">string to write to file</param>
        public void SaveBinaryFileAndRaiseMessageEvent(string filename, string content)
        {
            // content must be Base64. For example, "SGk=" yields the two bytes 72 and 105. Invalid
            // text throws FormatException before any file is touched, and an existing file is
            // overwritten.
            File.WriteAllBytes(filename, Convert.FromBase64String(content));

            EventAggregator.GetEvent<MessageEvent>().LogAndPublish(
                Logger,
                this,
                Constant.Ms_SaveBinaryFileAndRaiseMessageEvent,
                new MessageEventArgs
                {
                    Message = filename,
                    MessageType = FileIoType.FileSaved,
                }
            );
        }
        #endregion PUBLIC METHODS
    }
}
