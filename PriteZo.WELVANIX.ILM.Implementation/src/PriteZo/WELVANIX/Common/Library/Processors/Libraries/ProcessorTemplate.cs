/*
 * Default library processor: it sets a logger message when constructed, and its Process only logs
 * the processor's name, ignoring its argument and doing nothing else.
 */
using System;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Events;

namespace PriteZo.WELVANIX.Common.Library.Processors.Libraries
{
    [UseCase("020-010-010-070-020-090")]
    public class ProcessorTemplate : LibraryBase
    {
        public ProcessorTemplate()
        {
            LoggerMessage = "Processing TEMPLATE (default)";
        }

        public override void Process(EventArgs ea = null)
        {
            Logger.Log("{0}.Process: handling processing", Name);
        }
    }
}
