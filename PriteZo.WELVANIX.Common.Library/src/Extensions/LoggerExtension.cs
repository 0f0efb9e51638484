namespace PriteZo.WELVANIX.Common.Library.Extensions
{
    #region USING DIRECTIVES

    using System;
    using System.Windows.Forms;
    using Global.Common.Library.Loggers;

    #endregion

    public static class LoggerExtension
    {
        /// <summary>
        /// path is appended directly, so it must start with a separator: "\Welvanix\log" becomes
        /// "&lt;LocalAppData&gt;\Welvanix\log". On failure a message shows with caption as its title,
        /// and the path computed so far is still returned.
        /// </summary>
        public static string ConfigureLogging(this string caption, string path = null)
        {
            var logFilePath = "";
            try
            {
                logFilePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + path;
                Log4Net.ConfigureLog4Net(logFilePath);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to configure logging " + ex, caption, MessageBoxButtons.OK,
                    MessageBoxIcon.Stop);
            }
            return logFilePath;
        }

    }
}
