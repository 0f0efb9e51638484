/*
 * Lists the active document's variables in a checked list, sorted by display name. When the caller
 * sets MobjWizardVariable before the form loads, its fields and variable ticks are pre-filled.
 * Save builds a fresh Wizard from the trimmed inputs and the ticked variables' IDs, then writes it
 * through Utility.AddUpdateWizard. It then rereads the variables into MobjVariables and the
 * add-in's shared copy, and closes with OK. The borderless form is dragged by its title bar and
 * paints a gradient in the current Office theme colours.
 */
using log4net;
using Microsoft.Office.Core;
using System;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.ICM.Properties;
using OfficeThemeUtils = PriteZo.WELVANIX.Framework.Client.Utils.OfficeThemeUtils;
using Variable = PriteZo.WELVANIX.ICM.Model.Variable;
using Action = PriteZo.WELVANIX.ICM.Action;

namespace PriteZo.WELVANIX.ICM.Forms
{
    /// <summary>
    /// Adds a wizard to the document's urn:cpt:variables part, or edits MobjWizardVariable when
    /// the caller sets it: its name, descriptions, filters, the linked wizard and its variables.
    /// </summary>
    public partial class frmCreateWizard : Form
    {
        /// <summary>
        /// Sent together in pnlTitle_MouseMove, these make Windows treat a press on the custom
        /// title panel as a press on the window caption, so the borderless form can be dragged.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HTCAPTION = 0x2;
        private static readonly ILog MobjLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private frmManageWizard MobjFormManageWizard;

        /// <summary>The wizard to edit; null adds a new one.</summary>
        public Wizard MobjWizardVariable;
        /// <summary>The wizard as saved, for the caller to reselect it.</summary>
        public Wizard MobjNewlyAddedOrUpdatedWizard;
        /// <summary>The document's variables after the save.</summary>
        public Variables MobjVariables;

        public frmCreateWizard(frmManageWizard PobjFormManageWizard)
        {
            InitializeComponent();
            MobjFormManageWizard = PobjFormManageWizard;
        }

        private void frmCreateWizard_Load(object sender, EventArgs e)
        {
            try
            {
                ucPageFooter.lblSeparator.Visible = false;
                // The items are Variable objects, which is why the loading and saving code cast
                // list items and CheckedItems to Variable.
                clbVariableList.DataSource = Utility.GetVariables(Globals.ThisAddIn.Application.ActiveDocument, ThisAddIn.VariableXMLNameSpace).Variable.OrderBy(LobjVar => LobjVar.DisplayName).ToList();
                clbVariableList.ValueMember = "VariableName";
                clbVariableList.DisplayMember = "DisplayNameWithVariableName";
                // Edit mode only works if MobjWizardVariable is assigned before the form loads;
                // otherwise every field starts blank and Save adds a new wizard.
                if (MobjWizardVariable != null)
                {
                    txtName.Text = MobjWizardVariable.Name;
                    txtDescription.Text = MobjWizardVariable.Description;
                    cbIsActive.Checked = MobjWizardVariable.IsActive;
                    txtWizardName.Text = MobjWizardVariable.WizardName;
                    txtWizardDescription.Text = MobjWizardVariable.WizardDescription;
                    cbWizardFilter.Checked = MobjWizardVariable.WizardFilter;
                    txtWizardFilterText.Text = MobjWizardVariable.WizardFilterText;
                    txtLinkedWizardName.Text = MobjWizardVariable.LinkedVariableWizardName;
                    txtLinkedWizardDescription.Text = MobjWizardVariable.LinkedWizardDescription;
                    cbLinkedFilter.Checked = MobjWizardVariable.LinkedFilter;
                    txtLinkedFilterText.Text = MobjWizardVariable.LinkedFilterText;
                    // Items are matched by ID, not name. For example, if the wizard references IDs
                    // A and C and the list holds A, B and C, then only A and C are ticked, and
                    // references to IDs not in the list are ignored.
                    for (int liIndex = 0; liIndex < clbVariableList.Items.Count; liIndex++)
                        clbVariableList.SetItemChecked(liIndex, MobjWizardVariable.VariableReferences.Any(LobjRef => LobjRef.ID.Equals(((Variable)clbVariableList.Items[liIndex]).ID)));
                }
                ucPageFooter.lblProgressStatus.Text = Resources.ProgressBarStatus_Ready;
            }
            catch (Exception LobjException)
            {
                // A failure here is logged and the form stays open, possibly only partly filled
                // in.
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "frmCreateWizard_Load", LobjException.ToString(), LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Writes the wizard by its original name when editing; a new one must not take the name
        /// of a wizard already in the document.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Whitespace-only text counts as empty, so a name of "   " is rejected and nothing
                // is written.
                if (string.IsNullOrWhiteSpace(txtName.Text) || string.IsNullOrWhiteSpace(txtWizardName.Text) || clbVariableList.CheckedItems.Count == 0)
                {
                    MessageBox.Show(Resources.frmAddVariable_AlertMessage_EmptyRequiredFields, ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                Microsoft.Office.Interop.Word.Document LobjDocument = Globals.ThisAddIn.Application.ActiveDocument;
                CustomXMLPart LobjCustomXMLPart;
                // The out part is the custom XML part the wizard is written into; LobjVariables
                // itself is only used for the name check on new wizards.
                Variables LobjVariables = Utility.GetVariables(LobjDocument, ThisAddIn.VariableXMLNameSpace, out LobjCustomXMLPart);
                Wizard LobjWizard = new Wizard
                {
                    Name = txtName.Text.Trim(),
                    Description = txtDescription.Text.Trim(),
                    IsActive = cbIsActive.Checked,
                    WizardName = txtWizardName.Text.Trim(),
                    WizardDescription = txtWizardDescription.Text.Trim(),
                    WizardFilter = cbWizardFilter.Checked,
                    WizardFilterText = txtWizardFilterText.Text.Trim(),
                    LinkedVariableWizardName = txtLinkedWizardName.Text.Trim(),
                    LinkedWizardDescription = txtLinkedWizardDescription.Text.Trim(),
                    LinkedFilter = cbLinkedFilter.Checked,
                    LinkedFilterText = txtLinkedFilterText.Text.Trim()
                };
                // Only the IDs of ticked variables are stored, in the list's display-name order.
                foreach (Variable LobjVariable in clbVariableList.CheckedItems)
                    LobjWizard.VariableReferences.Add(new VariableReference { ID = LobjVariable.ID });

                // In edit mode the original name identifies the entry to replace, so renaming
                // writes over the old wizard; the name check below applies only to new wizards.
                if (MobjWizardVariable != null)
                {
                    Utility.AddUpdateWizard(LobjCustomXMLPart, LobjWizard, MobjWizardVariable.Name, Action.Update, LobjDocument, " Wizard");
                }
                else if (LobjVariables.Wizard.Any(LobjVar => LobjVar.Name.Equals(LobjWizard.Name, StringComparison.OrdinalIgnoreCase)))
                {
                    // Reached when an existing wizard has the same name ignoring case, e.g.
                    // "Intake" against "INTAKE"; the form stays open so the user can change the
                    // name.
                    MessageBox.Show(string.Format(Resources.frmAddVariable_AlertMessage_DuplicateRecord, LobjWizard.Name), ucTitleBar.Title.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    // A new wizard is keyed by its own trimmed name.
                    Utility.AddUpdateWizard(LobjCustomXMLPart, LobjWizard, LobjWizard.Name, Action.Add, LobjDocument, " Wizard");
                }
                // Assigned only after a successful write, so the caller can reselect the saved
                // entry.
                MobjNewlyAddedOrUpdatedWizard = LobjWizard;
                // Reread after the write so that both the caller and the add-in-wide copy include
                // the saved wizard.
                MobjVariables = Utility.GetVariables(LobjDocument, ThisAddIn.VariableXMLNameSpace);
                Globals.ThisAddIn.MobjVariables = MobjVariables;
                // Set before Close so a caller using ShowDialog can tell a save apart from
                // btnExit, which closes without setting a result.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception LobjException)
            {
                // An exception from any step leaves the form open; if it comes after
                // AddUpdateWizard, the document may already contain the wizard.
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "btnSave_Click", LobjException.ToString(), LogLevel.Error, true);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pnlTitle_MouseMove(object PobjSender, MouseEventArgs PobjMouseEventArgs)
        {
            // Only a left-button drag moves the window.
            if (PobjMouseEventArgs.Button == MouseButtons.Left)
            {
                // Mouse capture is released first so that the simulated caption press can start
                // the system move.
                NativeClass.NativeMethods.ReleaseCapture();
                NativeClass.NativeMethods.SendMessage(Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs PobjPointEventArgs)
        {
            // The theme is re-read on every background paint, so the colours follow the current
            // Office theme. The brush fades vertically (90 degrees) from the back colour to the
            // light fore colour.
            OfficeThemeUtils.Instance.InitLook(Globals.ThisAddIn.Application);
            using (LinearGradientBrush LobjBrush = new LinearGradientBrush(ClientRectangle, OfficeThemeUtils.Instance.MobjBackColor, OfficeThemeUtils.Instance.MobjForeColorLight, 90f))
            {
                PobjPointEventArgs.Graphics.FillRectangle(LobjBrush, ClientRectangle);
                // The heading title and its separator are recoloured on every paint to match the
                // dark theme colour.
                ucPageHeading.lblTitle.ForeColor = ucPageHeading.pnlSeperator.BackColor = OfficeThemeUtils.Instance.MobjForeColorDark;
            }
        }
    }
}
