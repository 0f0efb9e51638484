/*
 * Diagnostics contract with a mode flag, a per-event mode query and a message display.
 * IocContainer registers DiagnosticNop as the default.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Interfaces
{
    public interface IDiagnostic
    {
        bool IsDiagnostics { get; set; }
        void ShowMessage(object sender, params object[] args);
        bool GetDiagnosticMode(object sender, System.EventArgs e);
    }
}
