using System;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces
{
    /// <summary>
    /// Gets filter strings from away and parses and sets the string to the correct members.
    /// </summary>
    [UseCase("020-020-010-030-120-065")]
    public interface IFilterInformation
    {
        /// <summary>
        /// Gets or sets the filter string.
        /// </summary>
        /// <value>The filter string.</value>
        string FilterString { get; set; }

        /// <summary>
        /// Returns LibraryFilterEventArgs, whose string constructor defines the pipe and comma
        /// filter format.
        /// </summary>
        LibraryFilterEventArgs GetFilterInformation(object sender, EventArgs e);

    }
}
