/*
 * Pairs a sequence of objective/endpoint groups with a flag that marks data-bound controls.
 */
using System.Collections.Generic;

namespace PriteZo.WELVANIX.Common.Library.Entities
{
    public class DataControlInfoResult
    {
        public IEnumerable<ObjectivesEndpoints> DataTable { get; set; }
        public bool IsDataBoundControls { get; set; }
    }
}
