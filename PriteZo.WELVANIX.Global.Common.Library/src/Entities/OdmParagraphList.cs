/*
 * Describes one paragraph entry with an id, a nesting level, a style and text. ToString joins them
 * as "Id | Level | Style | Text".
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Entities
{
    public class OdmParagraphList
    {
        public string Style { get; set; }
        public string Text { get; set; }
        public int Level { get; set; }
        public int Id { get; set; }

        public override string ToString()
        {
            return string.Format("{0} | {1} | {2} | {3}", Id, Level, Style, Text);
        }
    }
}
