using System;
using System.Diagnostics;
using System.Linq;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Types;

namespace PriteZo.WELVANIX.Global.Common.Library.Loggers
{
    /// <summary>
    /// The ILogger IocContainer registers by default: writes each line to the debug output and
    /// raises LoggerEvent with it. A LoggerEventArgs among the parameters gives the line's level.
    /// </summary>
    public class DebugLogger : ILogger
    {
        [Dependency]
        public IUnityContainer Container { get; set; }

        public Func<string> LoggerPrefix { get; set; } = () => DateTime.Now.ToString("HH:mm:ss.fff ");

        public event EventHandler<LoggerEventArgs> LoggerEvent;

        public string Log(string message, params object[] para)
        {
            return Write(Level(para, LoggerLevel.Debug), Format(message, para));
        }

        public string LogException(string message, params object[] para)
        {
            return Write(Level(para, LoggerLevel.Error), Format(message, para));
        }

        /// <summary>
        /// LoggerEventArgs give the level; other args are written in front of the message.
        /// </summary>
        public string ProcessEventArgs(EventArgs e, string message, params object[] para)
        {
            return e is LoggerEventArgs args
                ? Write(args, Format(message, para))
                : Write(new LoggerEventArgs(LoggerLevel.Debug), e + " " + Format(message, para));
        }

        /// <summary>
        /// Text without parameters is taken as it is, so braces in it need no escaping.
        /// </summary>
        internal static string Format(string message, object[] para)
        {
            return para == null || para.Length == 0 ? message : string.Format(message, para);
        }

        private static LoggerEventArgs Level(object[] para, LoggerLevel level)
        {
            return para?.OfType<LoggerEventArgs>().FirstOrDefault() ?? new LoggerEventArgs(level);
        }

        private string Write(LoggerEventArgs args, string message)
        {
            var text = LoggerPrefix?.Invoke() + message;
            Debug.WriteLine(text);
            args.Message = text;
            LoggerEvent?.Invoke(this, args);
            return text;
        }
    }
}
