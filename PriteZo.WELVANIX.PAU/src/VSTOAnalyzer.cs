using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using PriteZo.WELVANIX.PAU.Contracts;

namespace PriteZo.WELVANIX.PAU
{
    /// <summary>
    /// This class provides functions to verify installation of VSTO Runtime and validate version of VSTO Runtime.
    /// </summary>
    public class VSTOAnalyzer : IPrerequisiteAnalyzer
    {

        #region Interface Implementation

        /// <summary>
        /// This list is replaced by each registry pass rather than appended to.
        /// </summary>
        List<string> MobjDetectedVersions = new List<string>();

        /// <summary>
        /// Returns collection of all the VSTO versions detected on the machine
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
        /// This function verifies installation of VSTO and then validates the version of the same.
        /// </summary>
        /// <param name="PobjAppSettings">Collection of strings representing application settings used for validation</param>
        /// <returns>The status of prerequisite check to indicate whether the VSTO is properly installed and valid</returns>
        public Status CheckForPrerequisite(Hashtable PobjAppSettings)
        {
            Status objStatus = Status.Error;

            string sExpectedVersion = string.Empty;
            string sErrorMessage = string.Empty;

            if (IsValidConfigKeys(PobjAppSettings, out sErrorMessage))
            {
                try
                {
                    // Read inside the try block so a failure here still reaches the finally
                    // evaluation.
                    sExpectedVersion = PobjAppSettings.ContainsKey("EXPECTED_VERSION_NUMBER") ? PobjAppSettings["EXPECTED_VERSION_NUMBER"].ToString() : string.Empty;

                    MobjDetectedVersions = RegistryCheck("SOFTWARE{0}Microsoft\\VSTO Runtime Setup\\", out sErrorMessage);

                    // Message is appended to, not reset, so repeated calls accumulate text.
                    MsMessage += sErrorMessage;
                }
                catch (Exception objExeption)
                {
                    MessageBox.Show(objExeption.Message, "Prerequisite Analyzer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Compares display names, such as "VSTO 4.0", rather than raw version numbers.
                    objStatus = IsValidVersion(MobjDetectedVersions, sExpectedVersion) ? Status.Success : Status.Error;
                }
            }
            else
            {
                MsMessage = sErrorMessage;
            }

            return objStatus;
        }


        /// <summary>
        /// Performs registry check to detect the version of the VSTO installed on the machine
        /// </summary>
        /// <param name="PsRegistryKeyName">Registry key to find the installation details of the VSTO</param>
        /// <param name="PsErrorMessage">Error message to be returned in case of any exceptions</param>
        /// <returns>VSTOs found installed on the machine</returns>
        private List<string> RegistryCheck(string PsRegistryKeyName, out string PsErrorMessage)
        {
            string sDetectedVersion = string.Empty;
            PsErrorMessage = string.Empty;

            // A 64-bit process sees the native view, so the 32-bit registration is addressed
            // through Wow6432Node. A 32-bit process is redirected there automatically and uses the
            // plain path.
            string sWow6432 = IntPtr.Size == 8 ? "\\Wow6432Node\\" : "\\";
            string sRegistryKeyName = string.Format("SOFTWARE{0}Microsoft\\VSTO Runtime Setup\\", sWow6432);

            List<string> lstDetectedVersions = new List<string>();

            try
            {
                using (RegistryKey vstoKey = Registry.LocalMachine.OpenSubKey(sRegistryKeyName, false))
                {
                    if (vstoKey != null)
                    {
                        foreach (string sVersionKeyName in vstoKey.GetSubKeyNames())
                        {
                            using (RegistryKey objRegistryKey = vstoKey.OpenSubKey(sVersionKeyName, false))
                            {
                                // A subkey with Install set to 1 counts directly. Otherwise its
                                // child keys are examined one level deeper.
                                if (objRegistryKey != null && objRegistryKey.GetValue("Install", "").ToString().Equals("1"))
                                {
                                    sDetectedVersion = objRegistryKey.GetValue("Version", "").ToString();

                                    // Duplicates are not removed here. For example, Version
                                    // "10.0.60910" is added as "VSTO 4.0".
                                    lstDetectedVersions.Add(GetVSTODisplayName(sDetectedVersion));
                                }
                                else if (objRegistryKey != null)
                                {
                                    foreach (string sProfileKeyName in objRegistryKey.GetSubKeyNames())
                                    {
                                        using (RegistryKey objProfileRegistryKey = objRegistryKey.OpenSubKey(sProfileKeyName, false))
                                        {
                                            if (objProfileRegistryKey != null && objProfileRegistryKey.GetValue("Install", "").ToString().Equals("1"))
                                            {
                                                sDetectedVersion = objProfileRegistryKey.GetValue("Version", "").ToString();

                                                lstDetectedVersions.Add(GetVSTODisplayName(sDetectedVersion));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception objException)
            {
                // An exception ends the scan. Names added before it are still returned.
                PsErrorMessage = objException.Message;
            }

            return lstDetectedVersions;
        }


        /// <summary>
        /// This function is used to get the display version name of the VSTO Runtime based on the version number
        /// </summary>
        /// <param name="PsDetectedVersion">Version of VSTO installed on the machine</param>
        /// <returns>Version of VSTO Runtime installed on the machine in string format to be displayed to the user</returns>
        private string GetVSTODisplayName(string PsDetectedVersion)
        {
            string sDisplayName = string.Empty;

            // Major "10" maps to "VSTO 4.0" and major "9" maps to "VSTO 3.0". Any other string is
            // returned unchanged, and an empty string stays empty.
            if (PsDetectedVersion.Split('.')[0].Equals("10"))
            {
                sDisplayName = "VSTO 4.0";
            }
            else if (PsDetectedVersion.Split('.')[0].Equals("9"))
            {
                sDisplayName = "VSTO 3.0";
            }
            else
            {
                sDisplayName = PsDetectedVersion;
            }

            return sDisplayName;
        }


        /// <summary>
        /// This function validates if the given expected version of the VSTO Runtime is installed on the machine
        /// </summary>
        /// <param name="PobjDetectedVersions">Version of VSTO Runtime installed on the machine</param>
        /// <param name="PsExpectedVersion">Required version of VSTO Runtime</param>
        /// <returns>True if the installed version is valid and false if it is not of the required version</returns>
        private bool IsValidVersion(List<string> PobjDetectedVersions, string PsExpectedVersion)
        {
            bool bStatus = false;

            // The expected value goes through the same mapping, so config "10.0" becomes "VSTO
            // 4.0". Config "VSTO 4.0" has major part "VSTO 4", so it is returned as is and also
            // matches.
            string sExpectedVersion = GetVSTODisplayName(PsExpectedVersion);

            foreach (string sDetectedVersion in PobjDetectedVersions)
            {
                // This is a case-insensitive prefix match against each detected display name.
                if (sDetectedVersion.StartsWith(sExpectedVersion, StringComparison.OrdinalIgnoreCase))
                {
                    bStatus = true;
                    break;
                }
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

            // A missing key, or a value that renders as an empty string, fails validation, and the
            // message names the key.
            if (!PobjProperties.ContainsKey("EXPECTED_VERSION_NUMBER") || string.IsNullOrEmpty(PobjProperties["EXPECTED_VERSION_NUMBER"].ToString()))
            {
                PsMessage += string.Format("Key {0} is not present or not configured properly.", "EXPECTED_VERSION_NUMBER");
                status = false;
            }

            return status;
        }

        #endregion
    }
}
