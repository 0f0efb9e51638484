/*
 * Adds a signature tag to the shared base event args.
 */
using PriteZo.WELVANIX.Global.Common.Library.Base;

namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    public class DocumentEventArgs : EventArgBase
    {
        public string SignatureTag { get; set; }
    }
}
