using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;


namespace PriteZo.WELVANIX.Framework.Client.Utils
{
    /// <summary>
    /// Static helpers that configure log4net, write messages at a chosen level and optionally show
    /// the error dialog.
    /// </summary>
    public class Logger
    {
        /// <summary>
      /// Method to configure the LOG4NET
      /// </summary>
      /// <param name="PsFileLocation">Log File Path name with the extension.</param>
        public static void ConfigureLog4Net(string PsFileLocation)
        {
            // Old logs are removed before the appender opens the file. A cleanup failure is only
            // shown to the user, and logging is still configured.
            try
            {
                FileInfo PfiLogFile = new FileInfo(PsFileLocation);

                // Cleanup is skipped when the folder does not exist yet.
                if (Directory.Exists(PfiLogFile.DirectoryName))
                {
                    CleanupLogRepository(PfiLogFile.DirectoryName);
                }
            }
            catch (Exception Pex)
            {
                MessageBox.Show(Pex.Message);
            }

            log4net.Appender.RollingFileAppender PobjRollingFileAppender = new log4net.Appender.RollingFileAppender();
            PobjRollingFileAppender.Layout = new log4net.Layout.PatternLayout(Constants.Ms_DETAIL_CONVERSION_PATTERN);

            PobjRollingFileAppender.File = PsFileLocation;               
            PobjRollingFileAppender.AppendToFile = true;
            // Composite rolls on both date and size. With the date pattern and
            // PreserveLogFileNameExtension, rolled files keep the .log extension after the date
            // part. Each period allows 5 MB per file and up to 5 size backups, so about 6 files or
            // roughly 30 MB.
            PobjRollingFileAppender.RollingStyle = log4net.Appender.RollingFileAppender.RollingMode.Composite;
            PobjRollingFileAppender.DatePattern = Constants.Ms__yyyy_MM_dd__log_;
            PobjRollingFileAppender.MaxSizeRollBackups = Constants.Mi_MAX_SIZE_ROLLBACKUPS;
            PobjRollingFileAppender.PreserveLogFileNameExtension = true;
            PobjRollingFileAppender.MaxFileSize = Constants.Mi_MAX_FILESIZE;

            // Must run after all properties are set, since it opens the file with them.
            // BasicConfigurator adds the appender to the root logger, and each further call adds
            // another, so every line would be written again.
            PobjRollingFileAppender.ActivateOptions();
            log4net.Config.BasicConfigurator.Configure(PobjRollingFileAppender);
        }

        /// <summary>
        /// Method to log the given message to log file.
        /// </summary>
        /// <param name="PobjLog4Net">Log4Net logger object </param>
        /// <param name="PsArea">Area or Class Name from where the method has been called</param>
        /// <param name="PsProcess">Method name from where the method has been called</param>
        /// <param name="PsMessage">Message description which needs to be log</param>
        /// <param name="PobjLogLevel">LOglevel e.g. Debug, Error, etc</param>
        public static void Log(
            log4net.ILog PobjLog4Net,
            string PsArea,
            string PsProcess,
            string PsMessage,
            LogLevel PobjLogLevel
            )
        {
            // Logs only and never shows the dialog.
            LogMessage(
            PobjLog4Net,
            PsArea,
            PsProcess,
            PsMessage,
            PobjLogLevel
            );
        }

        /// <summary>
        /// Method to log the given message to log file.
        /// </summary>
        /// <param name="PobjLog4Net">Log4Net logger object </param>
        /// <param name="PsArea">Area or Class Name from where the method has been called</param>
        /// <param name="PsProcess">Method name from where the method has been called</param>
        /// <param name="PsMessage">Message description which needs to be log</param>
        /// <param name="PobjLogLevel">LOglevel e.g. Debug, Error, etc</param>
        /// <param name="PbShowError">true - if need to show Exception Manager for error </param>
        public static void Log(
            log4net.ILog PobjLog4Net,
            string PsArea,
            string PsProcess,
            string PsMessage,
            LogLevel PobjLogLevel,
            bool PbShowError
            )
        {
            String strCorrelationID = LogMessage(
            PobjLog4Net,
            PsArea,
            PsProcess,
            PsMessage,
            PobjLogLevel
            );

            if (PbShowError)
            {
                // Trim only non-empty IDs, so a null or empty value passes through without a
                // NullReferenceException.
                strCorrelationID = string.IsNullOrEmpty(strCorrelationID) ? strCorrelationID : strCorrelationID.Trim();
                // ShowDialog blocks the caller until the user closes the dialog. PsArea is shown
                // as the add-in name.
                ExceptionManager objExcepManager = new ExceptionManager() { ErrorMessage = PsMessage, CorrelationID = strCorrelationID, AddInName = PsArea, StartPosition = FormStartPosition.CenterScreen };
                objExcepManager.ShowDialog();
            }
        }

        /// <summary>
        /// Method to log the given message to log file.
        /// </summary>
        /// <param name="PobjLog4Net">Log4Net logger object </param>
        /// <param name="PsArea">Area or Class Name from where the method has been called</param>
        /// <param name="PsProcess">Method name from where the method has been called</param>
        /// <param name="PobjMessage">Exception object</param>
        /// <param name="PobjLogLevel">LOglevel e.g. Debug, Error, etc</param>
        /// <param name="PbShowError">true - if need to show Exception Manager for error </param>
        public static void Log(
            log4net.ILog PobjLog4Net,
            string PsArea,
            string PsProcess,
            Exception PobjMessage,
            LogLevel PobjLogLevel,
            bool PbShowError
            )
        {
            // The log gets the full ToString(), including the stack trace and inner exceptions,
            // while the dialog shows only Message. A null exception throws here before anything is
            // logged.
            String strCorrelationID = LogMessage(
            PobjLog4Net,
            PsArea,
            PsProcess,
            PobjMessage.ToString(),
            PobjLogLevel
            );

            if (PbShowError)
            {
                strCorrelationID = string.IsNullOrEmpty(strCorrelationID) ? strCorrelationID : strCorrelationID.Trim();
                ExceptionManager objExcepManager = new ExceptionManager() { ErrorMessage = PobjMessage.Message, CorrelationID = strCorrelationID, AddInName = PsArea, StartPosition = FormStartPosition.CenterScreen };
                objExcepManager.ShowDialog();
            }
        }

        /// <summary>
        /// Method to log the given message to log file.
        /// </summary>
        /// <param name="PobjLog4Net">Log4Net logger object </param>
        /// <param name="PsArea">Area or Class Name from where the method has been called</param>
        /// <param name="PsProcess">Method name from where the method has been called</param>
        /// <param name="PsMessage">Message description which needs to be log</param>
        /// <param name="PobjLogLevel">LOglevel e.g. Debug, Error, etc</param>
        /// <remarks>return message with correlation Id</remarks>
        public static String LogMessage(
            log4net.ILog PobjLog4Net,
            string PsArea,
            string PsProcess,
            string PsMessage,
            LogLevel PsErrorLevel
            )
        {
            String strCorrelationID = String.Empty;

            try
            {
                if (string.IsNullOrEmpty(strCorrelationID))
                {
                    LocalLog(PobjLog4Net, PsMessage, PsErrorLevel);
                }

            }
            catch (Exception Pex)
            {
                LocalLog(PobjLog4Net, PsMessage + Pex.ToString(), PsErrorLevel);
            }

            return strCorrelationID;
        }

        /// <summary>
        /// Method to log the given message in local log file
        /// </summary>
        /// <param name="PobjLog4Net">Log4Net logger object</param>
        /// <param name="PsMessage">Message</param>
        /// <param name="PsErrorLevel">Log to be saved with LogLevel</param>
        private static void LocalLog(log4net.ILog PobjLog4Net, string PsMessage, LogLevel PsErrorLevel)
        {
            try
            {
                // Any LogLevel value not listed is written as Error.
                switch (PsErrorLevel)
                {
                    case LogLevel.Debug:
                        PobjLog4Net.Debug(PsMessage);
                        break;
                    case LogLevel.Error:
                        PobjLog4Net.Error(PsMessage);
                        break;
                    case LogLevel.Fatal:
                        PobjLog4Net.Fatal(PsMessage);
                        break;
                    case LogLevel.Info:
                        PobjLog4Net.Info(PsMessage);
                        break;
                    case LogLevel.Warn:
                        PobjLog4Net.Warn(PsMessage);
                        break;
                    default:
                        PobjLog4Net.Error(PsMessage);
                        break;
                }
            }
            catch (Exception Pex)
            {
                // Logging failures, including a null logger, are never rethrown. The unlogged text
                // is shown in a message box instead.
                MessageBox.Show(string.Format(Constants.Ms_FAILED_TO_LOG, PsMessage));
            }
        }


        /// <summary>
        /// Method to cleanup log repository path. Log files older than 10 days are deleted.
        /// </summary>
        /// <param name="PsRepositoryPath"></param>
        private static void CleanupLogRepository(string PsRepositoryPath)
        {
            // Every file directly in the folder is checked, whatever its extension. Subfolders are
            // not searched.
            DirectoryInfo PdiDirectoryInfo = new DirectoryInfo(PsRepositoryPath);
            FileInfo[] PfiFilesInfo = PdiDirectoryInfo.GetFiles();

            foreach (var file in PfiFilesInfo)
            {
                try
                {
                    const int PiLogFileRetentionDurationInDays = 10;

                    // Age is measured from the last write time. With a 10-day limit, a file last
                    // written 11 days ago is deleted.
                    if ((DateTime.Today - file.LastWriteTimeUtc) > TimeSpan.FromDays(PiLogFileRetentionDurationInDays))
                    {
                        File.Delete(file.FullName);
                    }
                }
                catch { }
            }
        }
    }
}
