using log4net;
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using PriteZo.WELVANIX.Framework.Client.Utils;
using PriteZo.WELVANIX.ICM.Model;
using PriteZo.WELVANIX.ICM.Properties;

namespace PriteZo.WELVANIX.ICM.Forms
{
    /// <summary>
    /// Window of a wizard: the WPF ucWizard in the content row of tblMain, where it finds this
    /// window's title, heading and footer bars.
    /// </summary>
    public partial class frmWizard : Form
    {
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HTCAPTION = 0x2;
        private static readonly ILog MobjLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private Wizard MobjWizard;

        /// <summary>
        /// ID of the content control the wizard last filled, for the caller to select afterwards.
        /// </summary>
        public static string MsParentContentControl;

        public frmWizard()
        {
            InitializeComponent();
            MsParentContentControl = string.Empty;
        }

        /// <summary>
        /// The wizard to run; setting it places the wizard control for it in the window.
        /// </summary>
        public Wizard Wizard
        {
            get { return MobjWizard; }
            set
            {
                MobjWizard = value;
                AddWizardControl(value);
            }
        }

        private void AddWizardControl(Wizard PobjWizard)
        {
            tblMain.Controls.Add(new ElementHost { Dock = DockStyle.Fill, Name = "ehWizard", Child = new ucWizard { MobjWizard = PobjWizard } }, 0, 2);
        }

        private void frmWizard_Load(object sender, EventArgs e)
        {
            try
            {
                ucPageFooter.lblSeparator.Visible = false;
                ucPageFooter.lblProgressStatus.Text = Resources.ProgressBarStatus_Ready;
            }
            catch (Exception LobjException)
            {
                Logger.Log(MobjLog, Resources.ICM_AddIn_DialogCaption, Constants.Ms_Wizard_Load, LobjException.ToString(), LogLevel.Error, true);
            }
        }

        private void pnlTitle_MouseMove(object PobjSender, MouseEventArgs PobjMouseEventArgs)
        {
            if (PobjMouseEventArgs.Button == MouseButtons.Left)
            {
                NativeClass.NativeMethods.ReleaseCapture();
                NativeClass.NativeMethods.SendMessage(Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }
    }
}
