/*
 * Central store of shared string constants: registry key paths and value names for .NET Framework,
 * Word and VSTO checks, configuration key names, user-facing status and error texts, source-type
 * labels, Office and VSTO display names, and handler names held as text; two entries are format
 * strings with a {0} placeholder.
 */
namespace PriteZo.WELVANIX.PAU
{
    public class Constants
    {
        public const string MsMESSAGEBOX_CAPTION = "Prerequisite Analyzer";

        /// <summary>
        /// Referring to the const fields declared further down is valid because consts are
        /// compile-time values; readonly fixes only the array reference, so its elements can still
        /// be reassigned.
        /// </summary>
        public static readonly string[] MS_DEFAULT_SOURCE_TYPES = new string[]
        {
            Ms_SOURCE_TYPE_SHAREPOINT,
            Ms_SOURCE_TYPE_SHAREPOINT_ONLINE
        };

        /// <summary>
        /// The v4 key sits under the NDP root from the next line; both end in a backslash, so a
        /// subkey name can be appended directly.
        /// </summary>
        public const string MsNET_FRAMEWORK45_REGISTRY_KEY_NAME = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\";
        public const string MsNET_FRAMEWORK_REGISTRY_KEY_NAME = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\";
        public const string MsWINWORD_REGISTRY_KEY_NAME = @"Software\Microsoft\Windows\CurrentVersion\App Paths\winword.exe";
        /// <summary>
        /// The format has no separator after SOFTWARE, so the value given for {0} must supply its
        /// own backslashes: formatting with "\" yields SOFTWARE\Microsoft\VSTO Runtime Setup\.
        /// </summary>
        public const string MsFORMAT_VSTO_REGISTRY_KEY_NAME = @"SOFTWARE{0}Microsoft\VSTO Runtime Setup\";
        /// <summary>
        /// Value names read beneath the keys above, not subkey paths.
        /// </summary>
        public const string MsREGISTRY_KEY_NAME_INSTALL = "Install";
        public const string MsREGISTRY_KEY_NAME_VERSION = "Version";
        public const string MsREGISTRY_KEY_NAME_SP = "SP";

        /// <summary>
        /// Names of configuration entries holding version expectations, distinct from the registry
        /// names above.
        /// </summary>
        public const string MsKEY_EXPECTED_VERSION_NUMBER = "EXPECTED_VERSION_NUMBER";
        public const string MsKEY_EXPECTED_VERSION_DISPLAY_NAME = "EXPECTED_VERSION_DISPLAY_NAME";
        public const string MsKEY_MIN_EXPECTED_VERSION = "MIN_EXPECTED_VERSION";
        public const string MsKEY_MAX_EXPECTED_VERSION = "MAX_EXPECTED_VERSION";

        public const string DefaultSelection = "Select";

        public const string SharePoint_Connection_Not_Established = "A connection to SharePoint cannot be established. Please check that the URL is correct and that you can connect to the applicable SharePoint site via a web browser.";
        public const string SharePoint_Invalid_Credentials = "The sign-in name and/or password does not match the one in the global account system. Please try again.";
        /// <summary>
        /// Like the fragments at 44 and 45, this has no leading capital or closing full stop, so it
        /// can only match a longer message by substring, not by equality.
        /// </summary>
        public const string Internet_Not_Available = "underlying connection was closed";
        public const string Ms_SOURCE_TYPE_NETWORK_LOCATION = "Network Location";
        public const string Ms_SOURCE_TYPE_SHAREPOINT = "SharePoint";
        public const string Ms_SOURCE_TYPE_SHAREPOINT_ONLINE = "SharePoint Online";
        public const string Ms_SSL_ERROR_MESSAGE = "The request was aborted: Could not create SSL/TLS secure channel.";
        /// <summary>
        /// The single quotes are part of the string and appear wherever it is shown.
        /// </summary>
        public const string Ms_SSL_NEW_ERROR_MESSAGE = "'Sorry, the connection to SharePoint was not successful due to a certificate issue'";
        public const string Ms_Connecting_Status = "Connecting..";
        public const string Ms_Connected_Status = "Connected";
        public const string Ms_Error_Status = "Error";

        public const string Ms_Enter_Url = "Please enter URL";
        public const string Ms_Select_IT_Library = "Please select the instructional text library";
        public const string Ms_Select_Content_Library = "Please select the Content library";
        public const string Ms_Invalid_Credentials = "sign-in name or password does not match";
        public const string Ms_Remote_Error = "remote name could not be resolved";
        public const string Ms_Unable_To_Connect = "Unable to connect";

        public const string Ms_DocumentLibrary = "DocumentLibrary";

        public const string Ms_Ready_Status = "Ready";

        public const string Ms_Prerequisites = "Prerequisites";
        public const string Ms_Message = "Message";
        public const string Ms_Status = "Status";
        /// <summary>
        /// Formatting with MsKEY_MIN_EXPECTED_VERSION gives "Key MIN_EXPECTED_VERSION is not
        /// present or not configured properly."
        /// </summary>
        public const string Ms_Key_Not_Configured = "Key {0} is not present or not configured properly.";
        /// <summary>
        /// COM ProgID of Word's automation object.
        /// </summary>
        public const string Ms_Word_Application = "Word.Application";

        public const string Ms_Office_95 = "Office 95";
        public const string Ms_Office_97 = "Office 97";
        public const string Ms_Office_2000 = "Office 2000";
        public const string Ms_Office_2002 = "Office 2002";
        public const string Ms_Office_2003 = "Office 2003";
        public const string Ms_Office_2007 = "Office 2007";
        public const string Ms_Office_2010 = "Office 2010";
        public const string Ms_Office_2013 = "Office 2013";
        public const string Ms_Office_2016 = "Office 2016";

        public const string Ms_VSTO_4_0 = "VSTO 4.0";
        public const string Ms_VSTO_3_0 = "VSTO 3.0";

        public const string Ms_Configuration = "Configurations";

        /// <summary>
        /// Handler method names stored as text, so they do not follow a rename of those methods.
        /// </summary>
        public const string Ms_CbExpandCollapse_CheckedChanged = "cbExpandCollapse_CheckedChanged";
        public const string Ms_PnlTitle_MouseMove = "pnlTitle_MouseMove";
    }
}
