using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using System;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces
{
    /// <summary>
    /// A processor returned by IFactoryLibrary.
    /// </summary>
    [UseCase("020-020-010-030-120-090")]
    public interface ILibraryConcrete
    {
        /// <summary>
        /// The request this instance processes.
        /// </summary>
        LibraryEventArgs EventArgs { get; set; }

        /// <summary>
        /// Text an implementation can set for logging.
        /// </summary>
        string LoggerMessage { get; set; }


        /// <summary>
        /// Processes the specified e.
        /// </summary>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        void Process(EventArgs e = null);
    }
}
