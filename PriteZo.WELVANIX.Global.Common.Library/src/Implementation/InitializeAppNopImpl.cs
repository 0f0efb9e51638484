/*
 * Supplies an initialization step that does nothing, for setups that need an IInitialize but have
 * no startup work.
 */
using System;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Loggers.Export;
using log4net;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;

namespace PriteZo.WELVANIX.Global.Common.Library.Implementation
{
    /// <summary>
    /// Provides default implementation of IInitialize
    /// </summary>
    public class InitializeAppNopImpl : IInitialize
    {
        /// <summary>
        /// Sender and arguments are ignored.
        /// </summary>
        public void Initialize(object sender, EventArgs e)
        {
        }
    }
}
