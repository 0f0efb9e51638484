using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using log4net;
using log4net.Appender;
using log4net.Layout;

namespace PriteZo.WELVANIX.Common.Library.Utils
{
    /// <summary>
    /// Class to log messages
    /// </summary>
    public class Logger
    {
        /// <summary>
        /// Configure log4 net.
        /// </summary>
        /// <param name="PsFileLocation">File path</param>
        public static void ConfigureLog4Net(string PsFileLocation)
        {
            // A missing or invalid folder only skips cleanup; the appender is still configured.
            try
            {
                //Get file directory name and call method to perform clean up operations.
                FileInfo loFileinfo = new FileInfo(PsFileLocation);
                CleanupLogRepository(loFileinfo.DirectoryName);
            }
            catch (Exception)
            {
            }

            RollingFileAppender loRollingFileAppender = new RollingFileAppender();
            loRollingFileAppender.Layout = new PatternLayout("%d [%thread] %level %logger - %message%newline");
            loRollingFileAppender.File = PsFileLocation;
            loRollingFileAppender.AppendToFile = true;
            // Composite starts a new file each day and also whenever the file passes 5242880 bytes
            // (5 × 1024 × 1024). Up to 10 size backups are kept.
            loRollingFileAppender.RollingStyle = RollingFileAppender.RollingMode.Composite;
            loRollingFileAppender.DatePattern = ".yyyy-MM-dd'.log'";
            loRollingFileAppender.MaxSizeRollBackups = 10;
            loRollingFileAppender.PreserveLogFileNameExtension = true;
            loRollingFileAppender.MaxFileSize = 5242880;
            loRollingFileAppender.ActivateOptions();
            // This adds the appender to the root logger; each further call adds another, so lines
            // are written twice.
            log4net.Config.BasicConfigurator.Configure(loRollingFileAppender);
        }

        /// <summary>
        /// Log Message
        /// </summary>
        /// <param name="objLog4Net">Object of Ilog</param>
        /// <param name="PsArea">Area of the message log.</param>
        /// <param name="PsProcess">Process of the message log.</param>
        /// <param name="PsMessage">Message.</param>
        /// <param name="PsErrorLevel">Log Level that is to be used. </param>
        public static void Log
            (ILog PobjLog4Net, string PsArea,
            string PsProcess,
            string PsMessage,
            LogLevel PobjLogLevel)
        {
            LogMessage(PobjLog4Net, PsArea,
                PsProcess,
                PsMessage,
                PobjLogLevel);

        }

        /// <summary>
        /// Log message.
        /// </summary>
        /// <param name="objLog4Net">Object of Ilog</param>
        /// <param name="PsArea">Area of the message log.</param>
        /// <param name="PsProcess">Process of the message log.</param>
        /// <param name="PsMessage">Message.</param>
        /// <param name="PsErrorLevel">Log Level that is to be used. </param>
        /// <returns></returns>
        public static string LogMessage
            (ILog PobjLog4Net,
            string PsArea,
            string PsProcess,
            string PsMessage,
            LogLevel PsErrorLevel)
        {
            // lsStatus is never assigned, so LocalLog always runs and the method always returns an
            // empty string.
            string lsStatus = string.Empty;
            try
            {
                //If string is empty, log locally, otherwise log with error information
                if (string.IsNullOrEmpty(lsStatus))
                {
                    LocalLog(PobjLog4Net, PsMessage, PsErrorLevel);
                }
            }
            catch (Exception p_objException)
            {
                LocalLog(PobjLog4Net, PsMessage + p_objException.ToString(), PsErrorLevel);
            }
            return lsStatus;
        }

        /// <summary>
        /// Local log.
        /// </summary>
        /// <param name="PobjLog4Net">Object of Ilog</param>
        /// <param name="PsMessage">Message.</param>
        /// <param name="PsErrorLevel">Log Level that is to be used. </param>
        private static void LocalLog(ILog PobjLog4Net, string PsMessage, LogLevel PsErrorLevel)
        {
            try
            {
                // Any level not listed is written as Error.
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
            catch
            {
                // A null logger or a failing appender ends here. The modal box blocks the calling
                // thread until the user closes it.
                MessageBox.Show(string.Format("Failed to log message: {0}", PsMessage));
            }
        }

        /// <summary>
        /// Cleans the Log File Repository.
        /// </summary>
        /// <param name="PsRepositoryPath">Path of the folder.</param>
        private static void CleanupLogRepository(string PsRepositoryPath)
        {
            //Get directory information
            DirectoryInfo loDirectoryInfo = new DirectoryInfo(PsRepositoryPath);

            //Loop through to get all files
            foreach (FileInfo lyAFile in loDirectoryInfo.GetFiles())
            {
                //Wrap in a try catch block. 
                try
                {
                    //If files are modified more than 10 days, delete the file.
                    if (DateTime.Today - lyAFile.LastWriteTimeUtc > TimeSpan.FromDays(10))
                    {
                        // Locked files, such as the active log, are left in place.
                        File.Delete(lyAFile.FullName);
                    }
                }
                catch (Exception)
                {
                    //Saving the file in a log would cause an infinite loop
                }
            }
        }
    }
}
