using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using log4net;

using Microsoft.Win32;

namespace PriteZo.WELVANIX.Framework.Client.Utils
{
    /// <summary>
    /// Office Theme Utilites
    /// </summary>
    public class OfficeThemeUtils
    {
        /// <summary>
        /// Theme codes compared with the Office "Theme" registry value. Classic is the fallback.
        /// </summary>
        private const int MiThemeClassic = 0;
        private const int MiThemeBlue = 1;
        private const int MiThemeSilver = 2;
        private const int MiThemeBlack = 3;

        /// <summary>
        /// Standard Windows DPI values: 96, 120 and 144 are 100%, 125% and 150% scaling.
        /// </summary>
        private const int MiDisplaySmaller = 96;
        private const int MiDisplayMedium = 120;
        private const int MiDisplayLarger = 144;

        /// <summary>
        /// Instance to the class
        /// </summary>
        private static OfficeThemeUtils MobjInstance;

        /// <summary>
        /// Logger instance
        /// </summary>
        private static readonly ILog MobjLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Gets or sets the Office Theme
        /// </summary>
        public static int MiTheme { get; set; }

        /// <summary>
        /// Gets or sets the Applied DPI
        /// </summary>
        public static int AppliedDPI { get; set; }

        /// <summary>
        /// Gets or sets the BackColor
        /// </summary>
        public Color MobjBackColor { get; set; }

        /// <summary>
        /// Gets or sets the ForeColor
        /// </summary>
        public Color MobjForeColor { get; set; }

        /// <summary>
        /// Gets or sets the ForeColorLight
        /// </summary>
        public Color MobjForeColorLight { get; set; }

        /// <summary>
        /// Gets or sets the ForeColorDark
        /// </summary>
        public Color MobjForeColorDark { get; set; }

        /// <summary>
        /// Gets or sets the TextColor
        /// </summary>
        public Color MobjTextColor { get; set; }


        /// <summary>
        /// Gets or sets the ScreenDisplaySize
        /// </summary>
        public string ScreenDisplaySize { get; set; }

        /// <summary>
        /// Gets or sets the Word Object
        /// </summary>
        public static Microsoft.Office.Interop.Word.Application MobjWordApp { get; set; }

        /// <summary>
        /// Withholds creating an instance of this class.
        /// </summary>
        private OfficeThemeUtils()
        {
        }

        /// <summary>
        /// Gets the Instance of the current class.
        /// </summary>
        public static OfficeThemeUtils Instance
        {
            get
            {
                if (MobjInstance == null)
                {
                    MobjInstance = new OfficeThemeUtils();
                }

                return MobjInstance;
            }
        }

        /// <summary> 
        /// Initializes the Office Look based on theme.
        /// </summary>
        public void InitLook(Microsoft.Office.Interop.Word.Application PobjApp)
        {
            // Read before the version check, so DPI is set even for Office versions below 12.
            ScreenDisplaySize = GetScreenDisplaySize("Control Panel\\Desktop\\WindowMetrics", "AppliedDPI");

            double ldVersion;
            // If parsing fails, ldVersion stays 0, so the classic system colours are kept.
            double.TryParse(PobjApp.Version, out ldVersion);
            // Defaults are set first, so a version below 12 or a theme code not handled below
            // keeps the system colours.
            MiTheme = MiThemeClassic;
            MobjBackColor = Control.DefaultBackColor;
            MobjForeColor = SystemColors.Control;
            MobjForeColorLight = SystemColors.ControlLight;
            MobjForeColorDark = SystemColors.ControlDark;
            MobjTextColor = SystemColors.ControlText;

            if (ldVersion >= 12)
            {
                // Version 16 formats as "16.0", giving Software\Microsoft\Office\16.0\Common.
                using (RegistryKey lobjKeyMSO = Registry.CurrentUser.OpenSubKey(string.Format(
                "Software\\Microsoft\\Office\\{0:0.0}\\Common", ldVersion), false))
                {
                    if (lobjKeyMSO.GetValueNames().Contains("Theme"))
                    {
                        // The cast needs a DWORD value; any other registry kind throws
                        // InvalidCastException.
                        MiTheme = (int)lobjKeyMSO.GetValue("Theme");
                    }
                    else
                    {
                        MiTheme = MiThemeClassic;
                        // The outer check already holds here, so a missing Theme value always
                        // means Blue.
                        if (ldVersion >= 12)
                        {
                            MiTheme = MiThemeBlue;
                        }
                    }

                    switch (MiTheme)
                    {
                        case MiThemeBlue:
                            MobjBackColor = Color.FromArgb(255, 213, 228, 242);
                            MobjForeColor = Color.FromArgb(255, 107, 160, 209);
                            MobjForeColorLight = Color.FromArgb(255, 185, 210, 234);
                            MobjForeColorDark = Color.FromArgb(255, 87, 149, 204);
                            MobjTextColor = Color.FromArgb(255, 50, 108, 160);
                            break;

                        case MiThemeSilver:
                            MobjBackColor = Color.FromArgb(255, 232, 236, 243);
                            MobjForeColor = Color.FromArgb(255, 158, 162, 161);
                            MobjForeColorLight = Color.FromArgb(255, 200, 206, 205);
                            MobjForeColorDark = Color.FromArgb(255, 128, 133, 131);
                            MobjTextColor = Color.FromArgb(255, 116, 118, 123);
                            break;

                        case MiThemeBlack:
                            MobjBackColor = Color.FromArgb(255, 168, 170, 170);
                            MobjForeColor = Color.FromArgb(255, 83, 83, 83);
                            MobjForeColorLight = Color.FromArgb(255, 188, 190, 190);
                            MobjForeColorDark = Color.FromArgb(255, 148, 150, 150);
                            MobjTextColor = Color.FromArgb(255, 224, 226, 226);
                            break;
                    }

                }
            }


        }

        /// <summary>
        /// Gets the screen display size
        /// </summary>
        /// <param name="PsAppliedDPIKeyName">Name of the applied DPI key</param>
        /// <param name="PsAppliedDPIKey">Applied DPI key</param>
        /// <returns>Returns the string which contains the applied DPPI vlaue</returns>
        private string GetScreenDisplaySize(string PsAppliedDPIKeyName, string PsAppliedDPIKey)
        {
            string lsScreenDisplaySize = string.Empty;

            using (RegistryKey lobjKey = Registry.CurrentUser.OpenSubKey(PsAppliedDPIKeyName, false))
            {
                try
                {
                    // A missing key or value leads to a NullReferenceException, which is caught;
                    // the catch falls back to 96 DPI and logs it.
                    AppliedDPI = (int)lobjKey.GetValue(PsAppliedDPIKey);
                }
                catch (System.Exception p_objException)
                {
                    AppliedDPI = MiDisplaySmaller;
                    Logger.Log(MobjLog, "WELVANIX Intelligent Content Management", "GetScreenDisplaySize", p_objException.ToString(), LogLevel.Error);
                }

                // Any other DPI, e.g. 168, leaves the size as an empty string.
                switch (AppliedDPI)
                {
                    case MiDisplaySmaller:
                        lsScreenDisplaySize = "Smaller";
                        break;
                    case MiDisplayMedium:
                        lsScreenDisplaySize = "Medium";
                        break;
                    case MiDisplayLarger:
                        lsScreenDisplaySize = "Larger";
                        break;
                }
            }

            return lsScreenDisplaySize;
        }
    }
}
