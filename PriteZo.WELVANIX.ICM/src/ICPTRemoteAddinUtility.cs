using System;
using System.Collections.Generic;
using System.Linq;
using PriteZo.WELVANIX.Common.DataContracts.Utils;
using PriteZo.WELVANIX.Framework.Client.Utils;
using Serializer = PriteZo.WELVANIX.Common.Library.Utils.Serializer;
using PriteZo.WELVANIX.ICM.Properties;
using log4net;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Common.DataContracts.Models;
using System.Reflection;
using Application = Microsoft.Office.Interop.Word.Application;
using COMAddIn = Microsoft.Office.Core.COMAddIn;

namespace PriteZo.WELVANIX.ICM
{
    /// <summary>
    /// Static helpers that reach companion add-ins through Word's COMAddIns collection and the
    /// shared ICPTRemoteAddin interface.
    /// </summary>
    public class ICPTRemoteAddinUtility
    {
        #region Declarations

        private static readonly ILog MobjLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Methods

        /// <summary>
        /// Utility method to get Remote Addin Interface object using ProgId.
        /// </summary>
        /// <param name="PobjWordTopicApplication">Desktop application object</param>
        /// <param name="PsAddingProgID">ProgId of Addin.</param>
        /// <returns>Instance of remote addin object</returns>
        public static ICPTRemoteAddin GetAddinInterfaceObject(Application PobjWordTopicApplication, string PsAddingProgID)
        {
            ICPTRemoteAddin objICPTRemoteAddin = null;
            foreach (COMAddIn addIn in PobjWordTopicApplication.COMAddIns)
            {
                // Each add-in is tried in its own try block, so one add-in that fails to load or
                // cast is logged at debug level and the search moves on.
                try
                {
                    // This is a substring match, so the first add-in whose ProgId contains the
                    // given text wins. Null is returned if none match.
                    if (addIn.ProgId.Contains(PsAddingProgID))
                    {
                        objICPTRemoteAddin = (ICPTRemoteAddin)addIn.Object;
                        break;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.Get_Remote_Data_Objects, ex.ToString(), LogLevel.DEBUG);
                }
            }
            return objICPTRemoteAddin;
        }

        /// <summary>
        /// Utility method to get List of Remote Addin Interface ProgIds.
        /// </summary>
        /// <param name="PobjWordTopicApplication">Desktop application object</param>
        /// <returns>List of Remote add in ProgIds</returns>
        public static List<string> GetAddinInterfaceObjectIdCollection(Application PobjWordTopicApplication)
        {
            List<string> result = new List<string>();
            foreach (COMAddIn addIn in PobjWordTopicApplication.COMAddIns)
            {
                try
                {
                    // Checks for Connected Sections addin
                    if (addIn.ProgId.Contains("WELVANIX") && !addIn.ProgId.Contains("PriteZo.WELVANIX.ICM") && addIn.Object is ICPTRemoteAddin)
                    {
                        result.Add(addIn.ProgId);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.Get_Addin_Interface_Object, ex.ToString(), LogLevel.DEBUG);
                }
            }
            return result;
        }

        /// <summary>
        /// Updates advanced settings in remote addin after saving from preferences window.
        /// </summary>
        /// <param name="PobjWordTopicApplication">Application object</param>
        /// <param name="PobjAdvancedSettings">advanced settings collection</param>
        public static void UpdateRemoteSettings(Application PobjWordTopicApplication, List<UserPreference> PobjAdvancedSettings)
        {
            foreach (COMAddIn addIn in PobjWordTopicApplication.COMAddIns)
            {
                try
                {
                    // Checks for Connected Sections addin
                    if (addIn.ProgId.Contains("WELVANIX") && !addIn.ProgId.Contains("PriteZo.WELVANIX.ICM"))
                    {
                        // Serialization runs again for each matching add-in. A serialization
                        // failure is logged like a call failure, and the loop continues.
                        string preferences = Serializer.Serialize(PobjAdvancedSettings);
                        ((ICPTRemoteAddin)addIn.Object)?.UpdateAdvancedSettings(preferences);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Resources.Update_Remote_Settings, ex.ToString(), LogLevel.DEBUG);
                }
            }
        }

        /// <summary>
        /// method to check if version is greater than or equal to given version
        /// </summary>
        /// <param name="PobjCPTRemoteAddin">remote ICPTRemoteAddin interface</param>
        /// <param name="PiMajorVersionToCompare">major version to compare</param>
        /// <returns>indicates if version is above or equal to PiMajorVersionToCompare version</returns>
        public static bool IsRemoteAddinVersionCompatible(ICPTRemoteAddin PobjCPTRemoteAddin, int PiMajorVersionToCompare)
        {
            bool compatible = false;
            if (Convert.ToInt32(PobjCPTRemoteAddin.Version.Substring(0, PobjCPTRemoteAddin.Version.IndexOf('.'))) >= PiMajorVersionToCompare)
            {
                compatible = true;
            }
            return compatible;
        }

        #endregion
    }
}
