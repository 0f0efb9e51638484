/*
 * Saves an XElement tree to a file and then announces the path through the event aggregator as a
 * FileSaved message. Logger and EventAggregator are injected Unity properties and must be set
 * before the call.
 */
using System.Xml.Linq;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Types;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Unity;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Helpers
{
    [UseCase(Constant.Ms_020_020_010_030_090_050)]
    public class XElementHelper
    {
        #region PUBLIC PROPERTIES
        [Dependency]
        public IEventAggregator EventAggregator { get; set; }

        [Dependency]
        public ILogger Logger { get; set; }
        #endregion PUBLIC PROPERTIES

        #region PUBLIC METHODS
        /// <summary>
        /// Saves this XElement, and its nested elements to the filename path
        /// </summary>
        /// <param name="element">XElement to save</param>
        /// <param name="filename">Filename and path to save this XElement to</param>
        public void SaveAndRaiseMessageEvent(XElement element, string filename)
        {
            // Unlike StreamHelper, this creates no folder, so a missing directory makes Save
            // throw. When it throws, no event is published; an existing file is overwritten.
            element.Save(filename);

            EventAggregator.GetEvent<MessageEvent>().LogAndPublish(
                Logger,
                this,
                Constant.Ms_SaveAndRaiseMessageEvent,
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
