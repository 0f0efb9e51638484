/*
 * Diagnostics implementation whose ShowMessage discards its arguments and whose mode query returns
 * the IsDiagnostics flag, which stays false until a caller sets it.
 */
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Loggers.Export;
using log4net;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;

namespace PriteZo.WELVANIX.Global.Common.Library.Implementation
{
    public class DiagnosticNop : IDiagnostic
    {
        public DiagnosticNop()
        {
            IsDiagnostics = false;
        }

        public bool IsDiagnostics {get;set;}
       
        public void ShowMessage(object sender, params object[] args) {}
        
        /// <summary>
        /// Sender and arguments are ignored.
        /// </summary>
        public bool GetDiagnosticMode(object sender, System.EventArgs e)
        {
            return IsDiagnostics;

        }
    }
}
