/*
 * Matches export profiles against the profile chosen in the cbProfiles combo box, and switches the
 * title bar cancel button together with the close and start buttons. Calling DisableBackButton
 * then EnableBackButton leaves those three controls as they were set before.
 */
namespace PriteZo.WELVANIX.ICM
{
    using System.Reflection;
    using System.Windows.Forms;
    using log4net;
    using PriteZo.WELVANIX.Framework.Client.Utils;
    using PriteZo.WELVANIX.ICM.Model;
    using PriteZo.WELVANIX.ICM.Properties;

    /// <summary>
    /// frmExportProfiles
    /// </summary>
    public partial class frmExportProfiles : Form
    {
        /// <summary>
        /// One logger shared by all instances of the form, named after its type.
        /// </summary>
        private static readonly ILog MobjLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// True only when the selected value's text equals the profile name exactly. The ==
        /// comparison is ordinal and case-sensitive, and a null SelectedValue makes ToString throw.
        /// </summary>
        bool Check_SelectedProfileName(ExportProfile LobjExportProfile)
        {
            if (cbProfiles.SelectedValue.ToString() == LobjExportProfile.Name)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same test as Check_SelectedProfileName.
        /// </summary>
        bool check_Profile_name(ExportProfile LobjExportProfile)
        {
            if (cbProfiles.SelectedValue.ToString() == LobjExportProfile.Name)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same test as Check_SelectedProfileName.
        /// </summary>
        bool Compare_Profile_name(ExportProfile LobjExportProfile)
        {
            if (cbProfiles.SelectedValue.ToString() == LobjExportProfile.Name)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// DisableBackButton
        /// </summary>
        void DisableBackButton()
        {
            // The cancel button is hidden rather than disabled, while close and start stay visible
            // but disabled.
            ucTitleBar.CancelButton.Visible = false;
            btnClose.Enabled = false;
            btnStart.Enabled = false;
        }

        /// <summary>
        /// EnableBackButton
        /// </summary>
        void EnableBackButton()
        {
            ucTitleBar.CancelButton.Visible = true;
            btnClose.Enabled = true;
            btnStart.Enabled = true;
        }
    }

}
