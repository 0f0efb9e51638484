/*
 * Collects items the user types into a grid and adds each one, as a child item, under the wizard
 * node given at construction. Save keeps only rows with both a title and a content, warns if there
 * are none, hands each row to the wizard control, then marks the tree changed and closes with OK.
 * Close asks for confirmation only while filled rows exist. Dragging the title panel moves the
 * window.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Forms.WizardModel;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.ICM.Properties;
using Variable = PriteZo.WELVANIX.ICM.Model.Variable;

namespace PriteZo.WELVANIX.ICM.Forms
{
    /// <summary>
    /// Lets the user type items (title and content) that are not in the library and adds them
    /// under the wizard node they right-clicked, as the wizard adds library items.
    /// </summary>
    public partial class frmCustomItem : Form
    {
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HTCAPTION = 0x2;
        private static readonly ILog MobjLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private ucWizard MobjWizardControl;
        private WizardData MobjParentItem;

        /// <summary>Name of the wizard, shown in the tool tips.</summary>
        public string MsWizardName;

        public frmCustomItem(ucWizard PobjWizardControl, WizardData PobjParentItem, List<Variable> PobjVariables, Wizard PobjWizard)
        {
            InitializeComponent();
            MobjWizardControl = PobjWizardControl;
            MobjParentItem = PobjParentItem;
        }

        private void frmCustomItem_Load(object sender, EventArgs e)
        {
            try
            {
                ucPageFooter.lblSeparator.Visible = false;
                // MsWizardName is read here at load time, so it has to be assigned before the form
                // is shown for the tool tips to name the wizard.
                ttCustomItem.SetToolTip(btnSave, string.Format(Constants.Ms_SaveCustomItemToolTip, MsWizardName));
                ttCustomItem.SetToolTip(btnClose, string.Format(Constants.Ms_CloseCustomItemToolTip, MsWizardName));
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Constants.Ms_frmCustomItem_Load, LobjException.ToString(), LogLevel.Error, true);
            }
        }

        /// <summary>Rows with both a title and a content; the new row is left out.</summary>
        private List<DataGridViewRow> GetFilledRows()
        {
            // Convert.ToString turns an empty (null) cell into an empty string, so such rows drop
            // out here. The new row is the grid's blank entry line. A row with title "A" and
            // content "  " is skipped, because whitespace counts as empty.
            return dgvCutomItems.Rows.Cast<DataGridViewRow>().Where(LobjRow => !LobjRow.IsNewRow
                && !string.IsNullOrWhiteSpace(Convert.ToString(LobjRow.Cells["ItemTitle"].Value))
                && !string.IsNullOrWhiteSpace(Convert.ToString(LobjRow.Cells["ItemContent"].Value))).ToList();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                List<DataGridViewRow> LobjRows = GetFilledRows();
                if (LobjRows.Count == 0)
                {
                    MessageBox.Show(Constants.Ms_EnterItemTextandTitle, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Rows are added in grid order, each as a new ChildItem; half-filled rows were
                // already dropped without a message.
                foreach (DataGridViewRow LobjRow in LobjRows)
                    MobjWizardControl.AddLibraryItemIntoUserSelection(MobjParentItem, new ChildItem(Convert.ToString(LobjRow.Cells["ItemTitle"].Value), Convert.ToString(LobjRow.Cells["ItemContent"].Value), "", false, false));
                // A static flag on ucWizard, so it is shared by every wizard control, not just
                // this one.
                ucWizard.MbIsTreeModify = true;
                // Set before Close so that a ShowDialog caller receives OK.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception LobjException)
            {
                // On failure the dialog stays open, and items added before the exception remain in
                // the tree.
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Constants.Ms_AddMultipleCustomItems, LobjException.ToString(), LogLevel.Error, true);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Short-circuit: with no filled rows the form closes at once; otherwise it closes only
            // when the user answers Yes.
            if (GetFilledRows().Count == 0 || MessageBox.Show(Constants.Ms_CloseCustomItemMessage, Constants.Ms_CloseCustomItemToolTipTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                Close();
        }

        private void pnlTitle_MouseMove(object PobjSender, MouseEventArgs PobjMouseEventArgs)
        {
            if (PobjMouseEventArgs.Button == MouseButtons.Left)
            {
                // Mouse capture is released first so the WM_NCLBUTTONDOWN/HTCAPTION message below
                // makes Windows treat the press as one on a caption and start moving the window.
                NativeClass.NativeMethods.ReleaseCapture();
                NativeClass.NativeMethods.SendMessage(Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }
    }
}
