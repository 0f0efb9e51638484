using System;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces
{
    /// <summary>
    /// A document's container of processing: takes the WordProcessEventArgs the toolbar handlers send.
    /// </summary>
    public interface IWordContainer
    {
        void ProcessEvent(object sender, EventArgs e);
    }
}
