/*
 * Event argument type for automation service events; it carries no data.
 */
using System;

namespace PriteZo.WELVANIX.Common.Library.Events
{
    public class AutomationServiceEventArgs : EventArgs
    {
       
    }
}
