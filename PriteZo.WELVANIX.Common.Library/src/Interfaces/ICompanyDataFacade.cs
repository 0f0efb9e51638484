namespace PriteZo.WELVANIX.Common.Library.Interfaces
{
    using System;
    using Global.Common.Library.Events;

    /// <summary>
    /// Reads and saves the company specific instructional text and transfers its files.
    /// </summary>
    public interface ICompanyDataFacade
    {
        event EventHandler<DataEventArgs> DataEvent;

        string ReadCompanyText(object sender, EventArgs e);

        void SaveCompanyText(object sender, EventArgs e);

        void TransferFile(object sender, EventArgs e);
    }
}
