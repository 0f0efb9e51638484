/*
 * Holds an instructional text next to its content, both plain strings with no behaviour.
 */
using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Common.Library.Entities
{
    [UseCase("020-010-010-030-010")]
    public class InstructionalTextContent
    {
        public string InstructionalText { get; set; }
        public string Content { get; set; }
    }
}
