using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using PriteZo.WELVANIX.PAU.Contracts;

namespace PriteZo.WELVANIX.PAU
{
    /// <summary>
    /// This class provides functions to verify installation of Microsoft Office and validate version of Microsoft Office.
    /// </summary>
    public class OfficeAnalyzer : IPrerequisiteAnalyzer
    {
        #region Interface Implementation
        /// <summary>
        /// This list is never cleared. Each call that passes config validation appends exactly one
        /// display name.
        /// </summary>
        List<string> MobjDetectedVersions = new List<string>();

        /// <summary>
        /// Returns collection of all the Microsoft Office versions detected on the machine
        /// </summary>
        public List<string> DetectedVersions
        {
            get
            {
                return MobjDetectedVersions;
            }
        }

        string MsMessage = string.Empty;
        /// <summary>
        /// Returns Message in case checking for prerequisite fails
        /// </summary>
        public string Message
        {
            get
            {
                return MsMessage;
            }
        }

        /// <summary>
        /// This function verifies installation of Microsoft Office and then validates the version of the same.
        /// </summary>
        /// <param name="PobjAppSettings">Collection of strings representing application settings used for validation</param>
        /// <returns>The status of prerequisite check to indicate whether the Microsoft Office is properly installed and valid</returns>
        public Status CheckForPrerequisite(Hashtable PobjAppSettings)
        {
            Status objStatus = Status.Error;
            string sDetectedVersion = string.Empty;

            string sErrorMessage = string.Empty;

            // Both MIN_EXPECTED_VERSION and MAX_EXPECTED_VERSION must be present and non-empty
            // before any detection runs.
            if (IsValidConfigKeys(PobjAppSettings, out sErrorMessage))
            {
                //Reading Values from Config
                string sMinVersion = PobjAppSettings.ContainsKey("MIN_EXPECTED_VERSION") ? PobjAppSettings["MIN_EXPECTED_VERSION"].ToString() : string.Empty;
                string sMaxVersion = PobjAppSettings.ContainsKey("MAX_EXPECTED_VERSION") ? PobjAppSettings["MAX_EXPECTED_VERSION"].ToString() : string.Empty;

                // RegistryCheck catches its own exceptions, so the COM fallback below runs only if
                // an exception escapes it.
                try
                {
                    sDetectedVersion = RegistryCheck(out sErrorMessage);
                }
                catch
                {
                    sDetectedVersion = DetermineOfficeVersion(out sErrorMessage);
                }
                finally
                {
                    // A display name is added even when detection found nothing. An empty version
                    // maps to major 0, which yields an empty name. "16.0.4266.1001" yields "Office
                    // 2016".
                    MobjDetectedVersions.Add(GetOfficeVersionDisplayName(sDetectedVersion));

                    // Evaluated in finally so the status is set on both the registry path and the
                    // COM path.
                    objStatus = IsValidVersion(sDetectedVersion, sMinVersion, sMaxVersion) ? Status.Success : Status.Error;
                }
            }
            else
            {
                MsMessage = sErrorMessage;
            }

            return objStatus;
        }


        /// <summary>
        /// This function verifies the installation of Microsoft Office through registry entries and fetches the version of Microsoft Office installed on the machine
        /// </summary>
        /// <param name="PsErrorMessage">Contains error string set in case of exception</param>
        /// <returns>Version of Microsoft Office installed</returns>
        private string RegistryCheck(out string PsErrorMessage)
        {
            string sDetectedVersion = string.Empty;

            PsErrorMessage = string.Empty;

            try
            {
                // The current-user App Paths entry wins. HKEY_LOCAL_MACHINE is consulted only when
                // the current-user key does not exist at all, not when it exists with an empty
                // value.
                RegistryKey objRegistry = Registry.CurrentUser;
                string sKeyName = string.Empty;


                objRegistry = objRegistry.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\App Paths\winword.exe");

                if (objRegistry != null)
                {
                    // The unnamed default value of an App Paths key holds the full path of the
                    // executable.
                    sKeyName = objRegistry.GetValue(string.Empty, "").ToString();
                }
                else
                {
                    objRegistry = Registry.LocalMachine;

                    if (string.IsNullOrEmpty(sKeyName))
                    {
                        objRegistry = objRegistry.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\App Paths\winword.exe");

                        if (objRegistry != null)
                        {
                            sKeyName = objRegistry.GetValue(string.Empty, "").ToString();
                        }
                    }
                }

                // An empty or nonexistent path produces an empty version, which IsValidVersion
                // treats as a failure.
                sDetectedVersion = GetOfficeVersion(sKeyName);
            }
            catch (Exception objException)
            {
                PsErrorMessage = PsErrorMessage + objException.Message;
            }

            return sDetectedVersion;
        }


        /// <summary>
        /// This function verifies the installation of Microsoft Office through COM invokes and fetches the version of Microsoft Office installed on the machine
        /// </summary>
        /// <param name="PsErrorMessage">Contains error string set in case of exception</param>
        /// <returns>Version of Microsoft Office installed.</returns>
        private string DetermineOfficeVersion(out string PsErrorMessage)
        {
            string sDetectedVersion = string.Empty;

            PsErrorMessage = string.Empty;

            try
            {
                // This starts a Word automation instance through its ProgID. If Word is not
                // registered, the ProgID lookup yields null and CreateInstance throws, which lands
                // in the catch below.
                object WordApp = Activator.CreateInstance(Type.GetTypeFromProgID("Word.Application"));

                // The late-bound Version property returns a short string such as "16.0".
                sDetectedVersion = WordApp.GetType().InvokeMember("Version", System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.InvokeMethod |
                    System.Reflection.BindingFlags.GetField, null, WordApp, null).ToString();

                WordApp = null;
            }
            catch (Exception objException)
            {
                PsErrorMessage = PsErrorMessage + objException.Message;
            }

            return sDetectedVersion;
        }

        /// <summary>
        /// This function extracts the file version for a given path
        /// </summary>
        /// <param name="PsPath">Office application path</param>
        /// <returns>Version of Microsoft Office installed.</returns>
        private string GetOfficeVersion(string PsPath)
        {
            string sDetectedVersion = string.Empty;

            if (File.Exists(PsPath))
            {
                sDetectedVersion = FileVersionInfo.GetVersionInfo(PsPath).FileVersion;
            }

            return sDetectedVersion;
        }

        /// <summary>
        /// This function returns the Major version of the Office based on the passed version.
        /// </summary>
        /// <param name="PsOfficeMajorVersion">Office Version</param>
        /// <returns>Major version of the Microsoft Offce</returns>
        private string GetOfficeVersionDisplayName(string PsOfficeMajorVersion)
        {
            // A blank version is mapped to "0" so the integer conversion below gets a number.
            if (string.IsNullOrEmpty(PsOfficeMajorVersion.Trim()))
            {
                PsOfficeMajorVersion = "0";
            }

            // Only the major part is kept. For example, "16.0.4266.1001" becomes "16".
            PsOfficeMajorVersion = PsOfficeMajorVersion.Split('.')[0];

            // A non-numeric major part throws FormatException here.
            int iDetectedVersion = Convert.ToInt32(PsOfficeMajorVersion);

            string sDetectedVersion = string.Empty;

            // Majors not listed, such as 0 or 13, produce an empty display name.
            if (iDetectedVersion == 7)
            { sDetectedVersion = "Office 95"; }
            else if (iDetectedVersion == 8)
            { sDetectedVersion = "Office 97"; }
            else if (iDetectedVersion == 9)
            { sDetectedVersion = "Office 2000"; }
            else if (iDetectedVersion == 10)
            { sDetectedVersion = "Office 2002"; }
            else if (iDetectedVersion == 11)
            { sDetectedVersion = "Office 2003"; }
            else if (iDetectedVersion == 12)
            { sDetectedVersion = "Office 2007"; }
            else if (iDetectedVersion == 14)
            { sDetectedVersion = "Office 2010"; }
            else if (iDetectedVersion == 15)
            { sDetectedVersion = "Office 2013"; }
            else if (iDetectedVersion == 16)
            { sDetectedVersion = "Office 2016"; }

            return sDetectedVersion;
        }

        /// <summary>
        /// This function validates if the given expected version of the Microsoft Office is installed on the machine
        /// </summary>
        /// <param name="PsDetectedVersion">Version of Microsoft Office installed on the machine</param>
        /// <param name="PsExpectedMinVersion">Minimum required version of Microsoft Office</param>
        /// <param name="PsExpectedMaxVersion">Maximum required version of Microsoft Office</param>
        /// <returns>True if the installed version is valid and false if it is not of the required version</returns>
        private bool IsValidVersion(string PsDetectedVersion, string PsExpectedMinVersion, string PsExpectedMaxVersion)
        {
            bool bStatus = false;

            try
            {
                // If any of the three strings is empty, the result is false.
                if (!string.IsNullOrEmpty(PsDetectedVersion) && !string.IsNullOrEmpty(PsExpectedMinVersion) && !string.IsNullOrEmpty(PsExpectedMaxVersion))
                {
                    // The text after the first space is dropped. The Version constructor needs two
                    // to four numeric parts, so a bare "16" throws, and the catch shows the
                    // message.
                    Version objVersion = new Version(PsDetectedVersion.Split(' ')[0]);
                    Version objExpectedMinVersion = new Version(PsExpectedMinVersion);
                    Version objExpectedMaxVersion = new Version(PsExpectedMaxVersion);

                    // Only Major is compared, and both bounds are inclusive. With min "14.0" and
                    // max "16.0", detected "15.0.4569.1506" passes. Minor and build are ignored.
                    if (objVersion.Major >= objExpectedMinVersion.Major && objVersion.Major <= objExpectedMaxVersion.Major)
                    {
                        bStatus = true;
                    }
                }
            }
            catch (Exception objException)
            {
                MessageBox.Show(objException.Message, "Prerequisite Analyzer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return bStatus;
        }


        /// <summary>
        /// Checks if the App Settings keys required for the Prerequisite exist and are configured.
        /// </summary>
        /// <param name="PobjProperties">Collection of strings representing application settings used for validation</param>
        /// <param name="PsMessage">Message to be displayed to the user if the data is not validated</param>
        /// <returns>True if the keys exist and are configured and False otherwise.</returns>
        private bool IsValidConfigKeys(Hashtable PobjProperties, out string PsMessage)
        {
            bool status = true;
            PsMessage = string.Empty;

            // Both keys are checked, so the message lists every missing key, concatenated without
            // a separator.
            if (!PobjProperties.ContainsKey("MIN_EXPECTED_VERSION") || string.IsNullOrEmpty(PobjProperties["MIN_EXPECTED_VERSION"].ToString()))
            {
                PsMessage += string.Format("Key {0} is not present or not configured properly.", "MIN_EXPECTED_VERSION");
                status = false;
            }

            if (!PobjProperties.ContainsKey("MAX_EXPECTED_VERSION") || string.IsNullOrEmpty(PobjProperties["MAX_EXPECTED_VERSION"].ToString()))
            {
                PsMessage += string.Format("Key {0} is not present or not configured properly.", "MAX_EXPECTED_VERSION");
                status = false;
            }

            return status;
        }


        #endregion
    }
}
