using log4net;
using Microsoft.Practices.Unity;
using Microsoft.Office.Interop.Word;
using System.Linq.Expressions;
using System.Windows.Forms;
using PriteZo.WELVANIX.Common.DataContracts;
using PriteZo.WELVANIX.Common.Library;
using PriteZo.WELVANIX.Framework.Client;
using PriteZo.WELVANIX.Framework.ClientControls;
using System.Reflection;
using PriteZo.WELVANIX.ICM.Model;

namespace PriteZo.WELVANIX.ICM
{
    public partial class frmImportProfiles : Form
    {
        /// <summary>
        /// A static read-only instance of logger to write entries in the log file.
        /// </summary>
        private static readonly ILog MobjLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// This method identifies the Profile
        /// </summary>

        #region CheckSelectedProfileName
        private bool CheckSelectedProfileName(ImportProfile LobjImportProfile)
        {
            // Compares with string ==, so the match is ordinal and case-sensitive; throws if
            // nothing is selected, since SelectedValue is then null.
            return (cbProfiles.SelectedValue.ToString() == LobjImportProfile.Name);
        }
        #endregion

        #region ProfileNameFilterCondition
        private bool ProfileNameFilterCondition(ImportProfile LobjProfileName)
        {
            // Same test as CheckSelectedProfileName with the operands swapped; a null profile Name
            // yields false here.
            if (LobjProfileName.Name == cbProfiles.SelectedValue.ToString())
            {
                return true;
            }
            else
                return false;
        }
        #endregion

        /// <summary>
        /// This method disables the buttons during processing
        /// </summary>

        #region DisableButtons
        private void DisableButtons()
        {
            // The title-bar cancel is hidden, not disabled; every path that ends an import must
            // call EnableButtons, or close, start and cancel stay unusable.
            ucTitleBar.CancelButton.Visible = false;
            btnClose.Enabled = false;
            btnStart.Enabled = false;
        }
        #endregion

        /// <summary>
        /// This method enables the buttons after processing
        /// </summary>

        #region EnableButtons
        private void EnableButtons()
        {
            ucTitleBar.CancelButton.Visible = true;
            btnClose.Enabled = true;
            btnStart.Enabled = true;
        }
        #endregion
    }
}
