using System;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Entities
{
    /// <summary>
    /// <para>
    /// <see cref="FilterInformation"/> is retrieved from a document and may be null if this is a library template.
    /// Version should be specified and passed along with filter so the correct library stack is loaded.
    /// </para>
    /// </summary>
    [UseCaseAttribute("020-020-010-030-060-040")]
    public class FilterInformation : ClassBase, IFilterInformation
    {

        #region Interface Implementation

        /// <summary>
        /// <para>Get Filter String.</para>
        /// </summary>
        /// <value>The <see cref="string"/>.</value>
        public string FilterString { get; set; }

        /// <summary>
        /// <para>Gets the library filter information invokes <see cref="IDocument"/> property
        /// to get Document.GetFilterInformation().</para>
        /// </summary>
        /// <param name="Pobjsender">The Sender.</param>
        /// <param name="Pobje">The <see cref="EventArgs"/>.</param>
        /// <returns>Returns a LibraryFilter that <see cref="ILibraryStackController"/> can parse out for the GUI.</returns>
        public LibraryFilterEventArgs GetFilterInformation(object Pobjsender, EventArgs Pobje)
        {
            // The event args are built from the current FilterString.
            var args = new LibraryFilterEventArgs(FilterString);

            Logger.Log(
                "{0}.GetFilterInformation: retrieved the following filter from document by invoking Document.GetFilterInformation():\r\n + FILTER INFORMATION => [{1}] \r\n"
                , Name,  args);

            // FilterString is replaced by the args' string form. The next call therefore builds
            // from that value, not from the earlier filter text.
            FilterString = args.ToString();
            return args;
        }

        #endregion
    }
}
