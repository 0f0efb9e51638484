using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PriteZo.WELVANIX.ICM.Properties;

namespace PriteZo.WELVANIX.ICM
{
    /// <summary>
    ///  Creates GUI for Export Profiles
    /// </summary>
    public partial class frmExportProfiles : Form
    {
        /// <summary>
        /// Wizard step panels share row 3, one column each; only the first starts visible.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmExportProfiles));
            this.pnlBackground = new Panel();
            this.tlpMain = new TableLayoutPanel();
            this.ucTitleBar = new PriteZo.WELVANIX.Framework.ClientControls.TitleBar();
            this.ucPageHead = new PriteZo.WELVANIX.Framework.ClientControls.PageHeading();
            this.ucPageFooter = new PriteZo.WELVANIX.Framework.ClientControls.PageFooter();
            this.pnlVariableAndContent = new Panel();
            this.tlpVariableAndContent = new TableLayoutPanel();
            this.tvHeadings = new TreeView();
            this.tvVariables = new TreeView();
            this.lblContent = new Label();
            this.lblVariable = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lnkVariableExpandAll = new LinkLabel();
            this.lnkVariableSelectAll = new LinkLabel();
            this.lblSeprator1 = new Label();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.lnkContentExpandAll = new LinkLabel();
            this.lnkContentSelectAll = new LinkLabel();
            this.lblSeprator2 = new Label();
            this.pnlExport = new Panel();
            this.tlpExport = new TableLayoutPanel();
            this.lblLocation = new Label();
            this.btnLocationToSave = new Button();
            this.txtLocationToSave = new TextBox();
            this.btnXSLTFile = new Button();
            this.lblXSLTFile = new Label();
            this.txtXSLTFilePath = new TextBox();
            this.lblExportOptions = new Label();
            this.cbIncludeFormatting = new CheckBox();
            this.panel1 = new Panel();
            this.clbExportOption = new CheckedListBox();
            this.pnlFooter = new Panel();
            this.tblFooterButtons = new TableLayoutPanel();
            this.btnExport = new Button();
            this.btnNext = new Button();
            this.btnStart = new Button();
            this.btnClose = new Button();
            this.btnDelete = new Button();
            this.btnBack = new Button();
            this.pnlNavigator = new Panel();
            this.tlpNavigator = new TableLayoutPanel();
            this.lnkProfileSelect = new LinkLabel();
            this.lnkVariablesAndContent = new LinkLabel();
            this.lblNavigation = new Label();
            this.lnkExport = new LinkLabel();
            this.lnkFinal = new LinkLabel();
            this.lnkResult = new LinkLabel();
            this.pnlProfileSelect = new Panel();
            this.tlpProfileSelect = new TableLayoutPanel();
            this.lblExportType = new Label();
            this.cbProfiles = new ComboBox();
            this.tlbVrLine = new TableLayoutPanel();
            this.pnlFinal = new Panel();
            this.tlpFinal = new TableLayoutPanel();
            this.txtProfileName = new TextBox();
            this.lblExportProfile = new Label();
            this.pnlCustomProfileInfo = new Panel();
            this.tblCustomProfileInfo = new TableLayoutPanel();
            this.pbCustomProfileInco = new PictureBox();
            this.lblCustomProfileInfo = new Label();
            this.pnlResult = new Panel();
            this.tlpResult = new TableLayoutPanel();
            this.cbShowDetails = new CheckBox();
            this.txtResult = new TextBox();
            this.txtResultDetails = new TextBox();
            this.pnlBackground.SuspendLayout();
            this.tlpMain.SuspendLayout();
            ((ISupportInitialize)(this.ucTitleBar.CancelButton)).BeginInit();
            ((ISupportInitialize)(this.ucTitleBar.MinMaxButton)).BeginInit();
            this.pnlVariableAndContent.SuspendLayout();
            this.tlpVariableAndContent.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.pnlExport.SuspendLayout();
            this.tlpExport.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.tblFooterButtons.SuspendLayout();
            this.pnlNavigator.SuspendLayout();
            this.tlpNavigator.SuspendLayout();
            this.pnlProfileSelect.SuspendLayout();
            this.tlpProfileSelect.SuspendLayout();
            this.pnlFinal.SuspendLayout();
            this.tlpFinal.SuspendLayout();
            this.pnlCustomProfileInfo.SuspendLayout();
            this.tblCustomProfileInfo.SuspendLayout();
            ((ISupportInitialize)(this.pbCustomProfileInco)).BeginInit();
            this.pnlResult.SuspendLayout();
            this.tlpResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.AutoSize = true;
            this.pnlBackground.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlBackground.BackColor = Color.Transparent;
            this.pnlBackground.BorderStyle = BorderStyle.FixedSingle;
            this.pnlBackground.Controls.Add(this.tlpMain);
            this.pnlBackground.Dock = DockStyle.Fill;
            this.pnlBackground.Location = new Point(1, 1);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new Size(1376, 498);
            this.pnlBackground.TabIndex = 0;
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 7;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 185F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 2F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new ColumnStyle());
            this.tlpMain.Controls.Add(this.ucTitleBar, 0, 0);
            this.tlpMain.Controls.Add(this.ucPageHead, 0, 1);
            this.tlpMain.Controls.Add(this.ucPageFooter, 2, 5);
            this.tlpMain.Controls.Add(this.pnlVariableAndContent, 3, 3);
            this.tlpMain.Controls.Add(this.pnlExport, 4, 3);
            this.tlpMain.Controls.Add(this.pnlFooter, 2, 4);
            this.tlpMain.Controls.Add(this.pnlNavigator, 0, 3);
            this.tlpMain.Controls.Add(this.pnlProfileSelect, 2, 3);
            this.tlpMain.Controls.Add(this.tlbVrLine, 1, 3);
            this.tlpMain.Controls.Add(this.pnlFinal, 5, 3);
            this.tlpMain.Controls.Add(this.pnlResult, 6, 3);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 6;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tlpMain.Size = new Size(1374, 496);
            this.tlpMain.TabIndex = 0;
            // 
            // ucTitleBar
            // 
            this.ucTitleBar.AutoSize = true;
            this.ucTitleBar.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ucTitleBar.BackColor = Color.DimGray;
            this.ucTitleBar.CancelButton.Cursor = Cursors.Hand;
            this.ucTitleBar.CancelButton.Dock = DockStyle.Fill;
            this.ucTitleBar.CancelButton.Image = ((Image)(resources.GetObject("resource.Image")));
            this.ucTitleBar.CancelButton.Location = new Point(2443, 0);
            this.ucTitleBar.CancelButton.Margin = new Padding(0, 0, 4, 0);
            this.ucTitleBar.CancelButton.Name = "pbnExit";
            this.ucTitleBar.CancelButton.Size = new Size(20, 25);
            this.ucTitleBar.CancelButton.SizeMode = PictureBoxSizeMode.CenterImage;
            this.ucTitleBar.CancelButton.TabIndex = 2;
            this.ucTitleBar.CancelButton.TabStop = false;
            this.tlpMain.SetColumnSpan(this.ucTitleBar, 7);
            this.ucTitleBar.Dock = DockStyle.Fill;
            this.ucTitleBar.Font = new Font("Verdana", 6.75F);
            this.ucTitleBar.Location = new Point(0, 0);
            this.ucTitleBar.Margin = new Padding(0);
            this.ucTitleBar.MinimumSize = new Size(630, 0);
            this.ucTitleBar.MinMaxButton.Cursor = Cursors.Hand;
            this.ucTitleBar.MinMaxButton.Dock = DockStyle.Fill;
            this.ucTitleBar.MinMaxButton.Image = ((Image)(resources.GetObject("resource.Image1")));
            this.ucTitleBar.MinMaxButton.Location = new Point(586, 0);
            this.ucTitleBar.MinMaxButton.Margin = new Padding(0);
            this.ucTitleBar.MinMaxButton.Name = "pbMaxMinWindow";
            this.ucTitleBar.MinMaxButton.Size = new Size(20, 24);
            this.ucTitleBar.MinMaxButton.SizeMode = PictureBoxSizeMode.CenterImage;
            this.ucTitleBar.MinMaxButton.TabIndex = 1;
            this.ucTitleBar.MinMaxButton.TabStop = false;
            this.ucTitleBar.MinMaxButton.Visible = false;
            this.ucTitleBar.Name = "ucTitleBar";
            this.ucTitleBar.Size = new Size(2467, 25);
            this.ucTitleBar.TabIndex = 0;
            this.ucTitleBar.Title.AutoSize = true;
            this.ucTitleBar.Title.Dock = DockStyle.Fill;
            this.ucTitleBar.Title.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
            this.ucTitleBar.Title.ForeColor = Color.White;
            this.ucTitleBar.Title.Location = new Point(23, 0);
            this.ucTitleBar.Title.Name = "lblTitle";
            this.ucTitleBar.Title.Size = new Size(2397, 25);
            this.ucTitleBar.Title.TabIndex = 0;
            this.ucTitleBar.Title.Text = "Export Data";
            this.ucTitleBar.Title.TextAlign = ContentAlignment.MiddleLeft;
            this.ucTitleBar.TitleMouseMoved += new MouseEventHandler(this.pnlTitle_MouseMove);
            // 
            // ucPageHead
            // 
            this.ucPageHead.AutoSize = true;
            this.ucPageHead.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ucPageHead.BackColor = Color.White;
            this.tlpMain.SetColumnSpan(this.ucPageHead, 7);
            this.ucPageHead.Dock = DockStyle.Fill;
            this.ucPageHead.Font = new Font("Verdana", 6.75F);
            this.ucPageHead.ForeColor = Color.SteelBlue;
            this.ucPageHead.LabelName = "";
            this.ucPageHead.LabelValue = "";
            this.ucPageHead.Location = new Point(0, 25);
            this.ucPageHead.Margin = new Padding(0);
            this.ucPageHead.MinimumSize = new Size(630, 0);
            this.ucPageHead.Name = "ucPageHead";
            this.ucPageHead.Size = new Size(2467, 50);
            this.ucPageHead.TabIndex = 1;
            this.ucPageHead.Title.AutoSize = true;
            this.ucPageHead.Title.Dock = DockStyle.Fill;
            this.ucPageHead.Title.Font = new Font("Verdana", 16F, FontStyle.Bold);
            this.ucPageHead.Title.Location = new Point(42, 4);
            this.ucPageHead.Title.Margin = new Padding(0, 4, 0, 0);
            this.ucPageHead.Title.Name = "lblTitle";
            this.ucPageHead.Title.Size = new Size(159, 31);
            this.ucPageHead.Title.TabIndex = 1;
            this.ucPageHead.Title.Text = "Export Data";
            this.ucPageHead.Title.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ucPageFooter
            // 
            this.ucPageFooter.AutoSize = true;
            this.ucPageFooter.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ucPageFooter.BackColor = Color.Transparent;
            this.tlpMain.SetColumnSpan(this.ucPageFooter, 5);
            this.ucPageFooter.Dock = DockStyle.Fill;
            this.ucPageFooter.Font = new Font("Verdana", 6.75F);
            this.ucPageFooter.Location = new Point(191, 460);
            this.ucPageFooter.Margin = new Padding(4);
            this.ucPageFooter.MinimumSize = new Size(450, 0);
            this.ucPageFooter.Name = "ucPageFooter";
            this.ucPageFooter.Size = new Size(2272, 32);
            this.ucPageFooter.TabIndex = 2;
            // 
            // pnlVariableAndContent
            // 
            this.pnlVariableAndContent.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlVariableAndContent.Controls.Add(this.tlpVariableAndContent);
            this.pnlVariableAndContent.Location = new Point(646, 78);
            this.pnlVariableAndContent.MinimumSize = new Size(450, 330);
            this.pnlVariableAndContent.Name = "pnlVariableAndContent";
            this.pnlVariableAndContent.Size = new Size(450, 330);
            this.pnlVariableAndContent.TabIndex = 3;
            this.pnlVariableAndContent.Visible = false;
            this.pnlVariableAndContent.VisibleChanged += new System.EventHandler(this.pnlVariableAndContent_VisibleChanged);
            // 
            // tlpVariableAndContent
            // 
            this.tlpVariableAndContent.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.tlpVariableAndContent.AutoSize = true;
            this.tlpVariableAndContent.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlpVariableAndContent.ColumnCount = 4;
            this.tlpVariableAndContent.ColumnStyles.Add(new ColumnStyle());
            this.tlpVariableAndContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpVariableAndContent.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 142F));
            this.tlpVariableAndContent.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tlpVariableAndContent.Controls.Add(this.tvHeadings, 1, 3);
            this.tlpVariableAndContent.Controls.Add(this.tvVariables, 1, 1);
            this.tlpVariableAndContent.Controls.Add(this.lblContent, 0, 3);
            this.tlpVariableAndContent.Controls.Add(this.lblVariable, 0, 1);
            this.tlpVariableAndContent.Controls.Add(this.tableLayoutPanel1, 2, 0);
            this.tlpVariableAndContent.Controls.Add(this.tableLayoutPanel2, 2, 2);
            this.tlpVariableAndContent.Location = new Point(-1, 0);
            this.tlpVariableAndContent.Margin = new Padding(3, 3, 3, 0);
            this.tlpVariableAndContent.Name = "tlpVariableAndContent";
            this.tlpVariableAndContent.RowCount = 4;
            this.tlpVariableAndContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpVariableAndContent.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpVariableAndContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpVariableAndContent.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpVariableAndContent.Size = new Size(452, 330);
            this.tlpVariableAndContent.TabIndex = 0;
            // 
            // tvHeadings
            // 
            this.tvHeadings.CheckBoxes = true;
            this.tlpVariableAndContent.SetColumnSpan(this.tvHeadings, 2);
            this.tvHeadings.Dock = DockStyle.Fill;
            this.tvHeadings.Location = new Point(61, 185);
            this.tvHeadings.Margin = new Padding(3, 0, 3, 3);
            this.tvHeadings.Name = "tvHeadings";
            this.tvHeadings.Size = new Size(378, 142);
            this.tvHeadings.TabIndex = 3;
            this.tvHeadings.AfterCheck += new TreeViewEventHandler(this.tvHeadings_AfterCheck);
            this.tvHeadings.AfterSelect += new TreeViewEventHandler(this.tvHeadings_AfterCheck);
            // 
            // tvVariables
            // 
            this.tvVariables.CheckBoxes = true;
            this.tlpVariableAndContent.SetColumnSpan(this.tvVariables, 2);
            this.tvVariables.Dock = DockStyle.Fill;
            this.tvVariables.Location = new Point(61, 20);
            this.tvVariables.Margin = new Padding(3, 0, 3, 3);
            this.tvVariables.Name = "tvVariables";
            this.tvVariables.Size = new Size(378, 142);
            this.tvVariables.TabIndex = 3;
            this.tvVariables.AfterCheck += new TreeViewEventHandler(this.tvVariables_AfterCheck);
            // 
            // lblContent
            // 
            this.lblContent.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblContent.AutoSize = true;
            this.lblContent.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblContent.Location = new Point(3, 185);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new Size(52, 13);
            this.lblContent.TabIndex = 1;
            this.lblContent.Text = "Content:";
            this.lblContent.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblVariable
            // 
            this.lblVariable.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblVariable.AutoSize = true;
            this.lblVariable.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblVariable.Location = new Point(4, 20);
            this.lblVariable.Name = "lblVariable";
            this.lblVariable.Size = new Size(51, 13);
            this.lblVariable.TabIndex = 0;
            this.lblVariable.Text = "Variable:";
            this.lblVariable.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lnkVariableExpandAll, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lnkVariableSelectAll, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSeprator1, 1, 0);
            this.tableLayoutPanel1.Location = new Point(320, 3);
            this.tableLayoutPanel1.Margin = new Padding(2, 2, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(122, 17);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // lnkVariableExpandAll
            // 
            this.lnkVariableExpandAll.ActiveLinkColor = Color.Blue;
            this.lnkVariableExpandAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lnkVariableExpandAll.AutoSize = true;
            this.lnkVariableExpandAll.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lnkVariableExpandAll.LinkBehavior = LinkBehavior.HoverUnderline;
            this.lnkVariableExpandAll.LinkColor = Color.Blue;
            this.lnkVariableExpandAll.Location = new Point(3, 4);
            this.lnkVariableExpandAll.Margin = new Padding(3, 0, 0, 0);
            this.lnkVariableExpandAll.Name = "lnkVariableExpandAll";
            this.lnkVariableExpandAll.Size = new Size(61, 13);
            this.lnkVariableExpandAll.TabIndex = 0;
            this.lnkVariableExpandAll.TabStop = true;
            this.lnkVariableExpandAll.Tag = "Variable";
            this.lnkVariableExpandAll.Text = "Expand All";
            this.lnkVariableExpandAll.TextAlign = ContentAlignment.BottomRight;
            this.lnkVariableExpandAll.VisitedLinkColor = Color.Blue;
            this.lnkVariableExpandAll.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkExpandCollapsCheckUncheck_LinkClicked);
            // 
            // lnkVariableSelectAll
            // 
            this.lnkVariableSelectAll.ActiveLinkColor = Color.Blue;
            this.lnkVariableSelectAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lnkVariableSelectAll.AutoSize = true;
            this.lnkVariableSelectAll.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lnkVariableSelectAll.LinkBehavior = LinkBehavior.HoverUnderline;
            this.lnkVariableSelectAll.LinkColor = Color.Blue;
            this.lnkVariableSelectAll.Location = new Point(69, 4);
            this.lnkVariableSelectAll.Margin = new Padding(0);
            this.lnkVariableSelectAll.Name = "lnkVariableSelectAll";
            this.lnkVariableSelectAll.Size = new Size(53, 13);
            this.lnkVariableSelectAll.TabIndex = 0;
            this.lnkVariableSelectAll.TabStop = true;
            this.lnkVariableSelectAll.Tag = "Variable";
            this.lnkVariableSelectAll.Text = "Select All";
            this.lnkVariableSelectAll.TextAlign = ContentAlignment.BottomLeft;
            this.lnkVariableSelectAll.VisitedLinkColor = Color.Blue;
            this.lnkVariableSelectAll.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkExpandCollapsCheckUncheck_LinkClicked);
            // 
            // lblSeprator1
            // 
            this.lblSeprator1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblSeprator1.AutoSize = true;
            this.lblSeprator1.Location = new Point(66, 2);
            this.lblSeprator1.Margin = new Padding(2);
            this.lblSeprator1.Name = "lblSeprator1";
            this.lblSeprator1.Size = new Size(1, 13);
            this.lblSeprator1.TabIndex = 4;
            this.lblSeprator1.Text = "|";
            this.lblSeprator1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.lnkContentExpandAll, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lnkContentSelectAll, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblSeprator2, 1, 0);
            this.tableLayoutPanel2.Location = new Point(320, 168);
            this.tableLayoutPanel2.Margin = new Padding(2, 2, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new Size(122, 17);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // lnkContentExpandAll
            // 
            this.lnkContentExpandAll.ActiveLinkColor = Color.Blue;
            this.lnkContentExpandAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lnkContentExpandAll.AutoSize = true;
            this.lnkContentExpandAll.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lnkContentExpandAll.LinkBehavior = LinkBehavior.HoverUnderline;
            this.lnkContentExpandAll.LinkColor = Color.Blue;
            this.lnkContentExpandAll.Location = new Point(3, 4);
            this.lnkContentExpandAll.Margin = new Padding(3, 0, 0, 0);
            this.lnkContentExpandAll.Name = "lnkContentExpandAll";
            this.lnkContentExpandAll.Size = new Size(61, 13);
            this.lnkContentExpandAll.TabIndex = 0;
            this.lnkContentExpandAll.TabStop = true;
            this.lnkContentExpandAll.Tag = "Content";
            this.lnkContentExpandAll.Text = "Expand All";
            this.lnkContentExpandAll.TextAlign = ContentAlignment.BottomRight;
            this.lnkContentExpandAll.VisitedLinkColor = Color.Blue;
            this.lnkContentExpandAll.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkExpandCollapsCheckUncheck_LinkClicked);
            // 
            // lnkContentSelectAll
            // 
            this.lnkContentSelectAll.ActiveLinkColor = Color.Blue;
            this.lnkContentSelectAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lnkContentSelectAll.AutoSize = true;
            this.lnkContentSelectAll.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lnkContentSelectAll.LinkBehavior = LinkBehavior.HoverUnderline;
            this.lnkContentSelectAll.LinkColor = Color.Blue;
            this.lnkContentSelectAll.Location = new Point(69, 4);
            this.lnkContentSelectAll.Margin = new Padding(0);
            this.lnkContentSelectAll.Name = "lnkContentSelectAll";
            this.lnkContentSelectAll.Size = new Size(53, 13);
            this.lnkContentSelectAll.TabIndex = 0;
            this.lnkContentSelectAll.TabStop = true;
            this.lnkContentSelectAll.Tag = "Content";
            this.lnkContentSelectAll.Text = "Select All";
            this.lnkContentSelectAll.TextAlign = ContentAlignment.BottomLeft;
            this.lnkContentSelectAll.VisitedLinkColor = Color.Blue;
            this.lnkContentSelectAll.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkExpandCollapsCheckUncheck_LinkClicked);
            // 
            // lblSeprator2
            // 
            this.lblSeprator2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblSeprator2.AutoSize = true;
            this.lblSeprator2.Location = new Point(66, 2);
            this.lblSeprator2.Margin = new Padding(2);
            this.lblSeprator2.Name = "lblSeprator2";
            this.lblSeprator2.Size = new Size(1, 13);
            this.lblSeprator2.TabIndex = 4;
            this.lblSeprator2.Text = "|";
            this.lblSeprator2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlExport
            // 
            this.pnlExport.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlExport.Controls.Add(this.tlpExport);
            this.pnlExport.Location = new Point(1102, 78);
            this.pnlExport.MinimumSize = new Size(450, 330);
            this.pnlExport.Name = "pnlExport";
            this.pnlExport.Size = new Size(450, 330);
            this.pnlExport.TabIndex = 4;
            this.pnlExport.Visible = false;
            // 
            // tlpExport
            // 
            this.tlpExport.ColumnCount = 4;
            this.tlpExport.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            this.tlpExport.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpExport.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.tlpExport.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tlpExport.Controls.Add(this.lblLocation, 0, 1);
            this.tlpExport.Controls.Add(this.btnLocationToSave, 2, 1);
            this.tlpExport.Controls.Add(this.txtLocationToSave, 1, 1);
            this.tlpExport.Controls.Add(this.btnXSLTFile, 2, 3);
            this.tlpExport.Controls.Add(this.lblXSLTFile, 0, 3);
            this.tlpExport.Controls.Add(this.txtXSLTFilePath, 1, 3);
            this.tlpExport.Controls.Add(this.lblExportOptions, 0, 5);
            this.tlpExport.Controls.Add(this.cbIncludeFormatting, 1, 6);
            this.tlpExport.Controls.Add(this.panel1, 1, 5);
            this.tlpExport.Dock = DockStyle.Fill;
            this.tlpExport.Location = new Point(0, 0);
            this.tlpExport.Name = "tlpExport";
            this.tlpExport.RowCount = 8;
            this.tlpExport.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpExport.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.tlpExport.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpExport.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.tlpExport.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpExport.RowStyles.Add(new RowStyle());
            this.tlpExport.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.tlpExport.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpExport.Size = new Size(450, 330);
            this.tlpExport.TabIndex = 0;
            // 
            // lblLocation
            // 
            this.lblLocation.Anchor = AnchorStyles.Right;
            this.lblLocation.AutoSize = true;
            this.lblLocation.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblLocation.Location = new Point(38, 81);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new Size(99, 13);
            this.lblLocation.TabIndex = 0;
            this.lblLocation.Text = "Location to Save*:";
            this.lblLocation.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnLocationToSave
            // 
            this.btnLocationToSave.Dock = DockStyle.Fill;
            this.btnLocationToSave.FlatStyle = FlatStyle.Flat;
            this.btnLocationToSave.Font = new Font("Verdana", 6.75F);
            this.btnLocationToSave.ForeColor = SystemColors.ControlText;
            this.btnLocationToSave.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnLocationToSave.ImeMode = ImeMode.NoControl;
            this.btnLocationToSave.Location = new Point(413, 79);
            this.btnLocationToSave.Name = "btnLocationToSave";
            this.btnLocationToSave.Size = new Size(24, 18);
            this.btnLocationToSave.TabIndex = 6;
            this.btnLocationToSave.Text = "..";
            this.btnLocationToSave.UseVisualStyleBackColor = false;
            this.btnLocationToSave.Click += new System.EventHandler(this.btnLocationToSave_Click);
            // 
            // txtLocationToSave
            // 
            this.txtLocationToSave.Anchor = AnchorStyles.Left;
            this.txtLocationToSave.BorderStyle = BorderStyle.FixedSingle;
            this.txtLocationToSave.Location = new Point(143, 79);
            this.txtLocationToSave.Name = "txtLocationToSave";
            this.txtLocationToSave.Size = new Size(264, 20);
            this.txtLocationToSave.TabIndex = 5;
            // 
            // btnXSLTFile
            // 
            this.btnXSLTFile.Dock = DockStyle.Fill;
            this.btnXSLTFile.FlatStyle = FlatStyle.Flat;
            this.btnXSLTFile.Font = new Font("Verdana", 6.75F);
            this.btnXSLTFile.ForeColor = SystemColors.ControlText;
            this.btnXSLTFile.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnXSLTFile.ImeMode = ImeMode.NoControl;
            this.btnXSLTFile.Location = new Point(413, 123);
            this.btnXSLTFile.Name = "btnXSLTFile";
            this.btnXSLTFile.Size = new Size(24, 18);
            this.btnXSLTFile.TabIndex = 11;
            this.btnXSLTFile.Text = "..";
            this.btnXSLTFile.UseVisualStyleBackColor = false;
            this.btnXSLTFile.Click += new System.EventHandler(this.btnXSLTFile_Click);
            // 
            // lblXSLTFile
            // 
            this.lblXSLTFile.Anchor = AnchorStyles.Right;
            this.lblXSLTFile.AutoSize = true;
            this.lblXSLTFile.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblXSLTFile.ImeMode = ImeMode.NoControl;
            this.lblXSLTFile.Location = new Point(5, 125);
            this.lblXSLTFile.Name = "lblXSLTFile";
            this.lblXSLTFile.Size = new Size(132, 13);
            this.lblXSLTFile.TabIndex = 9;
            this.lblXSLTFile.Text = "&Transformation XSLT File:";
            this.lblXSLTFile.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtXSLTFilePath
            // 
            this.txtXSLTFilePath.Anchor = AnchorStyles.Left;
            this.txtXSLTFilePath.BorderStyle = BorderStyle.FixedSingle;
            this.txtXSLTFilePath.Location = new Point(143, 123);
            this.txtXSLTFilePath.Name = "txtXSLTFilePath";
            this.txtXSLTFilePath.Size = new Size(264, 20);
            this.txtXSLTFilePath.TabIndex = 10;
            // 
            // lblExportOptions
            // 
            this.lblExportOptions.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblExportOptions.AutoSize = true;
            this.lblExportOptions.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblExportOptions.ImeMode = ImeMode.NoControl;
            this.lblExportOptions.Location = new Point(44, 164);
            this.lblExportOptions.Name = "lblExportOptions";
            this.lblExportOptions.Size = new Size(93, 13);
            this.lblExportOptions.TabIndex = 9;
            this.lblExportOptions.Text = "Export Options*:";
            this.lblExportOptions.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cbIncludeFormatting
            // 
            this.cbIncludeFormatting.Dock = DockStyle.Fill;
            this.cbIncludeFormatting.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbIncludeFormatting.ImeMode = ImeMode.NoControl;
            this.cbIncludeFormatting.Location = new Point(143, 234);
            this.cbIncludeFormatting.Name = "cbIncludeFormatting";
            this.cbIncludeFormatting.Size = new Size(264, 17);
            this.cbIncludeFormatting.TabIndex = 12;
            this.cbIncludeFormatting.Text = "Include &Word Formatting";
            this.cbIncludeFormatting.UseVisualStyleBackColor = true;
            this.cbIncludeFormatting.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.clbExportOption);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(143, 167);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(4);
            this.panel1.Size = new Size(264, 61);
            this.panel1.TabIndex = 14;
            // 
            // clbExportOption
            // 
            this.clbExportOption.BackColor = Color.White;
            this.clbExportOption.BorderStyle = BorderStyle.None;
            this.clbExportOption.CheckOnClick = true;
            this.clbExportOption.Dock = DockStyle.Fill;
            this.clbExportOption.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.clbExportOption.FormattingEnabled = true;
            this.clbExportOption.Location = new Point(4, 4);
            this.clbExportOption.Margin = new Padding(3, 3, 3, 0);
            this.clbExportOption.Name = "clbExportOption";
            this.clbExportOption.Size = new Size(254, 51);
            this.clbExportOption.TabIndex = 13;
            this.clbExportOption.ItemCheck += new ItemCheckEventHandler(this.clbExportOption_ItemCheck);
            // 
            // pnlFooter
            // 
            this.pnlFooter.AutoSize = true;
            this.pnlFooter.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlpMain.SetColumnSpan(this.pnlFooter, 5);
            this.pnlFooter.Controls.Add(this.tblFooterButtons);
            this.pnlFooter.Dock = DockStyle.Fill;
            this.pnlFooter.Location = new Point(190, 419);
            this.pnlFooter.MinimumSize = new Size(450, 0);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new Size(2274, 34);
            this.pnlFooter.TabIndex = 5;
            // 
            // tblFooterButtons
            // 
            this.tblFooterButtons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tblFooterButtons.ColumnCount = 9;
            this.tblFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tblFooterButtons.ColumnStyles.Add(new ColumnStyle());
            this.tblFooterButtons.ColumnStyles.Add(new ColumnStyle());
            this.tblFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblFooterButtons.ColumnStyles.Add(new ColumnStyle());
            this.tblFooterButtons.ColumnStyles.Add(new ColumnStyle());
            this.tblFooterButtons.ColumnStyles.Add(new ColumnStyle());
            this.tblFooterButtons.ColumnStyles.Add(new ColumnStyle());
            this.tblFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tblFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tblFooterButtons.Controls.Add(this.btnExport, 6, 0);
            this.tblFooterButtons.Controls.Add(this.btnNext, 5, 0);
            this.tblFooterButtons.Controls.Add(this.btnStart, 4, 0);
            this.tblFooterButtons.Controls.Add(this.btnClose, 7, 0);
            this.tblFooterButtons.Controls.Add(this.btnDelete, 1, 0);
            this.tblFooterButtons.Controls.Add(this.btnBack, 2, 0);
            this.tblFooterButtons.Dock = DockStyle.Fill;
            this.tblFooterButtons.Location = new Point(0, 0);
            this.tblFooterButtons.Margin = new Padding(0);
            this.tblFooterButtons.Name = "tblFooterButtons";
            this.tblFooterButtons.RowCount = 1;
            this.tblFooterButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblFooterButtons.Size = new Size(2274, 34);
            this.tblFooterButtons.TabIndex = 0;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnExport.BackColor = Color.Transparent;
            this.btnExport.FlatStyle = FlatStyle.Flat;
            this.btnExport.Font = new Font("Segoe UI", 8.25F);
            this.btnExport.Image = Resources.ExportData_16x16;
            this.btnExport.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnExport.Location = new Point(2105, 6);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(75, 25);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "Export";
            this.btnExport.TextAlign = ContentAlignment.MiddleRight;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Visible = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnNext.BackColor = Color.Transparent;
            this.btnNext.FlatStyle = FlatStyle.Flat;
            this.btnNext.Font = new Font("Segoe UI", 8.25F);
            this.btnNext.Image = Resources.next_16x16;
            this.btnNext.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnNext.Location = new Point(2024, 6);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(75, 25);
            this.btnNext.TabIndex = 0;
            this.btnNext.Text = "Next";
            this.btnNext.TextAlign = ContentAlignment.MiddleRight;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnStart
            // 
            this.btnStart.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnStart.BackColor = Color.Transparent;
            this.btnStart.FlatStyle = FlatStyle.Flat;
            this.btnStart.Font = new Font("Segoe UI", 8.5F);
            this.btnStart.Image = Resources.StatusAnnotations_Play16X16;
            this.btnStart.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnStart.Location = new Point(1933, 6);
            this.btnStart.MinimumSize = new Size(85, 0);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new Size(85, 25);
            this.btnStart.TabIndex = 1;
            this.btnStart.Text = " Start Over";
            this.btnStart.TextAlign = ContentAlignment.MiddleRight;
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Visible = false;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Segoe UI", 8.25F);
            this.btnClose.Image = Resources.close_16x16;
            this.btnClose.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnClose.Location = new Point(2186, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 25);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnDelete.BackColor = Color.Transparent;
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.Font = new Font("Segoe UI", 8.25F);
            this.btnDelete.Image = Resources.Delete_16xMD;
            this.btnDelete.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new Point(13, 6);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(75, 25);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.TextAlign = ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnBack.BackColor = Color.Transparent;
            this.btnBack.FlatStyle = FlatStyle.Flat;
            this.btnBack.Font = new Font("Segoe UI", 8.25F);
            this.btnBack.Image = Resources.previous_16x16;
            this.btnBack.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnBack.Location = new Point(94, 6);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(75, 25);
            this.btnBack.TabIndex = 1;
            this.btnBack.Text = "&Back";
            this.btnBack.TextAlign = ContentAlignment.MiddleRight;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Visible = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // pnlNavigator
            // 
            this.pnlNavigator.Controls.Add(this.tlpNavigator);
            this.pnlNavigator.Dock = DockStyle.Fill;
            this.pnlNavigator.Location = new Point(0, 75);
            this.pnlNavigator.Margin = new Padding(0);
            this.pnlNavigator.Name = "pnlNavigator";
            this.tlpMain.SetRowSpan(this.pnlNavigator, 3);
            this.pnlNavigator.Size = new Size(185, 421);
            this.pnlNavigator.TabIndex = 6;
            // 
            // tlpNavigator
            // 
            this.tlpNavigator.BackColor = Color.White;
            this.tlpNavigator.ColumnCount = 2;
            this.tlpNavigator.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tlpNavigator.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpNavigator.Controls.Add(this.lnkProfileSelect, 1, 2);
            this.tlpNavigator.Controls.Add(this.lnkVariablesAndContent, 1, 3);
            this.tlpNavigator.Controls.Add(this.lblNavigation, 0, 1);
            this.tlpNavigator.Controls.Add(this.lnkExport, 1, 4);
            this.tlpNavigator.Controls.Add(this.lnkFinal, 1, 5);
            this.tlpNavigator.Controls.Add(this.lnkResult, 1, 6);
            this.tlpNavigator.Dock = DockStyle.Fill;
            this.tlpNavigator.Location = new Point(0, 0);
            this.tlpNavigator.Name = "tlpNavigator";
            this.tlpNavigator.RowCount = 8;
            this.tlpNavigator.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tlpNavigator.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tlpNavigator.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.tlpNavigator.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.tlpNavigator.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.tlpNavigator.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.tlpNavigator.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.tlpNavigator.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpNavigator.Size = new Size(185, 421);
            this.tlpNavigator.TabIndex = 0;
            // 
            // lnkProfileSelect
            // 
            this.lnkProfileSelect.ActiveLinkColor = Color.Blue;
            this.lnkProfileSelect.Anchor = AnchorStyles.Left;
            this.lnkProfileSelect.AutoSize = true;
            this.lnkProfileSelect.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lnkProfileSelect.LinkBehavior = LinkBehavior.HoverUnderline;
            this.lnkProfileSelect.LinkColor = Color.Blue;
            this.lnkProfileSelect.Location = new Point(13, 39);
            this.lnkProfileSelect.Name = "lnkProfileSelect";
            this.lnkProfileSelect.Size = new Size(139, 13);
            this.lnkProfileSelect.TabIndex = 0;
            this.lnkProfileSelect.TabStop = true;
            this.lnkProfileSelect.Text = "1. Basic Information";
            this.lnkProfileSelect.TextAlign = ContentAlignment.MiddleCenter;
            this.lnkProfileSelect.VisitedLinkColor = Color.Blue;
            this.lnkProfileSelect.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkNavigation_LinkClicked);
            // 
            // lnkVariablesAndContent
            // 
            this.lnkVariablesAndContent.ActiveLinkColor = Color.Blue;
            this.lnkVariablesAndContent.Anchor = AnchorStyles.Left;
            this.lnkVariablesAndContent.AutoSize = true;
            this.lnkVariablesAndContent.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lnkVariablesAndContent.LinkBehavior = LinkBehavior.HoverUnderline;
            this.lnkVariablesAndContent.LinkColor = Color.Blue;
            this.lnkVariablesAndContent.Location = new Point(13, 61);
            this.lnkVariablesAndContent.Name = "lnkVariablesAndContent";
            this.lnkVariablesAndContent.Size = new Size(135, 13);
            this.lnkVariablesAndContent.TabIndex = 0;
            this.lnkVariablesAndContent.TabStop = true;
            this.lnkVariablesAndContent.Text = "2. Variables && Content";
            this.lnkVariablesAndContent.TextAlign = ContentAlignment.MiddleCenter;
            this.lnkVariablesAndContent.VisitedLinkColor = Color.Blue;
            this.lnkVariablesAndContent.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkNavigation_LinkClicked);
            // 
            // lblNavigation
            // 
            this.lblNavigation.Anchor = AnchorStyles.Left;
            this.lblNavigation.AutoSize = true;
            this.tlpNavigator.SetColumnSpan(this.lblNavigation, 2);
            this.lblNavigation.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblNavigation.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblNavigation.Location = new Point(3, 16);
            this.lblNavigation.Name = "lblNavigation";
            this.lblNavigation.Size = new Size(81, 13);
            this.lblNavigation.TabIndex = 1;
            this.lblNavigation.Text = "Navigation:";
            this.lblNavigation.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lnkExport
            // 
            this.lnkExport.ActiveLinkColor = Color.Blue;
            this.lnkExport.Anchor = AnchorStyles.Left;
            this.lnkExport.AutoSize = true;
            this.lnkExport.Enabled = false;
            this.lnkExport.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lnkExport.LinkBehavior = LinkBehavior.HoverUnderline;
            this.lnkExport.LinkColor = Color.Blue;
            this.lnkExport.Location = new Point(13, 83);
            this.lnkExport.Name = "lnkExport";
            this.lnkExport.Size = new Size(69, 13);
            this.lnkExport.TabIndex = 0;
            this.lnkExport.TabStop = true;
            this.lnkExport.Text = "3. Location";
            this.lnkExport.TextAlign = ContentAlignment.MiddleCenter;
            this.lnkExport.VisitedLinkColor = Color.Blue;
            this.lnkExport.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkNavigation_LinkClicked);
            // 
            // lnkFinal
            // 
            this.lnkFinal.ActiveLinkColor = Color.Blue;
            this.lnkFinal.Anchor = AnchorStyles.Left;
            this.lnkFinal.AutoSize = true;
            this.lnkFinal.Enabled = false;
            this.lnkFinal.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lnkFinal.LinkBehavior = LinkBehavior.HoverUnderline;
            this.lnkFinal.LinkColor = Color.Blue;
            this.lnkFinal.Location = new Point(13, 105);
            this.lnkFinal.Name = "lnkFinal";
            this.lnkFinal.Size = new Size(158, 13);
            this.lnkFinal.TabIndex = 0;
            this.lnkFinal.TabStop = true;
            this.lnkFinal.Text = "4. Save Custom Export As";
            this.lnkFinal.TextAlign = ContentAlignment.MiddleCenter;
            this.lnkFinal.VisitedLinkColor = Color.Blue;
            this.lnkFinal.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkNavigation_LinkClicked);
            // 
            // lnkResult
            // 
            this.lnkResult.ActiveLinkColor = Color.Blue;
            this.lnkResult.Anchor = AnchorStyles.Left;
            this.lnkResult.AutoSize = true;
            this.lnkResult.Enabled = false;
            this.lnkResult.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lnkResult.LinkBehavior = LinkBehavior.HoverUnderline;
            this.lnkResult.LinkColor = Color.Blue;
            this.lnkResult.Location = new Point(13, 127);
            this.lnkResult.Name = "lnkResult";
            this.lnkResult.Size = new Size(57, 13);
            this.lnkResult.TabIndex = 0;
            this.lnkResult.TabStop = true;
            this.lnkResult.Text = "5. Result";
            this.lnkResult.TextAlign = ContentAlignment.MiddleCenter;
            this.lnkResult.VisitedLinkColor = Color.Blue;
            this.lnkResult.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkNavigation_LinkClicked);
            // 
            // pnlProfileSelect
            // 
            this.pnlProfileSelect.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlProfileSelect.Controls.Add(this.tlpProfileSelect);
            this.pnlProfileSelect.Location = new Point(190, 78);
            this.pnlProfileSelect.MinimumSize = new Size(450, 330);
            this.pnlProfileSelect.Name = "pnlProfileSelect";
            this.pnlProfileSelect.Size = new Size(450, 330);
            this.pnlProfileSelect.TabIndex = 7;
            // 
            // tlpProfileSelect
            // 
            this.tlpProfileSelect.ColumnCount = 4;
            this.tlpProfileSelect.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 11F));
            this.tlpProfileSelect.ColumnStyles.Add(new ColumnStyle());
            this.tlpProfileSelect.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpProfileSelect.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tlpProfileSelect.Controls.Add(this.lblExportType, 1, 1);
            this.tlpProfileSelect.Controls.Add(this.cbProfiles, 2, 1);
            this.tlpProfileSelect.Dock = DockStyle.Fill;
            this.tlpProfileSelect.Location = new Point(0, 0);
            this.tlpProfileSelect.Name = "tlpProfileSelect";
            this.tlpProfileSelect.RowCount = 3;
            this.tlpProfileSelect.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpProfileSelect.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpProfileSelect.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpProfileSelect.Size = new Size(450, 330);
            this.tlpProfileSelect.TabIndex = 0;
            // 
            // lblExportType
            // 
            this.lblExportType.Anchor = AnchorStyles.Right;
            this.lblExportType.AutoSize = true;
            this.lblExportType.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblExportType.Location = new Point(14, 158);
            this.lblExportType.Margin = new Padding(3);
            this.lblExportType.Name = "lblExportType";
            this.lblExportType.Size = new Size(87, 13);
            this.lblExportType.TabIndex = 0;
            this.lblExportType.Text = "Type of Export*:";
            this.lblExportType.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cbProfiles
            // 
            this.cbProfiles.Anchor = AnchorStyles.Left;
            this.cbProfiles.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbProfiles.Font = new Font("Segoe UI", 8.25F);
            this.cbProfiles.FormattingEnabled = true;
            this.cbProfiles.Location = new Point(107, 154);
            this.cbProfiles.Name = "cbProfiles";
            this.cbProfiles.Size = new Size(329, 21);
            this.cbProfiles.TabIndex = 2;
            this.cbProfiles.SelectedIndexChanged += new System.EventHandler(this.cbProfiles_SelectedIndexChanged);
            // 
            // tlbVrLine
            // 
            this.tlbVrLine.BackColor = Color.Transparent;
            this.tlbVrLine.ColumnCount = 1;
            this.tlbVrLine.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 2F));
            this.tlbVrLine.Dock = DockStyle.Fill;
            this.tlbVrLine.Location = new Point(185, 75);
            this.tlbVrLine.Margin = new Padding(0);
            this.tlbVrLine.Name = "tlbVrLine";
            this.tlbVrLine.RowCount = 1;
            this.tlpMain.SetRowSpan(this.tlbVrLine, 3);
            this.tlbVrLine.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlbVrLine.Size = new Size(2, 421);
            this.tlbVrLine.TabIndex = 0;
            // 
            // pnlFinal
            // 
            this.pnlFinal.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlFinal.Controls.Add(this.tlpFinal);
            this.pnlFinal.Location = new Point(1558, 78);
            this.pnlFinal.MinimumSize = new Size(450, 330);
            this.pnlFinal.Name = "pnlFinal";
            this.pnlFinal.Size = new Size(450, 330);
            this.pnlFinal.TabIndex = 8;
            this.pnlFinal.Visible = false;
            this.pnlFinal.VisibleChanged += new System.EventHandler(this.pnlFinal_VisibleChanged);
            // 
            // tlpFinal
            // 
            this.tlpFinal.ColumnCount = 4;
            this.tlpFinal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tlpFinal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tlpFinal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpFinal.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tlpFinal.Controls.Add(this.txtProfileName, 2, 3);
            this.tlpFinal.Controls.Add(this.lblExportProfile, 1, 3);
            this.tlpFinal.Controls.Add(this.pnlCustomProfileInfo, 1, 1);
            this.tlpFinal.Dock = DockStyle.Fill;
            this.tlpFinal.Location = new Point(0, 0);
            this.tlpFinal.Name = "tlpFinal";
            this.tlpFinal.RowCount = 5;
            this.tlpFinal.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tlpFinal.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tlpFinal.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tlpFinal.RowStyles.Add(new RowStyle());
            this.tlpFinal.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpFinal.Size = new Size(450, 330);
            this.tlpFinal.TabIndex = 0;
            // 
            // txtProfileName
            // 
            this.txtProfileName.BorderStyle = BorderStyle.FixedSingle;
            this.txtProfileName.Dock = DockStyle.Fill;
            this.txtProfileName.Location = new Point(133, 179);
            this.txtProfileName.Name = "txtProfileName";
            this.txtProfileName.Size = new Size(304, 20);
            this.txtProfileName.TabIndex = 5;
            // 
            // lblExportProfile
            // 
            this.lblExportProfile.Anchor = AnchorStyles.Right;
            this.lblExportProfile.AutoSize = true;
            this.lblExportProfile.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblExportProfile.Location = new Point(10, 182);
            this.lblExportProfile.Margin = new Padding(0, 0, 3, 0);
            this.lblExportProfile.Name = "lblExportProfile";
            this.lblExportProfile.Size = new Size(117, 13);
            this.lblExportProfile.TabIndex = 0;
            this.lblExportProfile.Text = "Custom Export Name:";
            this.lblExportProfile.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlCustomProfileInfo
            // 
            this.pnlCustomProfileInfo.BackColor = Color.White;
            this.pnlCustomProfileInfo.BorderStyle = BorderStyle.FixedSingle;
            this.tlpFinal.SetColumnSpan(this.pnlCustomProfileInfo, 2);
            this.pnlCustomProfileInfo.Controls.Add(this.tblCustomProfileInfo);
            this.pnlCustomProfileInfo.Dock = DockStyle.Fill;
            this.pnlCustomProfileInfo.Location = new Point(10, 63);
            this.pnlCustomProfileInfo.Margin = new Padding(0);
            this.pnlCustomProfileInfo.Name = "pnlCustomProfileInfo";
            this.pnlCustomProfileInfo.Size = new Size(430, 50);
            this.pnlCustomProfileInfo.TabIndex = 7;
            // 
            // tblCustomProfileInfo
            // 
            this.tblCustomProfileInfo.AutoSize = true;
            this.tblCustomProfileInfo.ColumnCount = 2;
            this.tblCustomProfileInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 31F));
            this.tblCustomProfileInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblCustomProfileInfo.Controls.Add(this.pbCustomProfileInco, 0, 0);
            this.tblCustomProfileInfo.Controls.Add(this.lblCustomProfileInfo, 1, 0);
            this.tblCustomProfileInfo.Dock = DockStyle.Fill;
            this.tblCustomProfileInfo.Location = new Point(0, 0);
            this.tblCustomProfileInfo.Name = "tblCustomProfileInfo";
            this.tblCustomProfileInfo.RowCount = 1;
            this.tblCustomProfileInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tblCustomProfileInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tblCustomProfileInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tblCustomProfileInfo.Size = new Size(428, 48);
            this.tblCustomProfileInfo.TabIndex = 6;
            // 
            // pbCustomProfileInco
            // 
            this.pbCustomProfileInco.BackColor = Color.Transparent;
            this.pbCustomProfileInco.Dock = DockStyle.Fill;
            this.pbCustomProfileInco.Image = Resources.Information_blue_6227_16x16_exp;
            this.pbCustomProfileInco.Location = new Point(0, 0);
            this.pbCustomProfileInco.Margin = new Padding(0);
            this.pbCustomProfileInco.Name = "pbCustomProfileInco";
            this.pbCustomProfileInco.Size = new Size(31, 50);
            this.pbCustomProfileInco.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pbCustomProfileInco.TabIndex = 1;
            this.pbCustomProfileInco.TabStop = false;
            // 
            // lblCustomProfileInfo
            // 
            this.lblCustomProfileInfo.BackColor = Color.Transparent;
            this.lblCustomProfileInfo.Dock = DockStyle.Fill;
            this.lblCustomProfileInfo.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomProfileInfo.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblCustomProfileInfo.Location = new Point(31, 0);
            this.lblCustomProfileInfo.Margin = new Padding(0);
            this.lblCustomProfileInfo.Name = "lblCustomProfileInfo";
            this.lblCustomProfileInfo.Size = new Size(397, 50);
            this.lblCustomProfileInfo.TabIndex = 0;
            this.lblCustomProfileInfo.Text = "If you wish to save your custom export assign name below.";
            this.lblCustomProfileInfo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlResult
            // 
            this.pnlResult.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlResult.Controls.Add(this.tlpResult);
            this.pnlResult.Location = new Point(2014, 78);
            this.pnlResult.MinimumSize = new Size(450, 250);
            this.pnlResult.Name = "pnlResult";
            this.pnlResult.Size = new Size(450, 330);
            this.pnlResult.TabIndex = 8;
            this.pnlResult.Visible = false;
            this.pnlResult.VisibleChanged += new System.EventHandler(this.pnlFinal_VisibleChanged);
            // 
            // tlpResult
            // 
            this.tlpResult.ColumnCount = 3;
            this.tlpResult.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tlpResult.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpResult.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tlpResult.Controls.Add(this.cbShowDetails, 1, 2);
            this.tlpResult.Controls.Add(this.txtResult, 1, 0);
            this.tlpResult.Controls.Add(this.txtResultDetails, 1, 1);
            this.tlpResult.Dock = DockStyle.Fill;
            this.tlpResult.Location = new Point(0, 0);
            this.tlpResult.Name = "tlpResult";
            this.tlpResult.RowCount = 3;
            this.tlpResult.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpResult.RowStyles.Add(new RowStyle());
            this.tlpResult.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpResult.Size = new Size(450, 330);
            this.tlpResult.TabIndex = 0;
            // 
            // cbShowDetails
            // 
            this.cbShowDetails.Anchor = AnchorStyles.Left;
            this.cbShowDetails.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbShowDetails.ImeMode = ImeMode.NoControl;
            this.cbShowDetails.Location = new Point(13, 303);
            this.cbShowDetails.Name = "cbShowDetails";
            this.cbShowDetails.Size = new Size(424, 24);
            this.cbShowDetails.TabIndex = 12;
            this.cbShowDetails.Text = "Show &Details";
            this.cbShowDetails.UseVisualStyleBackColor = true;
            this.cbShowDetails.CheckedChanged += new System.EventHandler(this.cbShowDetails_CheckedChanged);
            // 
            // txtResult
            // 
            this.txtResult.BackColor = Color.White;
            this.txtResult.BorderStyle = BorderStyle.FixedSingle;
            this.txtResult.Dock = DockStyle.Fill;
            this.txtResult.Location = new Point(13, 3);
            this.txtResult.Margin = new Padding(3, 3, 3, 0);
            this.txtResult.MinimumSize = new Size(424, 144);
            this.txtResult.Multiline = true;
            this.txtResult.Name = "txtResult";
            this.txtResult.ReadOnly = true;
            this.txtResult.ScrollBars = ScrollBars.Both;
            this.txtResult.Size = new Size(424, 150);
            this.txtResult.TabIndex = 13;
            // 
            // txtResultDetails
            // 
            this.txtResultDetails.BackColor = Color.White;
            this.txtResultDetails.BorderStyle = BorderStyle.FixedSingle;
            this.txtResultDetails.Dock = DockStyle.Fill;
            this.txtResultDetails.Location = new Point(13, 153);
            this.txtResultDetails.Margin = new Padding(3, 0, 3, 3);
            this.txtResultDetails.MaximumSize = new Size(424, 144);
            this.txtResultDetails.MinimumSize = new Size(424, 144);
            this.txtResultDetails.Multiline = true;
            this.txtResultDetails.Name = "txtResultDetails";
            this.txtResultDetails.ReadOnly = true;
            this.txtResultDetails.ScrollBars = ScrollBars.Both;
            this.txtResultDetails.Size = new Size(424, 144);
            this.txtResultDetails.TabIndex = 14;
            this.txtResultDetails.Visible = false;
            // 
            // frmExportProfiles
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.Control;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(1378, 500);
            this.Controls.Add(this.pnlBackground);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MinimumSize = new Size(600, 410);
            this.Name = "frmExportProfiles";
            this.Padding = new Padding(1);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frmExportProfiles";
            this.Load += new System.EventHandler(this.frmExportProfiles_Load);
            this.pnlBackground.ResumeLayout(false);
            this.pnlBackground.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((ISupportInitialize)(this.ucTitleBar.CancelButton)).EndInit();
            ((ISupportInitialize)(this.ucTitleBar.MinMaxButton)).EndInit();
            this.pnlVariableAndContent.ResumeLayout(false);
            this.pnlVariableAndContent.PerformLayout();
            this.tlpVariableAndContent.ResumeLayout(false);
            this.tlpVariableAndContent.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.pnlExport.ResumeLayout(false);
            this.tlpExport.ResumeLayout(false);
            this.tlpExport.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnlFooter.ResumeLayout(false);
            this.tblFooterButtons.ResumeLayout(false);
            this.pnlNavigator.ResumeLayout(false);
            this.tlpNavigator.ResumeLayout(false);
            this.tlpNavigator.PerformLayout();
            this.pnlProfileSelect.ResumeLayout(false);
            this.tlpProfileSelect.ResumeLayout(false);
            this.tlpProfileSelect.PerformLayout();
            this.pnlFinal.ResumeLayout(false);
            this.tlpFinal.ResumeLayout(false);
            this.tlpFinal.PerformLayout();
            this.pnlCustomProfileInfo.ResumeLayout(false);
            this.pnlCustomProfileInfo.PerformLayout();
            this.tblCustomProfileInfo.ResumeLayout(false);
            ((ISupportInitialize)(this.pbCustomProfileInco)).EndInit();
            this.pnlResult.ResumeLayout(false);
            this.tlpResult.ResumeLayout(false);
            this.tlpResult.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
