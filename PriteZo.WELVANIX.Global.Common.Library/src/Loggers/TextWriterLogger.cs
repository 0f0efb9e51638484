using System;
using System.IO;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;

namespace PriteZo.WELVANIX.Global.Common.Library.Loggers
{
    /// <summary>
    /// Appends each line, as given (no line break added), to the file the container's
    /// IFileInformation named "TextWriterFilename" points at.
    /// </summary>
    public class TextWriterLogger : ILoggerAlternate
    {
        public const string FileInformationName = "TextWriterFilename";

        [Dependency]
        public IUnityContainer Container { get; set; }

        public Func<string> LoggerPrefix { get; set; }

        public event EventHandler<LoggerEventArgs> LoggerEvent;

        public string Log(string message, params object[] para)
        {
            var text = LoggerPrefix?.Invoke() + DebugLogger.Format(message, para);
            File.AppendAllText(Container.Resolve<IFileInformation>(FileInformationName).FullFilePath, text);
            LoggerEvent?.Invoke(this, new LoggerEventArgs { Message = text });
            return text;
        }
    }
}
