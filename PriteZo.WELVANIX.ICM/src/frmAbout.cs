/*
 * Fills the About dialog on load: the add-in's name and version come from the running assembly,
 * and the checkbox from a stored user setting. Closing writes the checkbox back only when it
 * differs, saves the settings and invalidates the ribbon. The borderless form is dragged by its
 * title bar and paints its background as a vertical gradient in the current Office theme colours.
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
    /// Shows the add-in's name and version and the user option that makes Convert/Remove of
    /// example text move on to the next one.
    /// </summary>
    public partial class frmAbout : Form
    {
        /// <summary>
        /// WM_NCLBUTTONDOWN with HTCAPTION makes Windows treat a press as one on the caption, so it
        /// starts its own window move; the form has no border or caption of its own.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HTCAPTION = 0x2;
        private static readonly ILog MobjLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private Application MobjWordTopicApplication;

        public frmAbout(Application PobjWordTopicApplication)
        {
            InitializeComponent();
            MobjWordTopicApplication = PobjWordTopicApplication;
        }

        private void frmAbout_Load(object sender, EventArgs e)
        {
            try
            {
                AssemblyName LobjAssemblyName = Assembly.GetExecutingAssembly().GetName();
                lblProductValue.Text = LobjAssemblyName.Name;
                lblVersionValue.Text = LobjAssemblyName.Version.ToString();
                cbConvertRemoveMoveNext.Checked = Settings.Default.frmAbout_CONVERT_REMOVE_MOVE_NEXT;
                ucPageFooter.lblSeparator.Visible = false;
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Constants.Ms_About_Load, LobjException.ToString(), LogLevel.Error, true);
            }
        }

        /// <summary>
        /// Keeps the option and has the ribbon read its labels again, as they name the option's
        /// effect.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // When the option is unchanged, nothing is saved and the ribbon is left alone.
            if (Settings.Default.frmAbout_CONVERT_REMOVE_MOVE_NEXT != cbConvertRemoveMoveNext.Checked)
            {
                Settings.Default.frmAbout_CONVERT_REMOVE_MOVE_NEXT = cbConvertRemoveMoveNext.Checked;
                Settings.Default.Save();
                // The null-conditional skips the refresh when no ribbon UI is held.
                Globals.ThisAddIn.LobjRibbonUI?.Invalidate();
            }
            Close();
        }

        private void pnlTitle_MouseMove(object PobjSender, MouseEventArgs PobjMouseEventArgs)
        {
            if (PobjMouseEventArgs.Button == MouseButtons.Left)
            {
                // The title bar control has captured the mouse on the press, so capture is
                // released before the message is sent; otherwise the move does not start.
                NativeClass.NativeMethods.ReleaseCapture();
                NativeClass.NativeMethods.SendMessage(Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs PobjPointEventArgs)
        {
            // Runs on every background paint, before the theme colours are read for the brush and
            // the heading.
            OfficeThemeUtils.Instance.InitLook(MobjWordTopicApplication);
            // At 90 degrees the gradient runs from the back colour at the top to the light fore
            // colour at the bottom.
            using (LinearGradientBrush LobjBrush = new LinearGradientBrush(ClientRectangle, OfficeThemeUtils.Instance.MobjBackColor, OfficeThemeUtils.Instance.MobjForeColorLight, 90f))
            {
                PobjPointEventArgs.Graphics.FillRectangle(LobjBrush, ClientRectangle);
                ucPageHeading.lblTitle.ForeColor = ucPageHeading.pnlSeperator.BackColor = OfficeThemeUtils.Instance.MobjForeColorDark;
            }
        }
    }
}
