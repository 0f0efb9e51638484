/*
 * Contract for a content-control handler that keeps its event arguments, an initialized flag, a
 * flag for extra input and a selected radio value; Process runs the handler, and two more members
 * turn library XML into an XElement or into tree nodes for a filter string.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces
{
    [UseCase("020-020-010-030-120-020")]
    public interface IContentControlConcrete
    {
        /// <summary>
        /// Details about the event.
        /// </summary>
        ContentControlEventArgs EventArgs { get; set; }

        bool IsAdditionalInputRequired { get; set; }

        bool IsInitialized { get; set; }

        string SelectedRadioInput { get; set; }

        void Process();

        /// <summary>
        /// The facade is a parameter rather than a member, so each call uses whichever data source
        /// its caller passes in.
        /// </summary>
        XElement LibraryToXElements(ICptDataFacade facade, XElement LobjXElement);
        List<LibraryTreeParent> LibraryFilterToTreeNodes(string filterStr, XElement LobjXElement, string PobjTag);
    }
}
