using System.Windows.Forms;

namespace PriteZo.WELVANIX.Common.Library.Controls
{
    public partial class CptLibraryAuthoringShell
    {
        private System.ComponentModel.IContainer components;
        public CptMainUserControl cptMainUserControl;
        private Label lblDeveloperMessageInRed;
        public TextBox txtContentArea;
        private GroupBox grpBoxInstructionalText;
        private Button btnRefreshLibraryList;
        private SplitContainer splitContainer1;
        private TabControl tbcProcess;
        private TabPage tbcProcessLibrary;
        public ComboBox cboContentControls;
        public Button btnContentControl;
        private Button btnLibraryToXml;
        private Button btnLibraryTableToXml;
        public TextBox txtFilename;
        private TabPage tbcProcessCompany;
        private Label lblProcessCompanyTemplateFilename;
        private Label lblCreateCompanyLibraryFromTemplate;
        private Button btnCreateCompanyTemplate;
        public TextBox txtCompanyLibraryFilename;
        private TabControl tbcStatus;
        private TabPage tbcStatusText;
        private TabPage tbcStatusTags;
        private GroupBox grpBoxAvailableTags;
        public DataGridView dgvAvailableTags;
        private TabPage tbcStatusXml;
        public TextBox txtProcessedXml;
        private TabPage tbcStatusHelp;
        private ToolStrip toolStrip1;
        private ToolStripButton tbtnEditCompanyHelp;
        public RichTextBox rtbHelpFileQuickStart;
        private TabControl tbcHelpFile;
        private TabPage tbcHelpFileQuickStart;
        public TabPage tbcHelpFileSimpleEntry;
        public TabPage tbcHelpFileHierachy;
        public RichTextBox rtbHelpFileLibrarySimple;
        public RichTextBox rtbHelpFileLibraryHierarchy;
        private ToolStripButton tbnCompanyLibrary;
        private PictureBox largeLogo;
        private Label lblOpeningWord;
        private Button btnPkg;
        private Button btnXml;
        private Panel pnlControls;
        private Button btnOpenDialog;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tblMain;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CptLibraryAuthoringShell));
            this.splitContainer1 = new SplitContainer();
            this.lblDeveloperMessageInRed = new Label();
            this.cptMainUserControl = new CptMainUserControl();
            this.btnRefreshLibraryList = new Button();
            this.tblMain = new TableLayoutPanel();
            this.tbcStatus = new TabControl();
            this.tbcStatusText = new TabPage();
            this.txtContentArea = new TextBox();
            this.tbcStatusTags = new TabPage();
            this.grpBoxAvailableTags = new GroupBox();
            this.dgvAvailableTags = new DataGridView();
            this.tbcStatusXml = new TabPage();
            this.txtProcessedXml = new TextBox();
            this.tbcStatusHelp = new TabPage();
            this.tbcHelpFile = new TabControl();
            this.tbcHelpFileQuickStart = new TabPage();
            this.rtbHelpFileQuickStart = new RichTextBox();
            this.tbcHelpFileSimpleEntry = new TabPage();
            this.rtbHelpFileLibrarySimple = new RichTextBox();
            this.tbcHelpFileHierachy = new TabPage();
            this.rtbHelpFileLibraryHierarchy = new RichTextBox();
            this.toolStrip1 = new ToolStrip();
            this.tbtnEditCompanyHelp = new ToolStripButton();
            this.tbnCompanyLibrary = new ToolStripButton();
            this.grpBoxInstructionalText = new GroupBox();
            this.tbcProcess = new TabControl();
            this.tbcProcessLibrary = new TabPage();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.cboContentControls = new ComboBox();
            this.lblOpeningWord = new Label();
            this.pnlControls = new Panel();
            this.btnLibraryToXml = new Button();
            this.btnLibraryTableToXml = new Button();
            this.btnXml = new Button();
            this.btnPkg = new Button();
            this.btnContentControl = new Button();
            this.btnOpenDialog = new Button();
            this.txtFilename = new TextBox();
            this.tbcProcessCompany = new TabPage();
            this.lblProcessCompanyTemplateFilename = new Label();
            this.lblCreateCompanyLibraryFromTemplate = new Label();
            this.btnCreateCompanyTemplate = new Button();
            this.txtCompanyLibraryFilename = new TextBox();
            this.largeLogo = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.tbcStatus.SuspendLayout();
            this.tbcStatusText.SuspendLayout();
            this.tbcStatusTags.SuspendLayout();
            this.grpBoxAvailableTags.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAvailableTags)).BeginInit();
            this.tbcStatusXml.SuspendLayout();
            this.tbcStatusHelp.SuspendLayout();
            this.tbcHelpFile.SuspendLayout();
            this.tbcHelpFileQuickStart.SuspendLayout();
            this.tbcHelpFileSimpleEntry.SuspendLayout();
            this.tbcHelpFileHierachy.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.grpBoxInstructionalText.SuspendLayout();
            this.tbcProcess.SuspendLayout();
            this.tbcProcessLibrary.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlControls.SuspendLayout();
            this.tbcProcessCompany.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.largeLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 7);
            this.splitContainer1.Margin = new Padding(2);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lblDeveloperMessageInRed);
            this.splitContainer1.Panel1.Controls.Add(this.cptMainUserControl);
            this.splitContainer1.Panel1.Controls.Add(this.btnRefreshLibraryList);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tblMain);
            this.splitContainer1.Size = new System.Drawing.Size(902, 691);
            this.splitContainer1.SplitterDistance = 262;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 19;
            // 
            // lblDeveloperMessageInRed
            // 
            this.lblDeveloperMessageInRed.AutoSize = true;
            this.lblDeveloperMessageInRed.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeveloperMessageInRed.ForeColor = System.Drawing.Color.Maroon;
            this.lblDeveloperMessageInRed.Location = new System.Drawing.Point(9, 666);
            this.lblDeveloperMessageInRed.Margin = new Padding(2, 0, 2, 0);
            this.lblDeveloperMessageInRed.Name = "lblDeveloperMessageInRed";
            this.lblDeveloperMessageInRed.Size = new System.Drawing.Size(585, 13);
            this.lblDeveloperMessageInRed.TabIndex = 9;
            this.lblDeveloperMessageInRed.Text = "ABOVE CONTROL USED BY ADD-IN  (see PriteZo.WELVANIX.Office.WordAddIn.Library.TestHarness)";
            this.lblDeveloperMessageInRed.Visible = false;
            // 
            // cptMainUserControl
            // 
            this.cptMainUserControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.cptMainUserControl.DataContext = null;
            this.cptMainUserControl.Location = new System.Drawing.Point(3, 25);
            this.cptMainUserControl.Margin = new Padding(4, 5, 4, 5);
            this.cptMainUserControl.Name = "cptMainUserControl";
            this.cptMainUserControl.Size = new System.Drawing.Size(256, 646);
            this.cptMainUserControl.TabIndex = 8;
            this.cptMainUserControl.Load += new System.EventHandler(this.cptMainUserControl_Load);
            // 
            // btnRefreshLibraryList
            // 
            this.btnRefreshLibraryList.Location = new System.Drawing.Point(2, 2);
            this.btnRefreshLibraryList.Margin = new Padding(2);
            this.btnRefreshLibraryList.Name = "btnRefreshLibraryList";
            this.btnRefreshLibraryList.Size = new System.Drawing.Size(75, 19);
            this.btnRefreshLibraryList.TabIndex = 17;
            this.btnRefreshLibraryList.Tag = "RefreshLibraryList";
            this.btnRefreshLibraryList.Text = "Refresh List";
            this.btnRefreshLibraryList.UseVisualStyleBackColor = true;
            this.btnRefreshLibraryList.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // tblMain
            // 
            this.tblMain.AutoSize = true;
            this.tblMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tblMain.ColumnCount = 2;
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblMain.ColumnStyles.Add(new ColumnStyle());
            this.tblMain.Controls.Add(this.tbcStatus, 0, 1);
            this.tblMain.Controls.Add(this.grpBoxInstructionalText, 0, 0);
            this.tblMain.Controls.Add(this.largeLogo, 1, 0);
            this.tblMain.Dock = DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new RowStyle());
            this.tblMain.RowStyles.Add(new RowStyle());
            this.tblMain.Size = new System.Drawing.Size(637, 691);
            this.tblMain.TabIndex = 16;
            // 
            // tbcStatus
            // 
            this.tblMain.SetColumnSpan(this.tbcStatus, 2);
            this.tbcStatus.Controls.Add(this.tbcStatusText);
            this.tbcStatus.Controls.Add(this.tbcStatusTags);
            this.tbcStatus.Controls.Add(this.tbcStatusXml);
            this.tbcStatus.Controls.Add(this.tbcStatusHelp);
            this.tbcStatus.Dock = DockStyle.Fill;
            this.tbcStatus.Location = new System.Drawing.Point(2, 151);
            this.tbcStatus.Margin = new Padding(2);
            this.tbcStatus.Name = "tbcStatus";
            this.tbcStatus.SelectedIndex = 0;
            this.tbcStatus.Size = new System.Drawing.Size(633, 557);
            this.tbcStatus.TabIndex = 14;
            // 
            // tbcStatusText
            // 
            this.tbcStatusText.Controls.Add(this.txtContentArea);
            this.tbcStatusText.Location = new System.Drawing.Point(4, 22);
            this.tbcStatusText.Margin = new Padding(2);
            this.tbcStatusText.Name = "tbcStatusText";
            this.tbcStatusText.Padding = new Padding(2);
            this.tbcStatusText.Size = new System.Drawing.Size(625, 531);
            this.tbcStatusText.TabIndex = 0;
            this.tbcStatusText.Text = "Process Output";
            this.tbcStatusText.UseVisualStyleBackColor = true;
            // 
            // txtContentArea
            // 
            this.txtContentArea.Dock = DockStyle.Fill;
            this.txtContentArea.Font = new System.Drawing.Font("Courier New", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContentArea.Location = new System.Drawing.Point(2, 2);
            this.txtContentArea.Margin = new Padding(4);
            this.txtContentArea.Multiline = true;
            this.txtContentArea.Name = "txtContentArea";
            this.txtContentArea.ScrollBars = ScrollBars.Both;
            this.txtContentArea.Size = new System.Drawing.Size(621, 527);
            this.txtContentArea.TabIndex = 7;
            this.txtContentArea.Text = "Processing information will appear here when a library is processed.";
            this.txtContentArea.WordWrap = false;
            this.txtContentArea.DoubleClick += new System.EventHandler(this.TextBoxDoubleClick);
            // 
            // tbcStatusTags
            // 
            this.tbcStatusTags.BackColor = System.Drawing.Color.Gainsboro;
            this.tbcStatusTags.Controls.Add(this.grpBoxAvailableTags);
            this.tbcStatusTags.Location = new System.Drawing.Point(4, 22);
            this.tbcStatusTags.Margin = new Padding(2);
            this.tbcStatusTags.Name = "tbcStatusTags";
            this.tbcStatusTags.Padding = new Padding(2);
            this.tbcStatusTags.Size = new System.Drawing.Size(625, 531);
            this.tbcStatusTags.TabIndex = 1;
            this.tbcStatusTags.Text = "WELVANIX Tags";
            // 
            // grpBoxAvailableTags
            // 
            this.grpBoxAvailableTags.Controls.Add(this.dgvAvailableTags);
            this.grpBoxAvailableTags.Dock = DockStyle.Fill;
            this.grpBoxAvailableTags.Location = new System.Drawing.Point(2, 2);
            this.grpBoxAvailableTags.Margin = new Padding(2);
            this.grpBoxAvailableTags.Name = "grpBoxAvailableTags";
            this.grpBoxAvailableTags.Padding = new Padding(2);
            this.grpBoxAvailableTags.Size = new System.Drawing.Size(621, 527);
            this.grpBoxAvailableTags.TabIndex = 1;
            this.grpBoxAvailableTags.TabStop = false;
            this.grpBoxAvailableTags.Text = "Available WELVANIX Tags";
            // 
            // dgvAvailableTags
            // 
            this.dgvAvailableTags.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAvailableTags.Dock = DockStyle.Fill;
            this.dgvAvailableTags.Location = new System.Drawing.Point(2, 15);
            this.dgvAvailableTags.Margin = new Padding(2);
            this.dgvAvailableTags.Name = "dgvAvailableTags";
            this.dgvAvailableTags.RowHeadersWidth = 62;
            this.dgvAvailableTags.RowTemplate.Height = 24;
            this.dgvAvailableTags.Size = new System.Drawing.Size(617, 510);
            this.dgvAvailableTags.TabIndex = 0;
            // 
            // tbcStatusXml
            // 
            this.tbcStatusXml.Controls.Add(this.txtProcessedXml);
            this.tbcStatusXml.Location = new System.Drawing.Point(4, 22);
            this.tbcStatusXml.Margin = new Padding(2);
            this.tbcStatusXml.Name = "tbcStatusXml";
            this.tbcStatusXml.Padding = new Padding(2);
            this.tbcStatusXml.Size = new System.Drawing.Size(625, 531);
            this.tbcStatusXml.TabIndex = 2;
            this.tbcStatusXml.Text = "Processed XML";
            this.tbcStatusXml.UseVisualStyleBackColor = true;
            // 
            // txtProcessedXml
            // 
            this.txtProcessedXml.AcceptsReturn = true;
            this.txtProcessedXml.AcceptsTab = true;
            this.txtProcessedXml.Dock = DockStyle.Fill;
            this.txtProcessedXml.Location = new System.Drawing.Point(2, 2);
            this.txtProcessedXml.Margin = new Padding(2);
            this.txtProcessedXml.Multiline = true;
            this.txtProcessedXml.Name = "txtProcessedXml";
            this.txtProcessedXml.ScrollBars = ScrollBars.Both;
            this.txtProcessedXml.Size = new System.Drawing.Size(621, 527);
            this.txtProcessedXml.TabIndex = 0;
            // 
            // tbcStatusHelp
            // 
            this.tbcStatusHelp.Controls.Add(this.tbcHelpFile);
            this.tbcStatusHelp.Controls.Add(this.toolStrip1);
            this.tbcStatusHelp.Location = new System.Drawing.Point(4, 22);
            this.tbcStatusHelp.Margin = new Padding(2);
            this.tbcStatusHelp.Name = "tbcStatusHelp";
            this.tbcStatusHelp.Padding = new Padding(2);
            this.tbcStatusHelp.Size = new System.Drawing.Size(625, 531);
            this.tbcStatusHelp.TabIndex = 3;
            this.tbcStatusHelp.Text = "Help";
            this.tbcStatusHelp.UseVisualStyleBackColor = true;
            // 
            // tbcHelpFile
            // 
            this.tbcHelpFile.Controls.Add(this.tbcHelpFileQuickStart);
            this.tbcHelpFile.Controls.Add(this.tbcHelpFileSimpleEntry);
            this.tbcHelpFile.Controls.Add(this.tbcHelpFileHierachy);
            this.tbcHelpFile.Dock = DockStyle.Fill;
            this.tbcHelpFile.Location = new System.Drawing.Point(2, 29);
            this.tbcHelpFile.Margin = new Padding(2);
            this.tbcHelpFile.Name = "tbcHelpFile";
            this.tbcHelpFile.SelectedIndex = 0;
            this.tbcHelpFile.Size = new System.Drawing.Size(621, 500);
            this.tbcHelpFile.TabIndex = 2;
            // 
            // tbcHelpFileQuickStart
            // 
            this.tbcHelpFileQuickStart.Controls.Add(this.rtbHelpFileQuickStart);
            this.tbcHelpFileQuickStart.Location = new System.Drawing.Point(4, 22);
            this.tbcHelpFileQuickStart.Margin = new Padding(2);
            this.tbcHelpFileQuickStart.Name = "tbcHelpFileQuickStart";
            this.tbcHelpFileQuickStart.Padding = new Padding(2);
            this.tbcHelpFileQuickStart.Size = new System.Drawing.Size(613, 474);
            this.tbcHelpFileQuickStart.TabIndex = 0;
            this.tbcHelpFileQuickStart.Tag = "HelpFileQuickStart.rtf";
            this.tbcHelpFileQuickStart.Text = "Quick Start";
            this.tbcHelpFileQuickStart.UseVisualStyleBackColor = true;
            // 
            // rtbHelpFileQuickStart
            // 
            this.rtbHelpFileQuickStart.Dock = DockStyle.Fill;
            this.rtbHelpFileQuickStart.Location = new System.Drawing.Point(2, 2);
            this.rtbHelpFileQuickStart.Margin = new Padding(4);
            this.rtbHelpFileQuickStart.Name = "rtbHelpFileQuickStart";
            this.rtbHelpFileQuickStart.Size = new System.Drawing.Size(609, 470);
            this.rtbHelpFileQuickStart.TabIndex = 1;
            this.rtbHelpFileQuickStart.Text = "";
            // 
            // tbcHelpFileSimpleEntry
            // 
            this.tbcHelpFileSimpleEntry.Controls.Add(this.rtbHelpFileLibrarySimple);
            this.tbcHelpFileSimpleEntry.Location = new System.Drawing.Point(4, 22);
            this.tbcHelpFileSimpleEntry.Margin = new Padding(2);
            this.tbcHelpFileSimpleEntry.Name = "tbcHelpFileSimpleEntry";
            this.tbcHelpFileSimpleEntry.Padding = new Padding(2);
            this.tbcHelpFileSimpleEntry.Size = new System.Drawing.Size(613, 474);
            this.tbcHelpFileSimpleEntry.TabIndex = 1;
            this.tbcHelpFileSimpleEntry.Tag = "HelpFileLibrarySimple.rtf";
            this.tbcHelpFileSimpleEntry.Text = "Library Simple Entry";
            this.tbcHelpFileSimpleEntry.UseVisualStyleBackColor = true;
            // 
            // rtbHelpFileLibrarySimple
            // 
            this.rtbHelpFileLibrarySimple.Dock = DockStyle.Fill;
            this.rtbHelpFileLibrarySimple.Location = new System.Drawing.Point(2, 2);
            this.rtbHelpFileLibrarySimple.Margin = new Padding(4);
            this.rtbHelpFileLibrarySimple.Name = "rtbHelpFileLibrarySimple";
            this.rtbHelpFileLibrarySimple.Size = new System.Drawing.Size(609, 470);
            this.rtbHelpFileLibrarySimple.TabIndex = 0;
            this.rtbHelpFileLibrarySimple.Text = "";
            // 
            // tbcHelpFileHierachy
            // 
            this.tbcHelpFileHierachy.Controls.Add(this.rtbHelpFileLibraryHierarchy);
            this.tbcHelpFileHierachy.Location = new System.Drawing.Point(4, 22);
            this.tbcHelpFileHierachy.Margin = new Padding(2);
            this.tbcHelpFileHierachy.Name = "tbcHelpFileHierachy";
            this.tbcHelpFileHierachy.Padding = new Padding(2);
            this.tbcHelpFileHierachy.Size = new System.Drawing.Size(613, 474);
            this.tbcHelpFileHierachy.TabIndex = 2;
            this.tbcHelpFileHierachy.Tag = "HelpFileLibraryHierarchy.rtf";
            this.tbcHelpFileHierachy.Text = "Library Hierarchical Entries";
            this.tbcHelpFileHierachy.UseVisualStyleBackColor = true;
            // 
            // rtbHelpFileLibraryHierarchy
            // 
            this.rtbHelpFileLibraryHierarchy.Dock = DockStyle.Fill;
            this.rtbHelpFileLibraryHierarchy.Location = new System.Drawing.Point(2, 2);
            this.rtbHelpFileLibraryHierarchy.Margin = new Padding(4);
            this.rtbHelpFileLibraryHierarchy.Name = "rtbHelpFileLibraryHierarchy";
            this.rtbHelpFileLibraryHierarchy.Size = new System.Drawing.Size(609, 470);
            this.rtbHelpFileLibraryHierarchy.TabIndex = 0;
            this.rtbHelpFileLibraryHierarchy.Text = "";
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.tbtnEditCompanyHelp,
            this.tbnCompanyLibrary});
            this.toolStrip1.Location = new System.Drawing.Point(2, 2);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new Padding(0, 0, 2, 0);
            this.toolStrip1.Size = new System.Drawing.Size(621, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tbtnEditCompanyHelp
            // 
            this.tbtnEditCompanyHelp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbtnEditCompanyHelp.Image = ((System.Drawing.Image)(resources.GetObject("tbtnEditCompanyHelp.Image")));
            this.tbtnEditCompanyHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnEditCompanyHelp.Name = "tbtnEditCompanyHelp";
            this.tbtnEditCompanyHelp.Size = new System.Drawing.Size(24, 24);
            this.tbtnEditCompanyHelp.Tag = "CompanyLibraryHelp.rtf";
            this.tbtnEditCompanyHelp.Text = "Edit Active Help Document";
            this.tbtnEditCompanyHelp.Click += new System.EventHandler(this.OnHelpButtonClick);
            // 
            // tbnCompanyLibrary
            // 
            this.tbnCompanyLibrary.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbnCompanyLibrary.Image = ((System.Drawing.Image)(resources.GetObject("tbnCompanyLibrary.Image")));
            this.tbnCompanyLibrary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbnCompanyLibrary.Name = "tbnCompanyLibrary";
            this.tbnCompanyLibrary.Size = new System.Drawing.Size(24, 24);
            this.tbnCompanyLibrary.Tag = "CMPLIB-V001-PT-Custom-Library.docx";
            this.tbnCompanyLibrary.Text = "CMPLIB-V001-PT-Custom-Library.docx";
            this.tbnCompanyLibrary.ToolTipText = "Document CMPLIB-V001-PT-Custom-Library.docx - created for QuickStart, Simple, and Hierarchical help";
            this.tbnCompanyLibrary.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // grpBoxInstructionalText
            // 
            this.grpBoxInstructionalText.AutoSize = true;
            this.grpBoxInstructionalText.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.grpBoxInstructionalText.BackColor = System.Drawing.Color.Transparent;
            this.grpBoxInstructionalText.Controls.Add(this.tbcProcess);
            this.grpBoxInstructionalText.Dock = DockStyle.Fill;
            this.grpBoxInstructionalText.Location = new System.Drawing.Point(2, 2);
            this.grpBoxInstructionalText.Margin = new Padding(2);
            this.grpBoxInstructionalText.Name = "grpBoxInstructionalText";
            this.grpBoxInstructionalText.Padding = new Padding(2);
            this.grpBoxInstructionalText.Size = new System.Drawing.Size(509, 145);
            this.grpBoxInstructionalText.TabIndex = 13;
            this.grpBoxInstructionalText.TabStop = false;
            this.grpBoxInstructionalText.Text = "Process ";
            // 
            // tbcProcess
            // 
            this.tbcProcess.Controls.Add(this.tbcProcessLibrary);
            this.tbcProcess.Controls.Add(this.tbcProcessCompany);
            this.tbcProcess.Dock = DockStyle.Fill;
            this.tbcProcess.Location = new System.Drawing.Point(2, 15);
            this.tbcProcess.Margin = new Padding(2);
            this.tbcProcess.Name = "tbcProcess";
            this.tbcProcess.SelectedIndex = 0;
            this.tbcProcess.Size = new System.Drawing.Size(505, 128);
            this.tbcProcess.TabIndex = 0;
            // 
            // tbcProcessLibrary
            // 
            this.tbcProcessLibrary.BackColor = System.Drawing.Color.Gainsboro;
            this.tbcProcessLibrary.Controls.Add(this.tableLayoutPanel1);
            this.tbcProcessLibrary.Location = new System.Drawing.Point(4, 22);
            this.tbcProcessLibrary.Margin = new Padding(2);
            this.tbcProcessLibrary.Name = "tbcProcessLibrary";
            this.tbcProcessLibrary.Padding = new Padding(2);
            this.tbcProcessLibrary.Size = new System.Drawing.Size(497, 102);
            this.tbcProcessLibrary.TabIndex = 0;
            this.tbcProcessLibrary.Text = "Library Maintenance";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 47.85553F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 52.14447F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 59F));
            this.tableLayoutPanel1.Controls.Add(this.cboContentControls, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblOpeningWord, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlControls, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnLibraryTableToXml, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnContentControl, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnOpenDialog, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtFilename, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(493, 98);
            this.tableLayoutPanel1.TabIndex = 40;
            // 
            // cboContentControls
            // 
            this.cboContentControls.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.cboContentControls, 2);
            this.cboContentControls.FormattingEnabled = true;
            this.cboContentControls.Location = new System.Drawing.Point(212, 76);
            this.cboContentControls.Margin = new Padding(5);
            this.cboContentControls.Name = "cboContentControls";
            this.cboContentControls.Size = new System.Drawing.Size(276, 21);
            this.cboContentControls.TabIndex = 23;
            // 
            // lblOpeningWord
            // 
            this.lblOpeningWord.AutoSize = true;
            this.lblOpeningWord.Dock = DockStyle.Fill;
            this.lblOpeningWord.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpeningWord.ForeColor = System.Drawing.Color.Blue;
            this.lblOpeningWord.Location = new System.Drawing.Point(209, 28);
            this.lblOpeningWord.Margin = new Padding(2, 0, 2, 0);
            this.lblOpeningWord.Name = "lblOpeningWord";
            this.lblOpeningWord.Size = new System.Drawing.Size(222, 43);
            this.lblOpeningWord.TabIndex = 39;
            this.lblOpeningWord.Text = "Set in code behind (OnEventAggregatorSet)...";
            this.lblOpeningWord.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblOpeningWord.Visible = false;
            // 
            // pnlControls
            // 
            this.pnlControls.AutoSize = true;
            this.pnlControls.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlControls.Controls.Add(this.btnLibraryToXml);
            this.pnlControls.Controls.Add(this.btnXml);
            this.pnlControls.Controls.Add(this.btnPkg);
            this.pnlControls.Dock = DockStyle.Fill;
            this.pnlControls.Location = new System.Drawing.Point(3, 31);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(201, 37);
            this.pnlControls.TabIndex = 42;
            // 
            // btnLibraryToXml
            // 
            this.btnLibraryToXml.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLibraryToXml.Location = new System.Drawing.Point(0, 2);
            this.btnLibraryToXml.Margin = new Padding(2);
            this.btnLibraryToXml.Name = "btnLibraryToXml";
            this.btnLibraryToXml.Size = new System.Drawing.Size(59, 33);
            this.btnLibraryToXml.TabIndex = 21;
            this.btnLibraryToXml.Tag = "LibraryToXml:TechEnabledCpt";
            this.btnLibraryToXml.Text = "Process";
            this.btnLibraryToXml.UseVisualStyleBackColor = true;
            this.btnLibraryToXml.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // btnLibraryTableToXml
            // 
            this.btnLibraryTableToXml.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLibraryTableToXml.Location = new System.Drawing.Point(436, 33);
            this.btnLibraryTableToXml.Margin = new Padding(2);
            this.btnLibraryTableToXml.Name = "btnLibraryTableToXml";
            this.btnLibraryTableToXml.Size = new System.Drawing.Size(54, 33);
            this.btnLibraryTableToXml.TabIndex = 44;
            this.btnLibraryTableToXml.Tag = "LibraryTableToXml";
            this.btnLibraryTableToXml.Text = "Tables";
            this.btnLibraryTableToXml.UseVisualStyleBackColor = true;
            this.btnLibraryTableToXml.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // btnXml
            // 
            this.btnXml.Image = ((System.Drawing.Image)(resources.GetObject("btnXml.Image")));
            this.btnXml.Location = new System.Drawing.Point(141, 2);
            this.btnXml.Margin = new Padding(2);
            this.btnXml.Name = "btnXml";
            this.btnXml.Size = new System.Drawing.Size(60, 33);
            this.btnXml.TabIndex = 41;
            this.btnXml.Tag = "ShowXml";
            this.btnXml.UseVisualStyleBackColor = true;
            this.btnXml.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // btnPkg
            // 
            this.btnPkg.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPkg.Image = ((System.Drawing.Image)(resources.GetObject("btnPkg.Image")));
            this.btnPkg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPkg.Location = new System.Drawing.Point(68, 2);
            this.btnPkg.Margin = new Padding(2);
            this.btnPkg.Name = "btnPkg";
            this.btnPkg.Size = new System.Drawing.Size(63, 33);
            this.btnPkg.TabIndex = 40;
            this.btnPkg.Tag = "SaveContent";
            this.btnPkg.Text = "   Pkg";
            this.btnPkg.UseVisualStyleBackColor = true;
            this.btnPkg.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // btnContentControl
            // 
            this.btnContentControl.Enabled = false;
            this.btnContentControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnContentControl.Location = new System.Drawing.Point(2, 73);
            this.btnContentControl.Margin = new Padding(2);
            this.btnContentControl.Name = "btnContentControl";
            this.btnContentControl.Size = new System.Drawing.Size(203, 23);
            this.btnContentControl.TabIndex = 22;
            this.btnContentControl.Tag = "ContentControl";
            this.btnContentControl.Text = "Emulate WELVANIX content control click for selected item:";
            this.btnContentControl.UseVisualStyleBackColor = true;
            this.btnContentControl.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // btnOpenDialog
            // 
            this.btnOpenDialog.Dock = DockStyle.Fill;
            this.btnOpenDialog.Location = new System.Drawing.Point(436, 3);
            this.btnOpenDialog.Name = "btnOpenDialog";
            this.btnOpenDialog.Size = new System.Drawing.Size(54, 22);
            this.btnOpenDialog.TabIndex = 43;
            this.btnOpenDialog.Text = "...";
            this.btnOpenDialog.UseVisualStyleBackColor = true;
            this.btnOpenDialog.Click += new System.EventHandler(this.btnOpenDialog_Click);
            // 
            // txtFilename
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.txtFilename, 2);
            this.txtFilename.Dock = DockStyle.Fill;
            this.txtFilename.Location = new System.Drawing.Point(5, 5);
            this.txtFilename.Margin = new Padding(5);
            this.txtFilename.Name = "txtFilename";
            this.txtFilename.Size = new System.Drawing.Size(423, 20);
            this.txtFilename.TabIndex = 19;
            // 
            // tbcProcessCompany
            // 
            this.tbcProcessCompany.BackColor = System.Drawing.Color.Gainsboro;
            this.tbcProcessCompany.Controls.Add(this.lblProcessCompanyTemplateFilename);
            this.tbcProcessCompany.Controls.Add(this.lblCreateCompanyLibraryFromTemplate);
            this.tbcProcessCompany.Controls.Add(this.btnCreateCompanyTemplate);
            this.tbcProcessCompany.Controls.Add(this.txtCompanyLibraryFilename);
            this.tbcProcessCompany.Location = new System.Drawing.Point(4, 22);
            this.tbcProcessCompany.Margin = new Padding(2);
            this.tbcProcessCompany.Name = "tbcProcessCompany";
            this.tbcProcessCompany.Padding = new Padding(2);
            this.tbcProcessCompany.Size = new System.Drawing.Size(497, 102);
            this.tbcProcessCompany.TabIndex = 1;
            this.tbcProcessCompany.Text = "Company Template";
            // 
            // lblProcessCompanyTemplateFilename
            // 
            this.lblProcessCompanyTemplateFilename.AutoSize = true;
            this.lblProcessCompanyTemplateFilename.Location = new System.Drawing.Point(48, 35);
            this.lblProcessCompanyTemplateFilename.Margin = new Padding(2, 0, 2, 0);
            this.lblProcessCompanyTemplateFilename.Name = "lblProcessCompanyTemplateFilename";
            this.lblProcessCompanyTemplateFilename.Size = new System.Drawing.Size(52, 13);
            this.lblProcessCompanyTemplateFilename.TabIndex = 3;
            this.lblProcessCompanyTemplateFilename.Text = "Filename:";
            // 
            // lblCreateCompanyLibraryFromTemplate
            // 
            this.lblCreateCompanyLibraryFromTemplate.AutoSize = true;
            this.lblCreateCompanyLibraryFromTemplate.Location = new System.Drawing.Point(104, 17);
            this.lblCreateCompanyLibraryFromTemplate.Margin = new Padding(2, 0, 2, 0);
            this.lblCreateCompanyLibraryFromTemplate.Name = "lblCreateCompanyLibraryFromTemplate";
            this.lblCreateCompanyLibraryFromTemplate.Size = new System.Drawing.Size(180, 13);
            this.lblCreateCompanyLibraryFromTemplate.TabIndex = 2;
            this.lblCreateCompanyLibraryFromTemplate.Text = "Create company library from template";
            // 
            // btnCreateCompanyTemplate
            // 
            this.btnCreateCompanyTemplate.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnCreateCompanyTemplate.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreateCompanyTemplate.Location = new System.Drawing.Point(419, 32);
            this.btnCreateCompanyTemplate.Margin = new Padding(2);
            this.btnCreateCompanyTemplate.Name = "btnCreateCompanyTemplate";
            this.btnCreateCompanyTemplate.Size = new System.Drawing.Size(49, 19);
            this.btnCreateCompanyTemplate.TabIndex = 1;
            this.btnCreateCompanyTemplate.Tag = "CreateCompanyLibrary";
            this.btnCreateCompanyTemplate.Text = "Create";
            this.btnCreateCompanyTemplate.UseVisualStyleBackColor = true;
            this.btnCreateCompanyTemplate.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // txtCompanyLibraryFilename
            // 
            this.txtCompanyLibraryFilename.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.txtCompanyLibraryFilename.Location = new System.Drawing.Point(104, 32);
            this.txtCompanyLibraryFilename.Margin = new Padding(2);
            this.txtCompanyLibraryFilename.Name = "txtCompanyLibraryFilename";
            this.txtCompanyLibraryFilename.Size = new System.Drawing.Size(315, 20);
            this.txtCompanyLibraryFilename.TabIndex = 0;
            this.txtCompanyLibraryFilename.Text = "CMPLIB-V001-PT-Custom-Library.docx";
            // 
            // largeLogo
            // 
            this.largeLogo.Image = global::PriteZo.WELVANIX.Common.Library.Properties.Resources.Mimetypes_application_msword_template_icon;
            this.largeLogo.Location = new System.Drawing.Point(515, 2);
            this.largeLogo.Margin = new Padding(2);
            this.largeLogo.Name = "largeLogo";
            this.largeLogo.Size = new System.Drawing.Size(120, 145);
            this.largeLogo.SizeMode = PictureBoxSizeMode.StretchImage;
            this.largeLogo.TabIndex = 15;
            this.largeLogo.TabStop = false;
            // 
            // CptLibraryAuthoringShell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(905, 482);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CptLibraryAuthoringShell";
            this.Text = "WELVANIX Library Authoring Utility v1.0.0.0";
            this.Load += new System.EventHandler(this.CptLibraryAuthoringShell_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.tbcStatus.ResumeLayout(false);
            this.tbcStatusText.ResumeLayout(false);
            this.tbcStatusText.PerformLayout();
            this.tbcStatusTags.ResumeLayout(false);
            this.grpBoxAvailableTags.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAvailableTags)).EndInit();
            this.tbcStatusXml.ResumeLayout(false);
            this.tbcStatusXml.PerformLayout();
            this.tbcStatusHelp.ResumeLayout(false);
            this.tbcStatusHelp.PerformLayout();
            this.tbcHelpFile.ResumeLayout(false);
            this.tbcHelpFileQuickStart.ResumeLayout(false);
            this.tbcHelpFileSimpleEntry.ResumeLayout(false);
            this.tbcHelpFileHierachy.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.grpBoxInstructionalText.ResumeLayout(false);
            this.tbcProcess.ResumeLayout(false);
            this.tbcProcessLibrary.ResumeLayout(false);
            this.tbcProcessLibrary.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnlControls.ResumeLayout(false);
            this.tbcProcessCompany.ResumeLayout(false);
            this.tbcProcessCompany.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.largeLogo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
