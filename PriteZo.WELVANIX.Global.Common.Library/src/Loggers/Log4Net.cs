using System;
using System.Windows.Forms;
using log4net;
using log4net.Appender;
using log4net.Layout;
using PriteZo.WELVANIX.Global.Common.Library.Constants;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Types;

namespace PriteZo.WELVANIX.Global.Common.Library.Loggers
{
    /// <summary>
    /// log4net set-up and the handler the add-ins route Log4NetEventArgs to.
    /// </summary>
    public class Log4Net
    {
        /// <summary>
        /// Adds a rolling file appender writing to fileLocation to the root logger.
        /// </summary>
        public static void ConfigureLog4Net(string fileLocation)
        {
            var appender = new RollingFileAppender
            {
                Layout = new PatternLayout(GlobalLoggerConstants.DetailConversionPattern),
                File = fileLocation,
                AppendToFile = true,
                RollingStyle = RollingFileAppender.RollingMode.Composite,
                DatePattern = GlobalCommonConstants.Ms__yyyy_MM_dd__log_,
                MaxSizeRollBackups = GlobalLoggerConstants.MaxSizeRollbackups,
                PreserveLogFileNameExtension = true,
                MaxFileSize = GlobalLoggerConstants.MaxFilesize
            };
            appender.ActivateOptions();
            log4net.Config.BasicConfigurator.Configure(appender);
        }

        /// <summary>
        /// Writes the args at their level to their logger (or the sender type's), and shows the
        /// message in a box when IsErrorShown. Other args are refused with a logged line.
        /// </summary>
        public static void Log(object sender, EventArgs e)
        {
            var log = (e as Log4NetEventArgs)?.Log4NetLogger ?? LogManager.GetLogger(sender?.GetType() ?? typeof(Log4Net));
            if (!(e is Log4NetEventArgs args))
            {
                log.Error(GlobalCommonConstants.Ms_Aborted);
                return;
            }

            var text = $"{args.ModuleName} {args.MethodName}: " + (args.FriendlyMessage == null ? args.Message : args.ToString());
            switch (args.LogLevel)
            {
                case LoggerLevel.Fatal: log.Fatal(text); break;
                case LoggerLevel.Error: log.Error(text); break;
                case LoggerLevel.Warn: log.Warn(text); break;
                case LoggerLevel.Info: log.Info(text); break;
                default: log.Debug(text); break;
            }

            if (args.IsErrorShown)
                MessageBox.Show(args.FriendlyMessage ?? args.Message, args.DialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
