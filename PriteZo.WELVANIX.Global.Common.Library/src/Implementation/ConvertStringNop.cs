/*
 * Returns the string carried in ConvertStringEventArgs unchanged, so converting through it leaves
 * the text as it was.
 */
using System;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Loggers.Export;
using log4net;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;

namespace PriteZo.WELVANIX.Global.Common.Library.Implementation
{
    public class ConvertStringNop : IConvertString
    {
        public string ConvertString(object sender, EventArgs e)
        {
            var args = e as ConvertStringEventArgs;
            // A null argument, or any other EventArgs type, throws before the property is read.
            if (!(e is ConvertStringEventArgs))
                {
                    throw new ArgumentException("Was expecting type ConvertStringEventArgs");
                }

            return args.StringToConvert;
            
        }

    }
}
