/*
 * Holds an identifier, a text value and a data string.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Entities
{
    public class AltChunk
    {
        public string Id { get; set; }
        public string Text { get; set; }
        public string Data { get; set; }
    }
}
