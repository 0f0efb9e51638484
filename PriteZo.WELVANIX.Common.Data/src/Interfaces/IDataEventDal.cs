/*
 * Contract for the data-access object a factory picks per event, whose ProcessData acts on the
 * event data it holds.
 */
using System;
using PriteZo.WELVANIX.Global.Common.Library.Events;

namespace PriteZo.WELVANIX.Common.Data.Interfaces
{
    public interface IDataEventDal
    {
        EventArgs EventData { get; set; }
        FileEventArgs FileEventData { get; set; }
        void ProcessData();
    }
}
