/*
 * Extends Office's IRibbonExtensibility, so an implementation can be handed to Office to supply
 * custom ribbon markup. It adds the list of open documents, an application version string and four
 * plain EventHandler events that subscribers attach to for ribbon actions.
 */
namespace PriteZo.WELVANIX.Office.Interop.Library.Interfaces
{
    using global::Microsoft.Office.Core;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using PriteZo.WELVANIX.Global.Common.Library.Attributes;
    using word = global::Microsoft.Office.Interop.Word;
    using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;

    [UseCase("020-020-010-010-050-020")]
    public interface IRibbonMenu : IRibbonExtensibility
    {
        List<IWordDocument> WordDocuments { get; set; }

        string ApplicationVersion { get; set; }

        event System.EventHandler RibbonMenuClick;
        event System.EventHandler AddMenuItemClick;
        event System.EventHandler AddNewSectionClick;
        event System.EventHandler WelvanixHelpClick;
    }
}
