/*
 * A log payload for an exception that adds the class, method, message and stack trace to the
 * fields of Log4NetEventArgs; it only holds data.
 */
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Events;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Events
{
    [UseCase("020-020-010-030-070-080")]
    public class CptExceptionEventArgs : Log4NetEventArgs
    {

        #region PROPERTIES
        public string ClassName { get; set; }
        public string ClassMethod { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorStackTrace { get; set; }
        #endregion
    }
}
