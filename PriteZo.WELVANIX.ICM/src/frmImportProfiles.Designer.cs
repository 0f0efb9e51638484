using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PriteZo.WELVANIX.ICM.Properties;

namespace PriteZo.WELVANIX.ICM
{
    partial class frmImportProfiles
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmImportProfiles));
            this.pnlBackground = new Panel();
            this.tlpMain = new TableLayoutPanel();
            this.ucTitleBar = new PriteZo.WELVANIX.Framework.ClientControls.TitleBar();
            this.ucPageHead = new PriteZo.WELVANIX.Framework.ClientControls.PageHeading();
            this.pnlNavigator = new Panel();
            this.tlpNavigator = new TableLayoutPanel();
            this.lblNavigation = new Label();
            this.lnkProfileSelect = new LinkLabel();
            this.lnkMappingRules = new LinkLabel();
            this.lnkCustomProfile = new LinkLabel();
            this.lnkResult = new LinkLabel();
            this.tlbVrLine = new TableLayoutPanel();
            this.pnlProfileSelect = new Panel();
            this.tlpImportProfile = new TableLayoutPanel();
            this.lblSelectImportProfile = new Label();
            this.cbProfiles = new ComboBox();
            this.lbl_SelectDocument = new Label();
            this.txtSelectDocument = new TextBox();
            this.btnSelectDocument = new Button();
            this.pnlMappingRules = new Panel();
            this.tlpMappingRules = new TableLayoutPanel();
            this.dgvVariables = new DataGridView();
            this.CheckVariables = new DataGridViewCheckBoxColumn();
            this.ImportOrder = new DataGridViewTextBoxColumn();
            this.SourceVariable = new DataGridViewTextBoxColumn();
            this.TargetVariable = new DataGridViewTextBoxColumn();
            this.Action = new DataGridViewComboBoxColumn();
            this.SourceVariableName = new DataGridViewTextBoxColumn();
            this.TargetVariableName = new DataGridViewTextBoxColumn();
            this.lnkAddVariableInUserProfile = new LinkLabel();
            this.pnlCustomProfile = new Panel();
            this.tlpCustomProfile = new TableLayoutPanel();
            this.pnlCustomProfileInfo = new Panel();
            this.tblCustomProfileInfo = new TableLayoutPanel();
            this.pbCustomProfileInco = new PictureBox();
            this.lblCustomProfileInfo = new Label();
            this.lblImportProfile = new Label();
            this.txtProfileName = new TextBox();
            this.pnlResult = new Panel();
            this.tlpResult = new TableLayoutPanel();
            this.txtResult = new TextBox();
            this.txtResultDetails = new TextBox();
            this.cbShowDetails = new CheckBox();
            this.pnlFooter = new Panel();
            this.tblFooterButtons = new TableLayoutPanel();
            this.btnDelete = new Button();
            this.btnBack = new Button();
            this.btnStart = new Button();
            this.btnNext = new Button();
            this.btnImport = new Button();
            this.btnClose = new Button();
            this.ucPageFooter = new PriteZo.WELVANIX.Framework.ClientControls.PageFooter();
            this.CmSAddMapping = new ContextMenuStrip(this.components);
            this.tsmiAddMapping = new ToolStripMenuItem();
            this.tsmiEdit = new ToolStripMenuItem();
            this.tsmiDelete = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsmiAppendAllSelectedItems = new ToolStripMenuItem();
            this.tsmiReplaceAllSelectedItems = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.tsmiAppendAll = new ToolStripMenuItem();
            this.tsmiReplaceAll = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.tsmiUp = new ToolStripMenuItem();
            this.tsmiDown = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.pnlBackground.SuspendLayout();
            this.tlpMain.SuspendLayout();
            ((ISupportInitialize)(this.ucTitleBar.CancelButton)).BeginInit();
            ((ISupportInitialize)(this.ucTitleBar.MinMaxButton)).BeginInit();
            this.pnlNavigator.SuspendLayout();
            this.tlpNavigator.SuspendLayout();
            this.tlbVrLine.SuspendLayout();
            this.pnlProfileSelect.SuspendLayout();
            this.tlpImportProfile.SuspendLayout();
            this.pnlMappingRules.SuspendLayout();
            this.tlpMappingRules.SuspendLayout();
            ((ISupportInitialize)(this.dgvVariables)).BeginInit();
            this.pnlCustomProfile.SuspendLayout();
            this.tlpCustomProfile.SuspendLayout();
            this.pnlCustomProfileInfo.SuspendLayout();
            this.tblCustomProfileInfo.SuspendLayout();
            ((ISupportInitialize)(this.pbCustomProfileInco)).BeginInit();
            this.pnlResult.SuspendLayout();
            this.tlpResult.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.tblFooterButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.Controls.Add(this.tlpMain);
            this.pnlBackground.BackColor = Color.Transparent;
            this.pnlBackground.Dock = DockStyle.Fill;
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.TabIndex = 0;
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 6;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 185F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 2F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new ColumnStyle());
            this.tlpMain.Controls.Add(this.ucTitleBar, 0, 0);
            this.tlpMain.Controls.Add(this.ucPageHead, 0, 1);
            this.tlpMain.Controls.Add(this.pnlNavigator, 0, 2);
            this.tlpMain.Controls.Add(this.tlbVrLine, 1, 2);
            this.tlpMain.Controls.Add(this.pnlProfileSelect, 2, 2);
            this.tlpMain.Controls.Add(this.pnlMappingRules, 3, 2);
            this.tlpMain.Controls.Add(this.pnlCustomProfile, 4, 2);
            this.tlpMain.Controls.Add(this.pnlResult, 5, 2);
            this.tlpMain.Controls.Add(this.pnlFooter, 2, 3);
            this.tlpMain.Controls.Add(this.ucPageFooter, 2, 4);
            this.tlpMain.RowCount = 5;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tlpMain.BackColor = Color.Transparent;
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.TabIndex = 1;
            // 
            // ucTitleBar
            // 
            this.tlpMain.SetColumnSpan(this.ucTitleBar, 6);
            this.ucTitleBar.BackColor = Color.DimGray;
            this.ucTitleBar.CancelButton.Location = new Point(546, 3);
            this.ucTitleBar.CancelButton.Name = "pbnExit";
            this.ucTitleBar.CancelButton.Size = new Size(18, 19);
            this.ucTitleBar.CancelButton.TabIndex = 2;
            this.ucTitleBar.CancelButton.TabStop = false;
            this.ucTitleBar.Dock = DockStyle.Fill;
            this.ucTitleBar.Font = new Font("Verdana", 6.75F);
            this.ucTitleBar.Margin = new Padding(0);
            this.ucTitleBar.MinMaxButton.Cursor = Cursors.Hand;
            this.ucTitleBar.MinMaxButton.Dock = DockStyle.Fill;
            this.ucTitleBar.MinMaxButton.Image = ((Image)(resources.GetObject("resource.Image")));
            this.ucTitleBar.MinMaxButton.Margin = new Padding(0);
            this.ucTitleBar.MinMaxButton.Name = "pbMaxMinWindow";
            this.ucTitleBar.MinMaxButton.Size = new Size(20, 24);
            this.ucTitleBar.MinMaxButton.SizeMode = PictureBoxSizeMode.CenterImage;
            this.ucTitleBar.MinMaxButton.TabIndex = 1;
            this.ucTitleBar.MinMaxButton.TabStop = false;
            this.ucTitleBar.MinMaxButton.Visible = false;
            this.ucTitleBar.TabStop = false;
            this.ucTitleBar.Title.AutoSize = true;
            this.ucTitleBar.Title.Dock = DockStyle.Fill;
            this.ucTitleBar.Title.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
            this.ucTitleBar.Title.ForeColor = Color.White;
            this.ucTitleBar.Title.Name = "lblTitle";
            this.ucTitleBar.Title.TabIndex = 0;
            this.ucTitleBar.Title.Text = "Import Data";
            this.ucTitleBar.Title.TextAlign = ContentAlignment.MiddleLeft;
            this.ucTitleBar.TitleMouseMoved += new MouseEventHandler(this.pnlTitle_MouseMove);
            this.ucTitleBar.Name = "ucTitleBar";
            this.ucTitleBar.TabIndex = 2;
            // 
            // ucPageHead
            // 
            this.tlpMain.SetColumnSpan(this.ucPageHead, 6);
            this.ucPageHead.BackColor = Color.White;
            this.ucPageHead.Dock = DockStyle.Fill;
            this.ucPageHead.Font = new Font("Verdana", 6.75F);
            this.ucPageHead.ForeColor = Color.SteelBlue;
            this.ucPageHead.LabelName = "";
            this.ucPageHead.LabelValue = "";
            this.ucPageHead.Margin = new Padding(0);
            this.ucPageHead.TabStop = false;
            this.ucPageHead.Title.Anchor = AnchorStyles.Left;
            this.ucPageHead.Title.AutoSize = true;
            this.ucPageHead.Title.Font = new Font("Verdana", 12F, FontStyle.Bold);
            this.ucPageHead.Title.Margin = new Padding(0, 4, 0, 0);
            this.ucPageHead.Title.Name = "lblTitle";
            this.ucPageHead.Title.TabIndex = 1;
            this.ucPageHead.Title.Text = "Import Data";
            this.ucPageHead.Title.TextAlign = ContentAlignment.MiddleLeft;
            this.ucPageHead.Name = "ucPageHead";
            this.ucPageHead.TabIndex = 3;
            // 
            // pnlNavigator
            // 
            this.pnlNavigator.Controls.Add(this.tlpNavigator);
            this.tlpMain.SetRowSpan(this.pnlNavigator, 3);
            this.pnlNavigator.Dock = DockStyle.Fill;
            this.pnlNavigator.Margin = new Padding(0);
            this.pnlNavigator.Name = "pnlNavigator";
            this.pnlNavigator.TabIndex = 4;
            // 
            // tlpNavigator
            // 
            this.tlpNavigator.ColumnCount = 2;
            this.tlpNavigator.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tlpNavigator.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpNavigator.Controls.Add(this.lblNavigation, 0, 1);
            this.tlpNavigator.Controls.Add(this.lnkProfileSelect, 1, 2);
            this.tlpNavigator.Controls.Add(this.lnkMappingRules, 1, 3);
            this.tlpNavigator.Controls.Add(this.lnkCustomProfile, 1, 4);
            this.tlpNavigator.Controls.Add(this.lnkResult, 1, 5);
            this.tlpNavigator.RowCount = 7;
            this.tlpNavigator.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tlpNavigator.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tlpNavigator.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.tlpNavigator.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.tlpNavigator.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.tlpNavigator.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.tlpNavigator.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpNavigator.BackColor = Color.White;
            this.tlpNavigator.Dock = DockStyle.Fill;
            this.tlpNavigator.Name = "tlpNavigator";
            this.tlpNavigator.TabIndex = 5;
            // 
            // lblNavigation
            // 
            this.tlpNavigator.SetColumnSpan(this.lblNavigation, 2);
            this.lblNavigation.Anchor = AnchorStyles.Left;
            this.lblNavigation.AutoSize = true;
            this.lblNavigation.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
            this.lblNavigation.Text = "Navigation:";
            this.lblNavigation.Name = "lblNavigation";
            this.lblNavigation.TabIndex = 6;
            // 
            // lnkProfileSelect
            // 
            this.lnkProfileSelect.ActiveLinkColor = Color.Blue;
            this.lnkProfileSelect.Anchor = AnchorStyles.Left;
            this.lnkProfileSelect.AutoSize = true;
            this.lnkProfileSelect.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
            this.lnkProfileSelect.LinkBehavior = LinkBehavior.HoverUnderline;
            this.lnkProfileSelect.LinkColor = Color.Blue;
            this.lnkProfileSelect.Text = "1. Select Profile";
            this.lnkProfileSelect.VisitedLinkColor = Color.Blue;
            this.lnkProfileSelect.Name = "lnkProfileSelect";
            this.lnkProfileSelect.TabIndex = 7;
            this.lnkProfileSelect.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkNavigation_LinkClicked);
            // 
            // lnkMappingRules
            // 
            this.lnkMappingRules.ActiveLinkColor = Color.Blue;
            this.lnkMappingRules.Anchor = AnchorStyles.Left;
            this.lnkMappingRules.AutoSize = true;
            this.lnkMappingRules.Enabled = false;
            this.lnkMappingRules.Font = new Font("Verdana", 8.25F);
            this.lnkMappingRules.LinkBehavior = LinkBehavior.HoverUnderline;
            this.lnkMappingRules.LinkColor = Color.Blue;
            this.lnkMappingRules.Text = "2. Mapping Rules";
            this.lnkMappingRules.VisitedLinkColor = Color.Blue;
            this.lnkMappingRules.Name = "lnkMappingRules";
            this.lnkMappingRules.TabIndex = 8;
            this.lnkMappingRules.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkNavigation_LinkClicked);
            // 
            // lnkCustomProfile
            // 
            this.lnkCustomProfile.ActiveLinkColor = Color.Blue;
            this.lnkCustomProfile.Anchor = AnchorStyles.Left;
            this.lnkCustomProfile.AutoSize = true;
            this.lnkCustomProfile.Enabled = false;
            this.lnkCustomProfile.Font = new Font("Verdana", 8.25F);
            this.lnkCustomProfile.LinkBehavior = LinkBehavior.HoverUnderline;
            this.lnkCustomProfile.LinkColor = Color.Blue;
            this.lnkCustomProfile.Text = "3. Save Custom Import As";
            this.lnkCustomProfile.VisitedLinkColor = Color.Blue;
            this.lnkCustomProfile.Name = "lnkCustomProfile";
            this.lnkCustomProfile.TabIndex = 9;
            this.lnkCustomProfile.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkNavigation_LinkClicked);
            // 
            // lnkResult
            // 
            this.lnkResult.ActiveLinkColor = Color.Blue;
            this.lnkResult.Anchor = AnchorStyles.Left;
            this.lnkResult.AutoSize = true;
            this.lnkResult.Enabled = false;
            this.lnkResult.Font = new Font("Verdana", 8.25F);
            this.lnkResult.LinkBehavior = LinkBehavior.HoverUnderline;
            this.lnkResult.LinkColor = Color.Blue;
            this.lnkResult.Text = "4. Result";
            this.lnkResult.VisitedLinkColor = Color.Blue;
            this.lnkResult.Name = "lnkResult";
            this.lnkResult.TabIndex = 10;
            this.lnkResult.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkNavigation_LinkClicked);
            // 
            // tlbVrLine
            // 
            this.tlbVrLine.ColumnCount = 1;
            this.tlbVrLine.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 2F));
            this.tlbVrLine.RowCount = 1;
            this.tlbVrLine.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.SetRowSpan(this.tlbVrLine, 3);
            this.tlbVrLine.BackColor = Color.SteelBlue;
            this.tlbVrLine.Dock = DockStyle.Fill;
            this.tlbVrLine.Margin = new Padding(0);
            this.tlbVrLine.Name = "tlbVrLine";
            this.tlbVrLine.TabIndex = 11;
            // 
            // pnlProfileSelect
            // 
            this.pnlProfileSelect.Controls.Add(this.tlpImportProfile);
            this.pnlProfileSelect.Size = new Size(560, 330);
            this.pnlProfileSelect.Name = "pnlProfileSelect";
            this.pnlProfileSelect.TabIndex = 12;
            // 
            // tlpImportProfile
            // 
            this.tlpImportProfile.ColumnCount = 3;
            this.tlpImportProfile.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            this.tlpImportProfile.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpImportProfile.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            this.tlpImportProfile.Controls.Add(this.lblSelectImportProfile, 0, 1);
            this.tlpImportProfile.Controls.Add(this.cbProfiles, 1, 1);
            this.tlpImportProfile.Controls.Add(this.lbl_SelectDocument, 0, 2);
            this.tlpImportProfile.Controls.Add(this.txtSelectDocument, 1, 2);
            this.tlpImportProfile.Controls.Add(this.btnSelectDocument, 2, 2);
            this.tlpImportProfile.RowCount = 4;
            this.tlpImportProfile.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpImportProfile.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpImportProfile.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpImportProfile.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpImportProfile.Dock = DockStyle.Fill;
            this.tlpImportProfile.Name = "tlpImportProfile";
            this.tlpImportProfile.TabIndex = 13;
            // 
            // lblSelectImportProfile
            // 
            this.lblSelectImportProfile.Anchor = AnchorStyles.Right;
            this.lblSelectImportProfile.AutoSize = true;
            this.lblSelectImportProfile.Font = new Font("Segoe UI", 8.25F);
            this.lblSelectImportProfile.Text = "Type of Import*:";
            this.lblSelectImportProfile.Name = "lblSelectImportProfile";
            this.lblSelectImportProfile.TabIndex = 14;
            // 
            // cbProfiles
            // 
            this.cbProfiles.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbProfiles.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbProfiles.Font = new Font("Segoe UI", 8.25F);
            this.cbProfiles.FormattingEnabled = true;
            this.cbProfiles.Name = "cbProfiles";
            this.cbProfiles.TabIndex = 15;
            this.cbProfiles.SelectedIndexChanged += new System.EventHandler(this.cbProfiles_SelectedIndexChanged);
            // 
            // lbl_SelectDocument
            // 
            this.lbl_SelectDocument.Anchor = AnchorStyles.Right;
            this.lbl_SelectDocument.AutoSize = true;
            this.lbl_SelectDocument.Font = new Font("Segoe UI", 8.25F);
            this.lbl_SelectDocument.Text = "Source Document*:";
            this.lbl_SelectDocument.Name = "lbl_SelectDocument";
            this.lbl_SelectDocument.TabIndex = 16;
            // 
            // txtSelectDocument
            // 
            this.txtSelectDocument.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtSelectDocument.BorderStyle = BorderStyle.FixedSingle;
            this.txtSelectDocument.Font = new Font("Segoe UI", 8.25F);
            this.txtSelectDocument.ReadOnly = true;
            this.txtSelectDocument.Name = "txtSelectDocument";
            this.txtSelectDocument.TabIndex = 17;
            // 
            // btnSelectDocument
            // 
            this.btnSelectDocument.Anchor = AnchorStyles.Left;
            this.btnSelectDocument.FlatStyle = FlatStyle.Flat;
            this.btnSelectDocument.Font = new Font("Verdana", 6.75F);
            this.btnSelectDocument.Size = new Size(24, 18);
            this.btnSelectDocument.Text = "..";
            this.btnSelectDocument.Name = "btnSelectDocument";
            this.btnSelectDocument.TabIndex = 18;
            this.btnSelectDocument.Click += new System.EventHandler(this.btnSelectDocument_Click);
            // 
            // pnlMappingRules
            // 
            this.pnlMappingRules.Controls.Add(this.tlpMappingRules);
            this.pnlMappingRules.Size = new Size(560, 330);
            this.pnlMappingRules.Visible = false;
            this.pnlMappingRules.Name = "pnlMappingRules";
            this.pnlMappingRules.TabIndex = 19;
            // 
            // tlpMappingRules
            // 
            this.tlpMappingRules.ColumnCount = 1;
            this.tlpMappingRules.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMappingRules.Controls.Add(this.dgvVariables, 0, 0);
            this.tlpMappingRules.Controls.Add(this.lnkAddVariableInUserProfile, 0, 1);
            this.tlpMappingRules.RowCount = 2;
            this.tlpMappingRules.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMappingRules.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.tlpMappingRules.Dock = DockStyle.Fill;
            this.tlpMappingRules.Name = "tlpMappingRules";
            this.tlpMappingRules.TabIndex = 20;
            // 
            // dgvVariables
            // 
            this.dgvVariables.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVariables.Columns.AddRange(new DataGridViewColumn[] {this.CheckVariables, this.ImportOrder, this.SourceVariable, this.TargetVariable, this.Action, this.SourceVariableName, this.TargetVariableName});
            this.dgvVariables.AllowUserToAddRows = false;
            this.dgvVariables.AllowUserToDeleteRows = false;
            this.dgvVariables.AllowUserToResizeRows = false;
            this.dgvVariables.BackgroundColor = Color.White;
            this.dgvVariables.Dock = DockStyle.Fill;
            this.dgvVariables.RowHeadersVisible = false;
            this.dgvVariables.Name = "dgvVariables";
            this.dgvVariables.TabIndex = 21;
            this.dgvVariables.MouseDown += new MouseEventHandler(this.dgvVariables_MouseDown);
            this.dgvVariables.KeyDown += new KeyEventHandler(this.dgvVariables_KeyPress);
            this.dgvVariables.MouseDoubleClick += new MouseEventHandler(this.dgvVariables_MouseDoubleClick);
            this.dgvVariables.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dgvVariables_EditingControlShowing);
            this.dgvVariables.CellEnter += new DataGridViewCellEventHandler(this.dgvVariables_CellEnter);
            this.dgvVariables.Scroll += new ScrollEventHandler(this.dgvVariables_Scroll);
            this.dgvVariables.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.dgvVariables_ColumnWidthChanged);
            // 
            // CheckVariables
            // 
            this.CheckVariables.HeaderText = "";
            this.CheckVariables.Resizable = DataGridViewTriState.False;
            this.CheckVariables.Width = 30;
            this.CheckVariables.Name = "CheckVariables";
            // 
            // ImportOrder
            // 
            this.ImportOrder.HeaderText = "Order";
            this.ImportOrder.ReadOnly = true;
            this.ImportOrder.Width = 50;
            this.ImportOrder.Name = "ImportOrder";
            // 
            // SourceVariable
            // 
            this.SourceVariable.HeaderText = "Source Variable";
            this.SourceVariable.MinimumWidth = 150;
            this.SourceVariable.ReadOnly = true;
            this.SourceVariable.Width = 150;
            this.SourceVariable.Name = "SourceVariable";
            // 
            // TargetVariable
            // 
            this.TargetVariable.HeaderText = "Target Variable";
            this.TargetVariable.MinimumWidth = 150;
            this.TargetVariable.ReadOnly = true;
            this.TargetVariable.Width = 150;
            this.TargetVariable.Name = "TargetVariable";
            // 
            // Action
            // 
            this.Action.HeaderText = "Action";
            this.Action.Width = 120;
            this.Action.Name = "Action";
            // 
            // SourceVariableName
            // 
            this.SourceVariableName.HeaderText = "SourceVariableName";
            this.SourceVariableName.Visible = false;
            this.SourceVariableName.Name = "SourceVariableName";
            // 
            // TargetVariableName
            // 
            this.TargetVariableName.HeaderText = "TargetVariableName";
            this.TargetVariableName.Visible = false;
            this.TargetVariableName.Name = "TargetVariableName";
            // 
            // lnkAddVariableInUserProfile
            // 
            this.lnkAddVariableInUserProfile.ActiveLinkColor = Color.Blue;
            this.lnkAddVariableInUserProfile.Anchor = AnchorStyles.Left;
            this.lnkAddVariableInUserProfile.AutoSize = true;
            this.lnkAddVariableInUserProfile.Font = new Font("Segoe UI", 8.25F);
            this.lnkAddVariableInUserProfile.LinkBehavior = LinkBehavior.HoverUnderline;
            this.lnkAddVariableInUserProfile.LinkColor = Color.Blue;
            this.lnkAddVariableInUserProfile.Text = "Add Mapping";
            this.lnkAddVariableInUserProfile.VisitedLinkColor = Color.Blue;
            this.lnkAddVariableInUserProfile.Name = "lnkAddVariableInUserProfile";
            this.lnkAddVariableInUserProfile.TabIndex = 22;
            this.lnkAddVariableInUserProfile.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkAddVariableInUserProfile_LinkClicked);
            // 
            // pnlCustomProfile
            // 
            this.pnlCustomProfile.Controls.Add(this.tlpCustomProfile);
            this.pnlCustomProfile.Size = new Size(560, 330);
            this.pnlCustomProfile.Visible = false;
            this.pnlCustomProfile.Name = "pnlCustomProfile";
            this.pnlCustomProfile.TabIndex = 23;
            this.pnlCustomProfile.VisibleChanged += new System.EventHandler(this.pnlCustomProfile_VisibleChanged);
            // 
            // tlpCustomProfile
            // 
            this.tlpCustomProfile.ColumnCount = 4;
            this.tlpCustomProfile.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tlpCustomProfile.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            this.tlpCustomProfile.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpCustomProfile.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tlpCustomProfile.Controls.Add(this.pnlCustomProfileInfo, 1, 1);
            this.tlpCustomProfile.Controls.Add(this.lblImportProfile, 1, 3);
            this.tlpCustomProfile.Controls.Add(this.txtProfileName, 2, 3);
            this.tlpCustomProfile.RowCount = 5;
            this.tlpCustomProfile.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tlpCustomProfile.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tlpCustomProfile.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tlpCustomProfile.RowStyles.Add(new RowStyle());
            this.tlpCustomProfile.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpCustomProfile.Dock = DockStyle.Fill;
            this.tlpCustomProfile.Name = "tlpCustomProfile";
            this.tlpCustomProfile.TabIndex = 24;
            // 
            // pnlCustomProfileInfo
            // 
            this.pnlCustomProfileInfo.Controls.Add(this.tblCustomProfileInfo);
            this.tlpCustomProfile.SetColumnSpan(this.pnlCustomProfileInfo, 2);
            this.pnlCustomProfileInfo.BackColor = Color.White;
            this.pnlCustomProfileInfo.BorderStyle = BorderStyle.FixedSingle;
            this.pnlCustomProfileInfo.Dock = DockStyle.Fill;
            this.pnlCustomProfileInfo.Margin = new Padding(0);
            this.pnlCustomProfileInfo.Name = "pnlCustomProfileInfo";
            this.pnlCustomProfileInfo.TabIndex = 25;
            // 
            // tblCustomProfileInfo
            // 
            this.tblCustomProfileInfo.ColumnCount = 2;
            this.tblCustomProfileInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 31F));
            this.tblCustomProfileInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblCustomProfileInfo.Controls.Add(this.pbCustomProfileInco, 0, 0);
            this.tblCustomProfileInfo.Controls.Add(this.lblCustomProfileInfo, 1, 0);
            this.tblCustomProfileInfo.RowCount = 1;
            this.tblCustomProfileInfo.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblCustomProfileInfo.Dock = DockStyle.Fill;
            this.tblCustomProfileInfo.Name = "tblCustomProfileInfo";
            this.tblCustomProfileInfo.TabIndex = 26;
            // 
            // pbCustomProfileInco
            // 
            this.pbCustomProfileInco.Dock = DockStyle.Fill;
            this.pbCustomProfileInco.Image = Resources.Information_blue_6227_16x16_exp;
            this.pbCustomProfileInco.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pbCustomProfileInco.Name = "pbCustomProfileInco";
            this.pbCustomProfileInco.TabIndex = 27;
            // 
            // lblCustomProfileInfo
            // 
            this.lblCustomProfileInfo.Dock = DockStyle.Fill;
            this.lblCustomProfileInfo.Font = new Font("Segoe UI", 8.25F);
            this.lblCustomProfileInfo.Text = "If you wish to save your custom import assign name below.";
            this.lblCustomProfileInfo.TextAlign = ContentAlignment.MiddleLeft;
            this.lblCustomProfileInfo.Name = "lblCustomProfileInfo";
            this.lblCustomProfileInfo.TabIndex = 28;
            // 
            // lblImportProfile
            // 
            this.lblImportProfile.Anchor = AnchorStyles.Right;
            this.lblImportProfile.AutoSize = true;
            this.lblImportProfile.Font = new Font("Segoe UI", 8.25F);
            this.lblImportProfile.Text = "Custom Import Name:";
            this.lblImportProfile.Name = "lblImportProfile";
            this.lblImportProfile.TabIndex = 29;
            // 
            // txtProfileName
            // 
            this.txtProfileName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtProfileName.BorderStyle = BorderStyle.FixedSingle;
            this.txtProfileName.Font = new Font("Segoe UI", 8.25F);
            this.txtProfileName.MaxLength = 64;
            this.txtProfileName.Name = "txtProfileName";
            this.txtProfileName.TabIndex = 30;
            // 
            // pnlResult
            // 
            this.pnlResult.Controls.Add(this.tlpResult);
            this.pnlResult.Size = new Size(560, 330);
            this.pnlResult.Visible = false;
            this.pnlResult.Name = "pnlResult";
            this.pnlResult.TabIndex = 31;
            // 
            // tlpResult
            // 
            this.tlpResult.ColumnCount = 3;
            this.tlpResult.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tlpResult.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpResult.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tlpResult.Controls.Add(this.txtResult, 1, 0);
            this.tlpResult.Controls.Add(this.txtResultDetails, 1, 1);
            this.tlpResult.Controls.Add(this.cbShowDetails, 1, 2);
            this.tlpResult.RowCount = 3;
            this.tlpResult.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpResult.RowStyles.Add(new RowStyle());
            this.tlpResult.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpResult.Dock = DockStyle.Fill;
            this.tlpResult.Name = "tlpResult";
            this.tlpResult.TabIndex = 32;
            // 
            // txtResult
            // 
            this.txtResult.BackColor = Color.White;
            this.txtResult.BorderStyle = BorderStyle.FixedSingle;
            this.txtResult.Dock = DockStyle.Fill;
            this.txtResult.Font = new Font("Segoe UI", 8.25F);
            this.txtResult.Multiline = true;
            this.txtResult.ReadOnly = true;
            this.txtResult.ScrollBars = ScrollBars.Both;
            this.txtResult.Name = "txtResult";
            this.txtResult.TabIndex = 33;
            // 
            // txtResultDetails
            // 
            this.txtResultDetails.BackColor = Color.White;
            this.txtResultDetails.BorderStyle = BorderStyle.FixedSingle;
            this.txtResultDetails.Dock = DockStyle.Fill;
            this.txtResultDetails.Font = new Font("Segoe UI", 8.25F);
            this.txtResultDetails.Multiline = true;
            this.txtResultDetails.ReadOnly = true;
            this.txtResultDetails.ScrollBars = ScrollBars.Both;
            this.txtResultDetails.Size = new Size(520, 140);
            this.txtResultDetails.Visible = false;
            this.txtResultDetails.Name = "txtResultDetails";
            this.txtResultDetails.TabIndex = 34;
            // 
            // cbShowDetails
            // 
            this.cbShowDetails.Anchor = AnchorStyles.Left;
            this.cbShowDetails.AutoSize = true;
            this.cbShowDetails.Font = new Font("Segoe UI", 8.25F);
            this.cbShowDetails.Text = "Show &Details";
            this.cbShowDetails.Name = "cbShowDetails";
            this.cbShowDetails.TabIndex = 35;
            this.cbShowDetails.CheckedChanged += new System.EventHandler(this.cbShowDetails_CheckedChanged);
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.tblFooterButtons);
            this.tlpMain.SetColumnSpan(this.pnlFooter, 4);
            this.pnlFooter.Dock = DockStyle.Fill;
            this.pnlFooter.Margin = new Padding(0);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.TabIndex = 36;
            // 
            // tblFooterButtons
            // 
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
            this.tblFooterButtons.Controls.Add(this.btnDelete, 1, 0);
            this.tblFooterButtons.Controls.Add(this.btnBack, 2, 0);
            this.tblFooterButtons.Controls.Add(this.btnStart, 4, 0);
            this.tblFooterButtons.Controls.Add(this.btnNext, 5, 0);
            this.tblFooterButtons.Controls.Add(this.btnImport, 6, 0);
            this.tblFooterButtons.Controls.Add(this.btnClose, 7, 0);
            this.tblFooterButtons.RowCount = 1;
            this.tblFooterButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblFooterButtons.Dock = DockStyle.Fill;
            this.tblFooterButtons.Margin = new Padding(0);
            this.tblFooterButtons.Name = "tblFooterButtons";
            this.tblFooterButtons.TabIndex = 37;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = AnchorStyles.Left;
            this.btnDelete.BackColor = Color.Transparent;
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.Font = new Font("Segoe UI", 8.25F);
            this.btnDelete.Image = Resources.Delete_16xMD;
            this.btnDelete.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDelete.Size = new Size(75, 25);
            this.btnDelete.Text = "&Delete";
            this.btnDelete.TextAlign = ContentAlignment.MiddleRight;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.TabIndex = 38;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = AnchorStyles.Left;
            this.btnBack.BackColor = Color.Transparent;
            this.btnBack.FlatStyle = FlatStyle.Flat;
            this.btnBack.Font = new Font("Segoe UI", 8.25F);
            this.btnBack.Image = Resources.previous_16x16;
            this.btnBack.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnBack.Size = new Size(75, 25);
            this.btnBack.Text = "&Back";
            this.btnBack.TextAlign = ContentAlignment.MiddleRight;
            this.btnBack.Visible = false;
            this.btnBack.Name = "btnBack";
            this.btnBack.TabIndex = 39;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnStart
            // 
            this.btnStart.Anchor = AnchorStyles.Left;
            this.btnStart.BackColor = Color.Transparent;
            this.btnStart.FlatStyle = FlatStyle.Flat;
            this.btnStart.Font = new Font("Segoe UI", 8.25F);
            this.btnStart.Image = Resources.StatusAnnotations_Play16X16;
            this.btnStart.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnStart.Size = new Size(85, 25);
            this.btnStart.Text = " Start Over";
            this.btnStart.TextAlign = ContentAlignment.MiddleRight;
            this.btnStart.Visible = false;
            this.btnStart.Name = "btnStart";
            this.btnStart.TabIndex = 40;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = AnchorStyles.Left;
            this.btnNext.BackColor = Color.Transparent;
            this.btnNext.FlatStyle = FlatStyle.Flat;
            this.btnNext.Font = new Font("Segoe UI", 8.25F);
            this.btnNext.Image = Resources.next_16x16;
            this.btnNext.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnNext.Size = new Size(75, 25);
            this.btnNext.Text = "&Next";
            this.btnNext.TextAlign = ContentAlignment.MiddleRight;
            this.btnNext.Name = "btnNext";
            this.btnNext.TabIndex = 41;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = AnchorStyles.Left;
            this.btnImport.BackColor = Color.Transparent;
            this.btnImport.FlatStyle = FlatStyle.Flat;
            this.btnImport.Font = new Font("Segoe UI", 8.25F);
            this.btnImport.Image = Resources.ImportData_16x16;
            this.btnImport.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnImport.Size = new Size(75, 25);
            this.btnImport.Text = "&Import";
            this.btnImport.TextAlign = ContentAlignment.MiddleRight;
            this.btnImport.Visible = false;
            this.btnImport.Name = "btnImport";
            this.btnImport.TabIndex = 42;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Left;
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Segoe UI", 8.25F);
            this.btnClose.Image = Resources.close_16x16;
            this.btnClose.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnClose.Size = new Size(75, 25);
            this.btnClose.Text = "Close";
            this.btnClose.TextAlign = ContentAlignment.MiddleRight;
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 43;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ucPageFooter
            // 
            this.tlpMain.SetColumnSpan(this.ucPageFooter, 4);
            this.ucPageFooter.BackColor = Color.Transparent;
            this.ucPageFooter.Dock = DockStyle.Fill;
            this.ucPageFooter.Font = new Font("Verdana", 6.75F);
            this.ucPageFooter.TabStop = false;
            this.ucPageFooter.Name = "ucPageFooter";
            this.ucPageFooter.TabIndex = 44;
            // 
            // CmSAddMapping
            // 
            this.CmSAddMapping.Items.AddRange(new ToolStripItem[] {this.tsmiAddMapping, this.tsmiEdit, this.tsmiDelete, this.toolStripSeparator1, this.tsmiAppendAllSelectedItems, this.tsmiReplaceAllSelectedItems, this.toolStripSeparator2, this.tsmiAppendAll, this.tsmiReplaceAll, this.toolStripSeparator3, this.tsmiUp, this.tsmiDown, this.toolStripSeparator4});
            this.CmSAddMapping.Name = "CmSAddMapping";
            // 
            // tsmiAddMapping
            // 
            this.tsmiAddMapping.Image = Resources.add_16xMD;
            this.tsmiAddMapping.Text = "Add Mapping";
            this.tsmiAddMapping.Name = "tsmiAddMapping";
            this.tsmiAddMapping.Click += new System.EventHandler(this.tsmiAddMapping_Click);
            // 
            // tsmiEdit
            // 
            this.tsmiEdit.Image = Resources.edit_16xMD;
            this.tsmiEdit.Text = "Edit";
            this.tsmiEdit.Name = "tsmiEdit";
            this.tsmiEdit.Click += new System.EventHandler(this.tsmiEdit_Click);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Image = Resources.Delete_16xMD;
            this.tsmiDelete.Text = "Delete";
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsmiAppendAllSelectedItems
            // 
            this.tsmiAppendAllSelectedItems.Text = "Append All Selected Items";
            this.tsmiAppendAllSelectedItems.Name = "tsmiAppendAllSelectedItems";
            this.tsmiAppendAllSelectedItems.Click += new System.EventHandler(this.tsmiAppendAllSelectedItems_Click);
            // 
            // tsmiReplaceAllSelectedItems
            // 
            this.tsmiReplaceAllSelectedItems.Text = "Replace All Selected Items";
            this.tsmiReplaceAllSelectedItems.Name = "tsmiReplaceAllSelectedItems";
            this.tsmiReplaceAllSelectedItems.Click += new System.EventHandler(this.tsmiReplaceAllSelectedItems_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // tsmiAppendAll
            // 
            this.tsmiAppendAll.Text = "Append All";
            this.tsmiAppendAll.Name = "tsmiAppendAll";
            this.tsmiAppendAll.Click += new System.EventHandler(this.tsmiAppendAll_Click);
            // 
            // tsmiReplaceAll
            // 
            this.tsmiReplaceAll.Text = "Replace All";
            this.tsmiReplaceAll.Name = "tsmiReplaceAll";
            this.tsmiReplaceAll.Click += new System.EventHandler(this.tsmiReplaceAll_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // tsmiUp
            // 
            this.tsmiUp.Text = "Move Up";
            this.tsmiUp.Name = "tsmiUp";
            this.tsmiUp.Click += new System.EventHandler(this.tsmiUp_Click);
            // 
            // tsmiDown
            // 
            this.tsmiDown.Text = "Move Down";
            this.tsmiDown.Name = "tsmiDown";
            this.tsmiDown.Click += new System.EventHandler(this.tsmiDown_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // frmImportProfiles
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlBackground);
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(760, 500);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Import Data";
            this.Name = "frmImportProfiles";
            this.Load += new System.EventHandler(this.frmImportProfiles_Load);
            this.FormClosed += new FormClosedEventHandler(this.frmImportProfiles_FormClosed);
            this.tblFooterButtons.ResumeLayout(false);
            this.tblFooterButtons.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.tlpResult.ResumeLayout(false);
            this.tlpResult.PerformLayout();
            this.pnlResult.ResumeLayout(false);
            this.pnlResult.PerformLayout();
            ((ISupportInitialize)(this.pbCustomProfileInco)).EndInit();
            this.tblCustomProfileInfo.ResumeLayout(false);
            this.tblCustomProfileInfo.PerformLayout();
            this.pnlCustomProfileInfo.ResumeLayout(false);
            this.pnlCustomProfileInfo.PerformLayout();
            this.tlpCustomProfile.ResumeLayout(false);
            this.tlpCustomProfile.PerformLayout();
            this.pnlCustomProfile.ResumeLayout(false);
            this.pnlCustomProfile.PerformLayout();
            ((ISupportInitialize)(this.dgvVariables)).EndInit();
            this.tlpMappingRules.ResumeLayout(false);
            this.tlpMappingRules.PerformLayout();
            this.pnlMappingRules.ResumeLayout(false);
            this.pnlMappingRules.PerformLayout();
            this.tlpImportProfile.ResumeLayout(false);
            this.tlpImportProfile.PerformLayout();
            this.pnlProfileSelect.ResumeLayout(false);
            this.pnlProfileSelect.PerformLayout();
            this.tlbVrLine.ResumeLayout(false);
            this.tlbVrLine.PerformLayout();
            this.tlpNavigator.ResumeLayout(false);
            this.tlpNavigator.PerformLayout();
            this.pnlNavigator.ResumeLayout(false);
            this.pnlNavigator.PerformLayout();
            ((ISupportInitialize)(this.ucTitleBar.CancelButton)).EndInit();
            ((ISupportInitialize)(this.ucTitleBar.MinMaxButton)).EndInit();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.pnlBackground.ResumeLayout(false);
            this.pnlBackground.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
