using System;
using System.Windows.Forms;
using PriteZo.WELVANIX.Global.Common.Library.Loggers;

namespace PriteZo.WELVANIX.Global.Common.Library.Extensions
{
    /// <summary>
    /// Log4Net Extensions
    /// </summary>
    public static class Log4NetExtension
    {
        /// <summary>
        /// Configure Local
        /// </summary>
        /// <param name="log4NetUtil">the log4Net utility object</param>
        /// <param name="path">path to append to users LocalApplicationData</param>
        /// <returns>path to log file</returns>
        public static string ConfigureLogging(this Log4Net log4NetUtil, string path)
        {
            string logFile = "";
            try
            {
                // path is appended without a separator, so it must start with one, e.g.
                // "\\App\\app.log".
                logFile = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + path;
                Log4Net.ConfigureLog4Net(logFile);
            }
            catch (Exception ex)
            {
                // Failures are shown rather than rethrown. The returned path is "" only if the
                // folder lookup itself failed.
                MessageBox.Show("Unable to configure logging " + ex.Message + ex.StackTrace, "EXCEPTION", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return logFile;
        }
    }
}
