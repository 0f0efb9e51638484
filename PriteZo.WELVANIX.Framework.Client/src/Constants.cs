/*
 * Shared compile-time constants: parameter-name strings, registry key paths and value names, UI
 * text, and the log4net appender settings and message formats that Logger.ConfigureLog4Net and
 * LocalLog read.
 */
using System.Windows.Forms;

namespace PriteZo.WELVANIX.Framework.Client
{
    public class Constants
    {
        public const string Ms_PobjPointEventArgs = "PobjPointEventArgs";
        public const string Ms_e = "e";
        public const string Ms_lParam = "lParam";
        public const string Ms_wParam = "wParam";
        public const string Ms_Msg = "Msg";
        public const string Ms_hWnd = "hWnd";
        public const string Ms_User32_dll = "User32.dll";
        public const string Ms_PsXml = "PsXml";
        public const string Ms_PobjValue = "PobjValue";
        public const string Ms_T = "T";
        public const string Ms_PsAppliedDPIKey = "PsAppliedDPIKey";
        public const string Ms_PsAppliedDPIKeyName = "PsAppliedDPIKeyName";
        public const string Ms_Segoe_UI = "Segoe UI";
        public const string Ms_PobjApp = "PobjApp";
        public const string Ms___log = "*.log";
        public const string Ms_PsErrorLevel = "PsErrorLevel";
        public const string Ms_PobjMessage = "PobjMessage";
        public const string Ms_PbShowError = "PbShowError";
        public const string Ms_PobjLogLevel = "PobjLogLevel";
        public const string Ms_PsMessage = "PsMessage";
        public const string Ms_PsProcess = "PsProcess";
        public const string Ms_PsArea = "PsArea";
        public const string Ms_PobjLog4Net = "PobjLog4Net";
        /// <summary>
        /// log4net DatePattern for the daily roll. The quoted '.log' is literal text, so with
        /// PreserveLogFileNameExtension set in ConfigureLog4Net, rolled files keep the .log ending
        /// after the date.
        /// </summary>
        public const string Ms__yyyy_MM_dd__log_ = ".yyyy-MM-dd'.log'";
        public const string Ms_PsFileLocation = "PsFileLocation";

        public const string MSLOGGING_FAIL_ERRORMSG = "Unable to configure logging ";
        /// <summary>
        /// %-5level left-aligns the level name in five characters, so INFO and WARN line up with
        /// ERROR and DEBUG.
        /// </summary>
        public const string Ms_DETAIL_CONVERSION_PATTERN = "%date [%thread] %-5level %logger - %message%newline";

        /// <summary>
        /// Size limit in bytes for the composite rolling appender: 5 * 1024 * 1024 = 5,242,880.
        /// </summary>
        public const int Mi_MAX_FILESIZE = 5 * 1024 * 1024; //5mb
        /// <summary>
        /// Number of size-rolled backups log4net keeps before it deletes the oldest one.
        /// </summary>
        public const int Mi_MAX_SIZE_ROLLBACKUPS = 5;

        /// <summary>
        /// Composite format string. LocalLog puts the message it failed to write in slot {0} and
        /// shows the result in a message box.
        /// </summary>
        public const string Ms_FAILED_TO_LOG = "Failed to log message: {0}";
        /// <summary>
        /// {0:0.0} prints the number with one decimal place, so 16 gives
        /// Software\Microsoft\Office\16.0\Common.
        /// </summary>
        public const string Ms_Office_Common_Key = "Software\\Microsoft\\Office\\{0:0.0}\\Common";
        public const string Ms_Theme = "Theme";
        public const string Ms_Applied_DPI_Key_Name = "Control Panel\\Desktop\\WindowMetrics";
        public const string Ms_Applied_DPI_Key = "AppliedDPI";
        public const string Ms_UI_Theme = "UI Theme";
        public const string Ms_Smaller = "Smaller";
        public const string Ms_Medium = "Medium";
        public const string Ms_Larger = "Larger";
        public const string Ms_Minimize = "Minimize";
        public const string Ms_CPT_SCM_Framework_Client_Caption = "PriteZo.WELVANIX.Framework.Client";
        public const string Ms_InitLook = "InitLook";
        public const string Ms_GetScreenDisplaySize = "GetScreenDisplaySize";
    }
}
