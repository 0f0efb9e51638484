using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using PriteZo.WELVANIX.PAU.Contracts;

namespace PriteZo.WELVANIX.PAU
{
    /// <summary>
    /// This class provides functions to verify installation of and validate version of .NET Framework.
    /// </summary>
    public class NetFrameworkAnalyzer : IPrerequisiteAnalyzer
    {
        #region Interface Implementation

        /// <summary>
        /// Stays unassigned until a registry scan in CheckForPrerequisite runs without throwing.
        /// The Environment.Version fallback in its catch block does not set it.
        /// </summary>
        List<string> MobjDetectedVersions;
        /// <summary>
        /// Returns collection of all the .NET Framework versions detected on the machine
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
        /// This function verifies installation of .NET Framework and then validates the version of the same.
        /// </summary>
        /// <param name="PobjAppSettings">Collection of strings representing application settings used for validation</param>
        /// <returns>The status of prerequisite check to indicate whether the .NET Framework is properly installed and valid</returns>
        public Status CheckForPrerequisite(Hashtable PobjAppSettings)
        {
            // A fresh list on each call, so versions from an earlier run are not carried over.
            List<string> lstDetectedVersions = new List<string>();

            Status objStatus = Status.Error;

            // Reset here because the key loop below stops querying once this holds any text.
            MsMessage = string.Empty;

            string sErrorMessage = string.Empty;

            // Without a non-empty EXPECTED_VERSION_NUMBER nothing is scanned, and the result stays
            // Error with the key named in Message.
            if (IsValidConfigKeys(PobjAppSettings, out sErrorMessage))
            {
                string sMinVersion = PobjAppSettings.ContainsKey("EXPECTED_VERSION_NUMBER") ? PobjAppSettings["EXPECTED_VERSION_NUMBER"].ToString() : string.Empty;

                try
                {
                    // The v4 key is scanned first, then the NDP root. The root also contains v4,
                    // so the same versions can be reached twice; the Contains checks in
                    // RegistryCheck drop the repeats.
                    string[] sKeyName = new string[2];
                    sKeyName[0] = "SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\";
                    sKeyName[1] = "SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\";

                    for (int iIndex = 0; iIndex < sKeyName.Length; iIndex++)
                    {
                        // Once one key reports an error, the remaining keys are skipped.
                        if (string.IsNullOrEmpty(MsMessage))
                        {
                            RegistryCheck(sKeyName[iIndex], lstDetectedVersions, out sErrorMessage);

                            MsMessage += sErrorMessage;
                        }
                    }

                    //sorting the values in ascending order
                    lstDetectedVersions.Sort((LsFirstValue, LsSecondValue) =>
                    {
                        return LsFirstValue.CompareTo(LsSecondValue);
                    });

                    MobjDetectedVersions = lstDetectedVersions;
                }
                catch
                {
                    // RegistryCheck catches its own exceptions, so this runs only when something
                    // else in the try block throws. Environment.Version is the version of the CLR
                    // running this process, such as 4.0.30319.42000, not an installed framework
                    // release.
                    lstDetectedVersions.Add(EnvironmentCheck(out sErrorMessage));

                    MsMessage += sErrorMessage;
                }
                finally
                {
                    // Evaluated in finally so a status is set on both the registry path and the
                    // fallback path.
                    objStatus = IsValidVersion(lstDetectedVersions, sMinVersion) ? Status.Success : Status.Error;
                }
            }
            else
            {
                MsMessage = sErrorMessage;
            }

            return objStatus;
        }


        /// <summary>
        /// Gets the version number of the .NET Framework using enironment variables from the system
        /// </summary>
        /// <param name="PsErrorMessage">Error message to be returned in case of any exceptions</param>
        /// <returns>.NET Framework installed on the machine</returns>
        private string EnvironmentCheck(out string PsErrorMessage)
        {
            string sDetectedVersion = string.Empty;

            PsErrorMessage = string.Empty;

            try
            {
                sDetectedVersion = (Environment.Version).ToString();
            }
            catch (Exception objException)
            {
                PsErrorMessage = objException.Message;
            }

            return sDetectedVersion;
        }


        /// <summary>
        /// Performs registry check to detect the version of the .NET Framework installed on the machine
        /// </summary>
        /// <param name="PsRegistryKeyName">Registry key to find the installation details of the .NET Framework</param>
        /// <param name="PobjDetectedVersions">Detected version of the .NET Framework installed on the machine</param>
        /// <param name="PsErrorMessage">Error message to be returned in case of any exceptions</param>
        /// <returns>.NET Framework installed on the machine</returns>
        private List<string> RegistryCheck(string PsRegistryKeyName, List<string> PobjDetectedVersions, out string PsErrorMessage)
        {
            PsErrorMessage = string.Empty;

            try
            {
                // HKEY_LOCAL_MACHINE on the local machine, in the registry view that matches this
                // process's bitness (Mono has no OpenRemoteBaseKey).
                using (RegistryKey ndpKey = Registry.LocalMachine.OpenSubKey(PsRegistryKeyName))
                {
                    string sVersionNumber = string.Empty;

                    if (ndpKey != null)
                    {
                        foreach (string sVersionKeyName in ndpKey.GetSubKeyNames())
                        {
                            using (RegistryKey objRegistryKey = ndpKey.OpenSubKey(sVersionKeyName, false))
                            {
                                // A subkey with Install set to 1 counts as a version in itself.
                                // Otherwise its child keys are examined one level deeper. ToString
                                // lets a numeric or a string value of 1 match.
                                if (objRegistryKey != null && objRegistryKey.GetValue("Install", "").ToString().Equals("1"))
                                {
                                    sVersionNumber = GetVersionNumber(objRegistryKey);

                                    // This mutates the caller's list in place and keeps each
                                    // version string only once.
                                    if (!PobjDetectedVersions.Contains(sVersionNumber))
                                    {
                                        PobjDetectedVersions.Add(sVersionNumber);
                                    }
                                }
                                else if (objRegistryKey != null)
                                {
                                    foreach (string sProfileKeyName in objRegistryKey.GetSubKeyNames())
                                    {
                                        using (RegistryKey objProfileRegistryKey = objRegistryKey.OpenSubKey(sProfileKeyName, false))
                                        {
                                            if (objProfileRegistryKey != null && objProfileRegistryKey.GetValue("Install", "").ToString().Equals("1"))
                                            {
                                                sVersionNumber = GetVersionNumber(objProfileRegistryKey);

                                                if (!PobjDetectedVersions.Contains(sVersionNumber))
                                                {
                                                    PobjDetectedVersions.Add(sVersionNumber);
                                                }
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
                // An exception ends the scan of this key. Versions added before it stay in the
                // list.
                PsErrorMessage = objException.Message;
            }

            return PobjDetectedVersions;
        }


        /// <summary>
        /// Gets the version number from the machine given the registry key is not null
        /// </summary>
        /// <param name="PobjRegistryKey">Registry key to find the installation details of the .NET Framework</param>
        /// <returns>Version of the .NET Framework installed on the machine</returns>
        private string GetVersionNumber(RegistryKey PobjRegistryKey)
        {
            string sVersionNumber = string.Empty;

            string sSPValue = string.Empty;
            // A missing Version gives an empty string, and SP is then not read. For example,
            // Version "3.5.30729.4926" with SP "1" becomes "3.5.30729.4926  SP1", with two spaces.
            string sVersionValue = PobjRegistryKey.GetValue("Version", "").ToString();

            if (sVersionValue != "")
            {
                sSPValue = PobjRegistryKey.GetValue("SP", "").ToString();
            }

            if (!string.IsNullOrEmpty(sSPValue) && !string.IsNullOrEmpty(sVersionValue))
            {
                sVersionNumber = sVersionValue + "  SP" + sSPValue;
            }
            else
            { sVersionNumber = sVersionValue; }
            return sVersionNumber;
        }


        /// <summary>
        /// This function validates if the given expected version of the .NET Framework is installed on the machine
        /// </summary>
        /// <param name="PobjDetectedVersions">Version of the .NET Framework installed on the machine</param>
        /// <param name="PsExpectedVersion">Minimum required version of the .NET Framework</param>
        /// <returns>True if the installed version is valid and false if it is not of the required version</returns>
        private bool IsValidVersion(List<string> PobjDetectedVersions, string PsExpectedVersion)
        {
            bool bStatus = false;

            try
            {
                foreach (string sDetectedVersion in PobjDetectedVersions)
                {
                    // This is a case-insensitive prefix match. Expected "3.5" accepts
                    // "3.5.30729.4926  SP1" and any other string that begins with "3.5".
                    // A detected version numerically at or above the expected one is also accepted.
                    if (sDetectedVersion.StartsWith(PsExpectedVersion, StringComparison.OrdinalIgnoreCase) || IsAtLeastVersion(sDetectedVersion, PsExpectedVersion))
                    {
                        bStatus = true;
                        break;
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
        /// Compares the dotted numeric parts before the first space; false if either is not numeric.
        /// </summary>
        private static bool IsAtLeastVersion(string PsDetectedVersion, string PsMinVersion)
        {
            string[] sDetectedParts = PsDetectedVersion.Trim().Split(' ')[0].Split('.');
            string[] sMinParts = PsMinVersion.Trim().Split(' ')[0].Split('.');

            for (int iIndex = 0; iIndex < Math.Max(sDetectedParts.Length, sMinParts.Length); iIndex++)
            {
                int iDetected = 0;
                int iMin = 0;
                if (iIndex < sDetectedParts.Length && !int.TryParse(sDetectedParts[iIndex], out iDetected)) return false;
                if (iIndex < sMinParts.Length && !int.TryParse(sMinParts[iIndex], out iMin)) return false;
                if (iDetected != iMin) return iDetected > iMin;
            }

            return true;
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

            // A missing key, or a value that renders as an empty string, fails validation.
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
