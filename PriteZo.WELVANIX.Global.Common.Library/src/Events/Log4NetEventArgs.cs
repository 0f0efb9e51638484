/*
 * Event arguments for log4net-based logging. Once Unity has injected settings and a logger, they
 * can resolve a dialog caption and, when filled in, write the message together with any stack
 * trace.
 */
using System;
using log4net;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Types;

namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    [UseCase("020-020-010-030-070-180")]
    public class Log4NetEventArgs : ExceptionEventArgs
    {
        #region Private Properties

        private string _dialogCaption;
        #endregion // Private Properties

        #region Public Properties

        [Dependency]
        public IAppSettings AppSettings { get; set; }

        public string DialogCaption
        {
            get
            {
                // When settings are injected, every read fetches "DialogCaption" again and
                // overwrites any value set earlier. Without settings, the value set earlier or the
                // fallback text is returned.
                if (this.AppSettings != null)
                    _dialogCaption = AppSettings.GetSetting("DialogCaption");

                return _dialogCaption ?? "App.Config key=[DialogCaption] not set";
            }
            set { _dialogCaption = value; }
        }

        [Dependency]
        public ILogger Logger { get; set; }

    #endregion // Public Properties

    /// <summary>
    /// Fills the inherited fields and logs the message, using an empty stack trace when there is no
    /// exception. With an exception, the entry is flagged as a shown error at Error level. Without
    /// one, IsErrorShown and LogLevel keep their earlier values.
    /// </summary>
    public void SetLog4NetEventArgs(ILog log, string methodName, String message, Exception ex = null)
    {
        Log4NetLogger = log;
        Exception = ex;
        Message = message;
        MethodName = methodName;
        var stackTrace = "";
        if (ex != null)
            stackTrace = ex.StackTrace;

        if (Logger != null)
            Logger.Log("{0}\r\n{1}", message, stackTrace);

        if (ex != null)
        {
            IsErrorShown = true;
            LogLevel = LoggerLevel.Error;
        }
    }
}
}
