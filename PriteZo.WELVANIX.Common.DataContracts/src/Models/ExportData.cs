/*
 * Holds one exported variable's name with a single value or a list of values, and nests related
 * variables as a tree.
 */
using System.Collections.Generic;

namespace PriteZo.WELVANIX.Common.DataContracts.Models
{
    public class ExportData
    {
        public string VariableName { get; set; }
        public string Value { get; set; }

        public List<string> Values { get; set; }

        public List<ExportData> RelatedVariable { get; set; }
    }
}
