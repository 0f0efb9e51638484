/*
 * Forwards instructional-text requests to the injected data layer and relays its completion event
 * to this class's own listeners. Each asynchronous call attaches a handler before starting the
 * request. When the data layer raises its event, the handler detaches itself and raises the event
 * again with this instance as the sender.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Events;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation
{
    [UseCase("020-020-010-030-110-020")]
    public class DefaultInstructionalTextBll : ClassBase
    {
        public event EventHandler<InstructionalTextEventArgs> InstructionalTextEvent;
        [Dependency]
        public IInstructionalTextDal InstructionalTextDal { get; set; }
        
        public void ProcessInstructionalTextAsync(object sender, EventArgs e)
        {
            Logger.Log("{0}.ProcessInstructionalTextAsync(sender,e)", Name);
            // Attaching before the call starts means a completion raised during the call is still
            // caught.
            InstructionalTextDal.InstructionalTextEvent += InstructionalTextDal_InstructionalTextEvent;
            InstructionalTextDal.ProcessInstructionalTextAsync(sender, e);
        }

        public IEnumerable<InstructionalText> GetInstructionalData()
        {
            Logger.Log("{0}.GetInstructionalData(sender,e)", Name);
            // A synchronous read that does not involve either event.
            return InstructionalTextDal.GetInstructionalData();
        }

        private void InstructionalTextDal_InstructionalTextEvent(object sender, InstructionalTextEventArgs e)
        {
            InstructionalTextDal.InstructionalTextEvent -= InstructionalTextDal_InstructionalTextEvent;
            var temp = InstructionalTextEvent;
            if (temp != null)
                temp(this, e);
        }
    }
}
