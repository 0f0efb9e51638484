/*
 * Contract for subscribing to data events and processing a single data event.
 */
using System;
using PriteZo.WELVANIX.Global.Common.Library.Events;

namespace PriteZo.WELVANIX.Common.Data.Interfaces
{
    public interface IDataEventBll
    {
        void Initialize(object sender, EventArgs e);
        void DataEventHandler(DataEventArgs e);
    }
}
