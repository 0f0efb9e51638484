/*
 * A borderless dialog that upgrades the Word application's active document and lists conversion
 * profiles in a combo box. The Word Application given to the constructor supplies the document to
 * upgrade and the theme used when painting the background. Clicking Convert raises a flag on the
 * add-in for the length of the upgrade call, and errors are logged rather than rethrown. Dragging
 * the title panel with the left button moves the window.
 */
using log4net;
using System;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Properties;
using OfficeThemeUtils = PriteZo.WELVANIX.Framework.Client.Utils.OfficeThemeUtils;
using Application = Microsoft.Office.Interop.Word.Application;

namespace PriteZo.WELVANIX.ICM
{
    /// <summary>
    /// Converts the active document by the conversion profile the user picks from those
    /// Utility.GetConversionProfiles reads (system and user files).
    /// </summary>
    public partial class frmDocumentConversion : Form
    {
        /// <summary>
        /// Win32 message for a mouse press in the non-client area; with HTCAPTION it makes Windows
        /// treat the press as a click on the caption.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HTCAPTION = 0x2;
        private static readonly ILog MobjLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private Application MobjWordTopicApplication;

        public frmDocumentConversion(Application PobjWordTopicApplication)
        {
            InitializeComponent();
            MobjWordTopicApplication = PobjWordTopicApplication;
        }

        private void frmDocumentConversion_Load(object sender, EventArgs e)
        {
            try
            {
                ucPageFooter.lblSeparator.Visible = false;
                cbConversionProfiles.DisplayMember = "Name";
                cbConversionProfiles.DataSource = Utility.GetConversionProfiles().ConversionProfile;
                // Convert stays disabled while the list is empty, so the click handler never reads
                // the name of a missing selection.
                btnConvert.Enabled = cbConversionProfiles.Items.Count > 0;
                ucPageFooter.lblProgressStatus.Text = Resources.ProgressBarStatus_Ready;
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Constants.Ms_DocumentConversion_Load, LobjException.ToString(), LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Brings the active document's variables and content controls to the current version.
        /// While it runs, the remote add-in is told a conversion is under way, so it leaves
        /// content control enter and exit alone.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            string LsMessage = string.Empty;
            try
            {
                Globals.ThisAddIn.MbIsCSRDocumentConversion = true;
                DialogResult LobjDialogResult;
                // LsMessage comes back empty when the upgrade has nothing to report; the result
                // box depends on that.
                Utility.CheckAndUpgradeDocumentIfNotCompatible(MobjWordTopicApplication.ActiveDocument, out LsMessage, out LobjDialogResult, false);
                // With no message, the text reads as the profile name, then ": ", then the ready
                // status; otherwise the returned message is shown as it is.
                txtResult.Text = string.IsNullOrEmpty(LsMessage) ? string.Format("{0}: {1}", ((Model.ConversionProfile)cbConversionProfiles.SelectedItem).Name, Resources.ProgressBarStatus_Ready) : LsMessage;
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, "btnConvert_Click", LobjException.ToString(), LogLevel.Error, true);
            }
            finally
            {
                // Resetting the flag in finally keeps it from staying set after the upgrade
                // throws.
                Globals.ThisAddIn.MbIsCSRDocumentConversion = false;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pnlTitle_MouseMove(object PobjSender, MouseEventArgs PobjMouseEventArgs)
        {
            if (PobjMouseEventArgs.Button == MouseButtons.Left)
            {
                // Capture must be released first so Windows can start its own window-move loop
                // from the faked caption press.
                NativeClass.NativeMethods.ReleaseCapture();
                NativeClass.NativeMethods.SendMessage(Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs PobjPointEventArgs)
        {
            // Theme colours are refreshed on every paint, before the brush reads them.
            OfficeThemeUtils.Instance.InitLook(MobjWordTopicApplication);
            // A 90 degree angle runs the gradient from the back colour at the top to the light
            // colour at the bottom.
            using (LinearGradientBrush LobjBrush = new LinearGradientBrush(ClientRectangle, OfficeThemeUtils.Instance.MobjBackColor, OfficeThemeUtils.Instance.MobjForeColorLight, 90f))
            {
                PobjPointEventArgs.Graphics.FillRectangle(LobjBrush, ClientRectangle);
                ucPageHead.lblTitle.ForeColor = ucPageHead.pnlSeperator.BackColor = OfficeThemeUtils.Instance.MobjForeColorDark;
            }
        }
    }
}
