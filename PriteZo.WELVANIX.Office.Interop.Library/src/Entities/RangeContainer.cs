/*
 * Wraps a Word Range so that two wrappers count as equal when their start and end positions are
 * the same.
 */
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Office.Interop.Library.Entities
{
    [UseCase("020-020-010-010-010-020")]
    public class RangeContainer
    {
        public Range Range { get; set; }

        /// <summary>
        /// Start and End read the live Range on every access, so they follow later edits to the
        /// document.
        /// </summary>
        public int Start => Range.Start;

        public int End => Range.End;

        public RangeContainer(Range range)
        {
            Range = range;
        }

        public override bool Equals(object obj)
        {
            var tempRange = obj as RangeContainer;

            return tempRange.Start == Start && tempRange.End == End;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
