using System.Windows.Controls;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Prism.PubSubEvents;   
using PriteZo.WELVANIX.Common.Library.Interfaces;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;


namespace PriteZo.WELVANIX.Common.Library.Controls
{
    public class WfWpfMainUserControl : System.Windows.Forms.UserControl, ICptMainUserControl, IUserControl
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Integration.ElementHost elementHost1;

        private WpfMainUserControl wpfMainUserControl1;
        public WpfMainUserControl WpfMainUserControl {get; set;}
        #region Properties
        public object DataContext {
            get { return this.WpfMainUserControl.DataContext; }
            set { this.WpfMainUserControl.DataContext = value; }
        }
        public TabControl tbcStatusTreeview { get; set; } = new TabControl();
        public TextBox txtStatus { get; set; } = new TextBox();
        public LblProcessMessage lblProgressMessage {get;set; } = new LblProcessMessage();
        public ListBox lstPayloadData { get; set; } = new ListBox();
        public Button tbtnPopout { get; set; } = new Button();
        public Button btnLibraryFilter { get; set; } = new Button();
        public Button btnLibraryFolder { get; set; } = new Button();
        public CheckBox chkBullets { get; set; } = new CheckBox();
        public CheckBox chkClearTextBox { get; set; } = new CheckBox();
        public CheckBox chkDeveloperMode { get; set; } = new CheckBox();
        public CheckBox chkDiag { get; set; } = new CheckBox();
        public CheckBox chkStatusOrder { get; set; } = new CheckBox();
        public CtlInstructionalText ctlInstructionalText { get; set; } = new CtlInstructionalText();


        #endregion


        [InjectionConstructor]
        public WfWpfMainUserControl()

        {
            InitializeComponent();

            this.WpfMainUserControl = this.wpfMainUserControl1;
        }

        public ctrlTreeviewUserControl trvLibraryData
        {
            get
            {
                return this.WpfMainUserControl.TrvLibraryData;
            }
            set
            {

            }
        }

        public Button btnSPStatus
        {
            get { return this.WpfMainUserControl.btnSPStatus; }
            set { this.WpfMainUserControl.btnSPStatus = value; }
        }
        public void SetGridSplitter(int height)
        {
            this.WpfMainUserControl.TrvLibraryData.spcAdditionalContentMessage.Panel1Collapsed = (height == 0);
        }

        public Button tbtnRefreshLibraries
        {
            get { return this.WpfMainUserControl.tbtnRefreshLibraries; }
            set { this.WpfMainUserControl.tbtnRefreshLibraries = value; }
        }

        public Button btnAboutLibraries
        {
            get { return this.WpfMainUserControl.btnAboutLibraries; }
            set { this.WpfMainUserControl.btnAboutLibraries = value; }
        }

        public System.Windows.Controls.ProgressBar extProgress
        {
            get { return this.WpfMainUserControl.extProgress; }
            set { this.WpfMainUserControl.extProgress = value; }
        }
        public Button btnPopOutUndo
        {
            get { return this.WpfMainUserControl.btnPopOutUndo; }
            set { this.WpfMainUserControl.btnPopOutUndo = value; }
        }
        public Button btnPopOutEdit
        {
            get { return this.WpfMainUserControl.btnPopOutEdit; }
            set { this.WpfMainUserControl.btnPopOutEdit = value; }
        }
        public Button btnPopOutSave
        {
            get { return this.WpfMainUserControl.btnPopOutSave; }
            set { this.WpfMainUserControl.btnPopOutSave = value; }
        }
        public Button btnUpdateSynopsis
        {
            get { return this.WpfMainUserControl.btnUpdateSynopsis; }
            set { this.WpfMainUserControl.btnUpdateSynopsis = value; }
        }
        public Button btnWarning
        {
            get { return this.WpfMainUserControl.btnWarning; }
            set { this.WpfMainUserControl.btnWarning = value; }
        }

        public System.Windows.Controls.GridSplitter GspInstructionalText
        {
            get { return this.WpfMainUserControl.gspInstructionalText; }
            set {  }
        }
        public System.Windows.Controls.RowDefinition Row2
        {
            get { return this.WpfMainUserControl.row2; }
        }

        public System.Windows.Controls.TextBlock txtAvailableContent
        {
            get { return this.WpfMainUserControl.txtAvailableContent; }
            set { this.WpfMainUserControl.txtAvailableContent = value; }
        }

        object ICptMainUserControl.Tag { get { return this.Tag; } set { this.Tag = value; } }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.wpfMainUserControl1 = new PriteZo.WELVANIX.Common.Library.Controls.WpfMainUserControl();
            this.SuspendLayout();
            // 
            // elementHost1
            // 
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(492, 723);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.wpfMainUserControl1;
            // 
            // WfWpfMainUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.elementHost1);
            this.Name = "WfWpfMainUserControl";
            this.Size = new System.Drawing.Size(492, 723);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
