/*
 * Defines a pub-sub data event and two argument types: one carries file and folder details, the
 * other a sender, payload and tag.
 */
using System;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Types;

namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    public class DataEventFileArgs : EventArgs
    {
        public object Data { get; set; }
        public string DataFolder { get; set; }
        public string FullFolderPath { get; set; }
        public string Name { get; set; }
        public string Search { get; set; }
        public string Tag { get; set; }

    }
    public class DataEvent : PubSubEventBase<DataEventArgs> { }
    public class DataEventArgs : EventArgBase
    {
        public EventArgs EventData { get; set; }
        public DataEventType EventType { get; set; }
        public DataEventArgs(object data)
        {
            this.Data = data;
        }
        public DataEventArgs(object sender, object tag = null)
        {
            Sender = sender;
            // Keeps only the text before the first colon, so a tag of "Orders:42" becomes
            // "Orders". A null tag formats to empty text. The three-argument constructor also gets
            // this trimming by chaining here.
            Tag = string.Format("{0}", tag).Split(':')[0];
        }
        public DataEventArgs(object sender, object data, object tag = null)
            : this(sender, tag)
        {
            Data = data;
        }
    }
}
