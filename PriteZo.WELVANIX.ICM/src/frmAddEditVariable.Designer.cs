using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PriteZo.WELVANIX.ICM.Properties;

namespace PriteZo.WELVANIX.ICM
{
    partial class frmAddEditVariable
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAddEditVariable));
            this.pnlBackground = new Panel();
            this.tlpMain = new TableLayoutPanel();
            this.ucTitleBar = new PriteZo.WELVANIX.Framework.ClientControls.TitleBar();
            this.ucPageHead = new PriteZo.WELVANIX.Framework.ClientControls.PageHeading();
            this.pnlNavigator = new Panel();
            this.tlpNavigator = new TableLayoutPanel();
            this.lblNavigation = new Label();
            this.lnkBasicInformation = new LinkLabel();
            this.lnkDataMapping = new LinkLabel();
            this.lnkVariableProperties = new LinkLabel();
            this.tlbVrLine = new TableLayoutPanel();
            this.pnlBasicInformation = new Panel();
            this.tlpBasicInformation = new TableLayoutPanel();
            this.lblDisplayName = new Label();
            this.txtDisplayName = new TextBox();
            this.lblName = new Label();
            this.pnlName = new Panel();
            this.tblCPTName = new TableLayoutPanel();
            this.lblCPT = new Label();
            this.txtName = new TextBox();
            this.lblDataType = new Label();
            this.cbDataType = new ComboBox();
            this.lblIcon = new Label();
            this.pnlIcon = new Panel();
            this.txtIconPath = new TextBox();
            this.pbIconSelector = new PictureBox();
            this.btnBrowse = new Button();
            this.lblIsActive = new Label();
            this.cbIsActive = new CheckBox();
            this.lblDescription = new Label();
            this.txtDescription = new TextBox();
            this.pnlDataMapping = new Panel();
            this.tlpDataElementMapping = new TableLayoutPanel();
            this.lblLinked = new Label();
            this.pnlLinked = new Panel();
            this.cbLinked = new CheckBox();
            this.lblAllowMultiple = new Label();
            this.pnlAllowMultiple = new Panel();
            this.tlpAllowMultiple = new TableLayoutPanel();
            this.cbAllowMultiple = new CheckBox();
            this.txtRepeatingSectionName = new TextBox();
            this.lblDetectTable = new Label();
            this.cbDetectTable = new ComboBox();
            this.lblLinkedVariables = new Label();
            this.cbLinkedVariables = new ComboBox();
            this.lblRemoteAddIn = new Label();
            this.tblRemoteAddIn = new TableLayoutPanel();
            this.cbRemoteAddIn = new ComboBox();
            this.txtRemoteAddIn = new TextBox();
            this.lblQuickParts = new Label();
            this.cbSPMetadata = new ComboBox();
            this.pnlVariableProperties = new Panel();
            this.tlpVariableProperties = new TableLayoutPanel();
            this.lblTags = new Label();
            this.txtTags = new TextBox();
            this.lblProperties = new Label();
            this.clbVariableProperties = new CheckedListBox();
            this.lblTextLength = new Label();
            this.txtTextLength = new TextBox();
            this.lblPlaceHoderText = new Label();
            this.txtPlaceholderText = new TextBox();
            this.lblDefaultStyle = new Label();
            this.cbDefaultStyle = new ComboBox();
            this.lblDateFormat = new Label();
            this.cbDateFormat = new ComboBox();
            this.lblDateStorageFormat = new Label();
            this.cbDateStorageFormat = new ComboBox();
            this.lblChoices = new Label();
            this.rtbChoiceItems = new RichTextBox();
            this.lblDeli = new Label();
            this.txtdeli = new TextBox();
            this.lblExclusiveValue = new Label();
            this.cbExclusiveValue = new ComboBox();
            this.pnlFooter = new Panel();
            this.tblFooterButtons = new TableLayoutPanel();
            this.btnDelete = new Button();
            this.btnBack = new Button();
            this.btnNext = new Button();
            this.btnAddVariable = new Button();
            this.btnClose = new Button();
            this.ucPageFooter = new PriteZo.WELVANIX.Framework.ClientControls.PageFooter();
            this.ttComboBoxItem = new ToolTip(this.components);
            this.pnlBackground.SuspendLayout();
            this.tlpMain.SuspendLayout();
            ((ISupportInitialize)(this.ucTitleBar.CancelButton)).BeginInit();
            ((ISupportInitialize)(this.ucTitleBar.MinMaxButton)).BeginInit();
            this.pnlNavigator.SuspendLayout();
            this.tlpNavigator.SuspendLayout();
            this.tlbVrLine.SuspendLayout();
            this.pnlBasicInformation.SuspendLayout();
            this.tlpBasicInformation.SuspendLayout();
            this.pnlName.SuspendLayout();
            this.tblCPTName.SuspendLayout();
            this.pnlIcon.SuspendLayout();
            ((ISupportInitialize)(this.pbIconSelector)).BeginInit();
            this.pnlDataMapping.SuspendLayout();
            this.tlpDataElementMapping.SuspendLayout();
            this.pnlLinked.SuspendLayout();
            this.pnlAllowMultiple.SuspendLayout();
            this.tlpAllowMultiple.SuspendLayout();
            this.tblRemoteAddIn.SuspendLayout();
            this.pnlVariableProperties.SuspendLayout();
            this.tlpVariableProperties.SuspendLayout();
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
            this.tlpMain.ColumnCount = 5;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 185F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 2F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new ColumnStyle());
            this.tlpMain.Controls.Add(this.ucTitleBar, 0, 0);
            this.tlpMain.Controls.Add(this.ucPageHead, 0, 1);
            this.tlpMain.Controls.Add(this.pnlNavigator, 0, 2);
            this.tlpMain.Controls.Add(this.tlbVrLine, 1, 2);
            this.tlpMain.Controls.Add(this.pnlBasicInformation, 2, 2);
            this.tlpMain.Controls.Add(this.pnlDataMapping, 3, 2);
            this.tlpMain.Controls.Add(this.pnlVariableProperties, 4, 2);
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
            this.tlpMain.SetColumnSpan(this.ucTitleBar, 5);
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
            this.ucTitleBar.Title.Text = "Add Variable";
            this.ucTitleBar.Title.TextAlign = ContentAlignment.MiddleLeft;
            this.ucTitleBar.TitleMouseMoved += new MouseEventHandler(this.pnlTitle_MouseMove);
            this.ucTitleBar.Name = "ucTitleBar";
            this.ucTitleBar.TabIndex = 2;
            // 
            // ucPageHead
            // 
            this.tlpMain.SetColumnSpan(this.ucPageHead, 5);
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
            this.ucPageHead.Title.Text = "Add Variable";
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
            this.tlpNavigator.Controls.Add(this.lnkBasicInformation, 1, 2);
            this.tlpNavigator.Controls.Add(this.lnkDataMapping, 1, 3);
            this.tlpNavigator.Controls.Add(this.lnkVariableProperties, 1, 4);
            this.tlpNavigator.RowCount = 6;
            this.tlpNavigator.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tlpNavigator.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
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
            // lnkBasicInformation
            // 
            this.lnkBasicInformation.ActiveLinkColor = Color.Blue;
            this.lnkBasicInformation.Anchor = AnchorStyles.Left;
            this.lnkBasicInformation.AutoSize = true;
            this.lnkBasicInformation.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
            this.lnkBasicInformation.LinkBehavior = LinkBehavior.HoverUnderline;
            this.lnkBasicInformation.LinkColor = Color.Blue;
            this.lnkBasicInformation.Text = "1. Basic Information";
            this.lnkBasicInformation.VisitedLinkColor = Color.Blue;
            this.lnkBasicInformation.Name = "lnkBasicInformation";
            this.lnkBasicInformation.TabIndex = 7;
            this.lnkBasicInformation.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkNavigation_LinkClicked);
            // 
            // lnkDataMapping
            // 
            this.lnkDataMapping.ActiveLinkColor = Color.Blue;
            this.lnkDataMapping.Anchor = AnchorStyles.Left;
            this.lnkDataMapping.AutoSize = true;
            this.lnkDataMapping.Font = new Font("Verdana", 8.25F);
            this.lnkDataMapping.LinkBehavior = LinkBehavior.HoverUnderline;
            this.lnkDataMapping.LinkColor = Color.Blue;
            this.lnkDataMapping.Text = "2. Data Mapping";
            this.lnkDataMapping.VisitedLinkColor = Color.Blue;
            this.lnkDataMapping.Name = "lnkDataMapping";
            this.lnkDataMapping.TabIndex = 8;
            this.lnkDataMapping.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkNavigation_LinkClicked);
            // 
            // lnkVariableProperties
            // 
            this.lnkVariableProperties.ActiveLinkColor = Color.Blue;
            this.lnkVariableProperties.Anchor = AnchorStyles.Left;
            this.lnkVariableProperties.AutoSize = true;
            this.lnkVariableProperties.Enabled = false;
            this.lnkVariableProperties.Font = new Font("Verdana", 8.25F);
            this.lnkVariableProperties.LinkBehavior = LinkBehavior.HoverUnderline;
            this.lnkVariableProperties.LinkColor = Color.Blue;
            this.lnkVariableProperties.Text = "3. Variable Properties";
            this.lnkVariableProperties.VisitedLinkColor = Color.Blue;
            this.lnkVariableProperties.Name = "lnkVariableProperties";
            this.lnkVariableProperties.TabIndex = 9;
            this.lnkVariableProperties.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkNavigation_LinkClicked);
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
            this.tlbVrLine.TabIndex = 10;
            // 
            // pnlBasicInformation
            // 
            this.pnlBasicInformation.Controls.Add(this.tlpBasicInformation);
            this.pnlBasicInformation.Size = new Size(540, 330);
            this.pnlBasicInformation.Name = "pnlBasicInformation";
            this.pnlBasicInformation.TabIndex = 11;
            // 
            // tlpBasicInformation
            // 
            this.tlpBasicInformation.ColumnCount = 2;
            this.tlpBasicInformation.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            this.tlpBasicInformation.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpBasicInformation.Controls.Add(this.lblDisplayName, 0, 0);
            this.tlpBasicInformation.Controls.Add(this.txtDisplayName, 1, 0);
            this.tlpBasicInformation.Controls.Add(this.lblName, 0, 1);
            this.tlpBasicInformation.Controls.Add(this.pnlName, 1, 1);
            this.tlpBasicInformation.Controls.Add(this.lblDataType, 0, 2);
            this.tlpBasicInformation.Controls.Add(this.cbDataType, 1, 2);
            this.tlpBasicInformation.Controls.Add(this.lblIcon, 0, 3);
            this.tlpBasicInformation.Controls.Add(this.pnlIcon, 1, 3);
            this.tlpBasicInformation.Controls.Add(this.lblIsActive, 0, 4);
            this.tlpBasicInformation.Controls.Add(this.cbIsActive, 1, 4);
            this.tlpBasicInformation.Controls.Add(this.lblDescription, 0, 5);
            this.tlpBasicInformation.Controls.Add(this.txtDescription, 1, 5);
            this.tlpBasicInformation.RowCount = 6;
            this.tlpBasicInformation.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpBasicInformation.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpBasicInformation.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpBasicInformation.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpBasicInformation.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpBasicInformation.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpBasicInformation.Dock = DockStyle.Fill;
            this.tlpBasicInformation.Name = "tlpBasicInformation";
            this.tlpBasicInformation.TabIndex = 12;
            // 
            // lblDisplayName
            // 
            this.lblDisplayName.Anchor = AnchorStyles.Right;
            this.lblDisplayName.AutoSize = true;
            this.lblDisplayName.Font = new Font("Segoe UI", 8.25F);
            this.lblDisplayName.Text = "&Display Name*:";
            this.lblDisplayName.TextAlign = ContentAlignment.MiddleRight;
            this.lblDisplayName.Name = "lblDisplayName";
            this.lblDisplayName.TabIndex = 13;
            // 
            // txtDisplayName
            // 
            this.txtDisplayName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtDisplayName.BorderStyle = BorderStyle.FixedSingle;
            this.txtDisplayName.Font = new Font("Segoe UI", 8.25F);
            this.txtDisplayName.MaxLength = 64;
            this.txtDisplayName.Name = "txtDisplayName";
            this.txtDisplayName.TabIndex = 14;
            this.txtDisplayName.Leave += new System.EventHandler(this.txtDisplayName_Leave);
            this.txtDisplayName.TextChanged += new System.EventHandler(this.txtDisplayName_TextChanged);
            // 
            // lblName
            // 
            this.lblName.Anchor = AnchorStyles.Right;
            this.lblName.AutoSize = true;
            this.lblName.Font = new Font("Segoe UI", 8.25F);
            this.lblName.Text = "&Name*:";
            this.lblName.TextAlign = ContentAlignment.MiddleRight;
            this.lblName.Name = "lblName";
            this.lblName.TabIndex = 15;
            // 
            // pnlName
            // 
            this.pnlName.Controls.Add(this.tblCPTName);
            this.pnlName.Dock = DockStyle.Fill;
            this.pnlName.Margin = new Padding(0);
            this.pnlName.Name = "pnlName";
            this.pnlName.TabIndex = 16;
            // 
            // tblCPTName
            // 
            this.tblCPTName.ColumnCount = 2;
            this.tblCPTName.ColumnStyles.Add(new ColumnStyle());
            this.tblCPTName.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblCPTName.Controls.Add(this.lblCPT, 0, 0);
            this.tblCPTName.Controls.Add(this.txtName, 1, 0);
            this.tblCPTName.RowCount = 1;
            this.tblCPTName.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblCPTName.Dock = DockStyle.Fill;
            this.tblCPTName.Name = "tblCPTName";
            this.tblCPTName.TabIndex = 17;
            // 
            // lblCPT
            // 
            this.lblCPT.Anchor = AnchorStyles.Left;
            this.lblCPT.AutoSize = true;
            this.lblCPT.Font = new Font("Segoe UI", 8.25F);
            this.lblCPT.Text = "CPT:";
            this.lblCPT.Name = "lblCPT";
            this.lblCPT.TabIndex = 18;
            // 
            // txtName
            // 
            this.txtName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtName.BorderStyle = BorderStyle.FixedSingle;
            this.txtName.Font = new Font("Segoe UI", 8.25F);
            this.txtName.MaxLength = 60;
            this.txtName.Name = "txtName";
            this.txtName.TabIndex = 19;
            this.txtName.Leave += new System.EventHandler(this.txtName_Leave);
            // 
            // lblDataType
            // 
            this.lblDataType.Anchor = AnchorStyles.Right;
            this.lblDataType.AutoSize = true;
            this.lblDataType.Font = new Font("Segoe UI", 8.25F);
            this.lblDataType.Text = "Data &Type*:";
            this.lblDataType.TextAlign = ContentAlignment.MiddleRight;
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.TabIndex = 20;
            // 
            // cbDataType
            // 
            this.cbDataType.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbDataType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDataType.Font = new Font("Segoe UI", 8.25F);
            this.cbDataType.FormattingEnabled = true;
            this.cbDataType.Name = "cbDataType";
            this.cbDataType.TabIndex = 21;
            this.cbDataType.SelectedIndexChanged += new System.EventHandler(this.cbDataType_SelectedIndexChanged);
            // 
            // lblIcon
            // 
            this.lblIcon.Anchor = AnchorStyles.Right;
            this.lblIcon.AutoSize = true;
            this.lblIcon.Font = new Font("Segoe UI", 8.25F);
            this.lblIcon.Text = "&Icon:";
            this.lblIcon.TextAlign = ContentAlignment.MiddleRight;
            this.lblIcon.Name = "lblIcon";
            this.lblIcon.TabIndex = 22;
            // 
            // pnlIcon
            // 
            this.pnlIcon.Controls.Add(this.txtIconPath);
            this.pnlIcon.Controls.Add(this.pbIconSelector);
            this.pnlIcon.Controls.Add(this.btnBrowse);
            this.pnlIcon.Dock = DockStyle.Fill;
            this.pnlIcon.Margin = new Padding(0);
            this.pnlIcon.Name = "pnlIcon";
            this.pnlIcon.TabIndex = 23;
            // 
            // txtIconPath
            // 
            this.txtIconPath.BorderStyle = BorderStyle.FixedSingle;
            this.txtIconPath.Font = new Font("Segoe UI", 8.25F);
            this.txtIconPath.Location = new Point(3, 4);
            this.txtIconPath.ReadOnly = true;
            this.txtIconPath.Size = new Size(250, 22);
            this.txtIconPath.Name = "txtIconPath";
            this.txtIconPath.TabIndex = 24;
            // 
            // pbIconSelector
            // 
            this.pbIconSelector.Location = new Point(259, 3);
            this.pbIconSelector.Size = new Size(24, 24);
            this.pbIconSelector.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pbIconSelector.Name = "pbIconSelector";
            this.pbIconSelector.TabIndex = 25;
            // 
            // btnBrowse
            // 
            this.btnBrowse.FlatStyle = FlatStyle.Flat;
            this.btnBrowse.Font = new Font("Segoe UI", 8.25F);
            this.btnBrowse.Location = new Point(289, 2);
            this.btnBrowse.Size = new Size(75, 25);
            this.btnBrowse.Text = "&Browse";
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.TabIndex = 26;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblIsActive
            // 
            this.lblIsActive.Anchor = AnchorStyles.Right;
            this.lblIsActive.AutoSize = true;
            this.lblIsActive.Font = new Font("Segoe UI", 8.25F);
            this.lblIsActive.Text = "Is Active:";
            this.lblIsActive.TextAlign = ContentAlignment.MiddleRight;
            this.lblIsActive.Name = "lblIsActive";
            this.lblIsActive.TabIndex = 27;
            // 
            // cbIsActive
            // 
            this.cbIsActive.Anchor = AnchorStyles.Left;
            this.cbIsActive.AutoSize = true;
            this.cbIsActive.CheckState = CheckState.Checked;
            this.cbIsActive.Checked = true;
            this.cbIsActive.Font = new Font("Segoe UI", 8.25F);
            this.cbIsActive.Text = "&Active";
            this.cbIsActive.Name = "cbIsActive";
            this.cbIsActive.TabIndex = 28;
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblDescription.AutoSize = true;
            this.lblDescription.Font = new Font("Segoe UI", 8.25F);
            this.lblDescription.Text = "Des&cription:";
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.TabIndex = 29;
            // 
            // txtDescription
            // 
            this.txtDescription.BorderStyle = BorderStyle.FixedSingle;
            this.txtDescription.Dock = DockStyle.Fill;
            this.txtDescription.Font = new Font("Segoe UI", 8.25F);
            this.txtDescription.MaxLength = 1024;
            this.txtDescription.Multiline = true;
            this.txtDescription.ScrollBars = ScrollBars.Vertical;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.TabIndex = 30;
            // 
            // pnlDataMapping
            // 
            this.pnlDataMapping.Controls.Add(this.tlpDataElementMapping);
            this.pnlDataMapping.Size = new Size(540, 330);
            this.pnlDataMapping.Visible = false;
            this.pnlDataMapping.Name = "pnlDataMapping";
            this.pnlDataMapping.TabIndex = 31;
            // 
            // tlpDataElementMapping
            // 
            this.tlpDataElementMapping.ColumnCount = 2;
            this.tlpDataElementMapping.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            this.tlpDataElementMapping.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpDataElementMapping.Controls.Add(this.lblLinked, 0, 0);
            this.tlpDataElementMapping.Controls.Add(this.pnlLinked, 1, 0);
            this.tlpDataElementMapping.Controls.Add(this.lblAllowMultiple, 0, 1);
            this.tlpDataElementMapping.Controls.Add(this.pnlAllowMultiple, 1, 1);
            this.tlpDataElementMapping.Controls.Add(this.lblDetectTable, 0, 2);
            this.tlpDataElementMapping.Controls.Add(this.cbDetectTable, 1, 2);
            this.tlpDataElementMapping.Controls.Add(this.lblLinkedVariables, 0, 3);
            this.tlpDataElementMapping.Controls.Add(this.cbLinkedVariables, 1, 3);
            this.tlpDataElementMapping.Controls.Add(this.lblRemoteAddIn, 0, 4);
            this.tlpDataElementMapping.Controls.Add(this.tblRemoteAddIn, 1, 4);
            this.tlpDataElementMapping.Controls.Add(this.lblQuickParts, 0, 5);
            this.tlpDataElementMapping.Controls.Add(this.cbSPMetadata, 1, 5);
            this.tlpDataElementMapping.RowCount = 7;
            this.tlpDataElementMapping.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpDataElementMapping.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpDataElementMapping.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpDataElementMapping.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpDataElementMapping.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpDataElementMapping.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpDataElementMapping.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpDataElementMapping.Dock = DockStyle.Fill;
            this.tlpDataElementMapping.Name = "tlpDataElementMapping";
            this.tlpDataElementMapping.TabIndex = 32;
            // 
            // lblLinked
            // 
            this.lblLinked.Anchor = AnchorStyles.Right;
            this.lblLinked.AutoSize = true;
            this.lblLinked.Font = new Font("Segoe UI", 8.25F);
            this.lblLinked.Text = "Is Linked:";
            this.lblLinked.TextAlign = ContentAlignment.MiddleRight;
            this.lblLinked.Name = "lblLinked";
            this.lblLinked.TabIndex = 33;
            // 
            // pnlLinked
            // 
            this.pnlLinked.Controls.Add(this.cbLinked);
            this.pnlLinked.Dock = DockStyle.Fill;
            this.pnlLinked.Margin = new Padding(0);
            this.pnlLinked.Name = "pnlLinked";
            this.pnlLinked.TabIndex = 34;
            // 
            // cbLinked
            // 
            this.cbLinked.AutoSize = true;
            this.cbLinked.Font = new Font("Segoe UI", 8.25F);
            this.cbLinked.Location = new Point(3, 6);
            this.cbLinked.Text = "&Linked";
            this.cbLinked.Name = "cbLinked";
            this.cbLinked.TabIndex = 35;
            this.cbLinked.CheckedChanged += new System.EventHandler(this.cbLinked_CheckedChanged);
            // 
            // lblAllowMultiple
            // 
            this.lblAllowMultiple.Anchor = AnchorStyles.Right;
            this.lblAllowMultiple.AutoSize = true;
            this.lblAllowMultiple.Font = new Font("Segoe UI", 8.25F);
            this.lblAllowMultiple.Text = "Allow Multiple:";
            this.lblAllowMultiple.TextAlign = ContentAlignment.MiddleRight;
            this.lblAllowMultiple.Name = "lblAllowMultiple";
            this.lblAllowMultiple.TabIndex = 36;
            // 
            // pnlAllowMultiple
            // 
            this.pnlAllowMultiple.Controls.Add(this.tlpAllowMultiple);
            this.pnlAllowMultiple.Dock = DockStyle.Fill;
            this.pnlAllowMultiple.Margin = new Padding(0);
            this.pnlAllowMultiple.Name = "pnlAllowMultiple";
            this.pnlAllowMultiple.TabIndex = 37;
            // 
            // tlpAllowMultiple
            // 
            this.tlpAllowMultiple.ColumnCount = 2;
            this.tlpAllowMultiple.ColumnStyles.Add(new ColumnStyle());
            this.tlpAllowMultiple.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpAllowMultiple.Controls.Add(this.cbAllowMultiple, 0, 0);
            this.tlpAllowMultiple.Controls.Add(this.txtRepeatingSectionName, 1, 0);
            this.tlpAllowMultiple.RowCount = 1;
            this.tlpAllowMultiple.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpAllowMultiple.Dock = DockStyle.Fill;
            this.tlpAllowMultiple.Name = "tlpAllowMultiple";
            this.tlpAllowMultiple.TabIndex = 38;
            // 
            // cbAllowMultiple
            // 
            this.cbAllowMultiple.Anchor = AnchorStyles.Left;
            this.cbAllowMultiple.AutoSize = true;
            this.cbAllowMultiple.Font = new Font("Segoe UI", 8.25F);
            this.cbAllowMultiple.Text = "&Multiple";
            this.cbAllowMultiple.Name = "cbAllowMultiple";
            this.cbAllowMultiple.TabIndex = 39;
            this.cbAllowMultiple.CheckedChanged += new System.EventHandler(this.cbAllowMultiple_CheckedChanged);
            // 
            // txtRepeatingSectionName
            // 
            this.txtRepeatingSectionName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtRepeatingSectionName.BorderStyle = BorderStyle.FixedSingle;
            this.txtRepeatingSectionName.Enabled = false;
            this.txtRepeatingSectionName.Font = new Font("Segoe UI", 8.25F);
            this.txtRepeatingSectionName.Name = "txtRepeatingSectionName";
            this.txtRepeatingSectionName.TabIndex = 40;
            // 
            // lblDetectTable
            // 
            this.lblDetectTable.Anchor = AnchorStyles.Right;
            this.lblDetectTable.AutoSize = true;
            this.lblDetectTable.Font = new Font("Segoe UI", 8.25F);
            this.lblDetectTable.Text = "Detect Table:";
            this.lblDetectTable.TextAlign = ContentAlignment.MiddleRight;
            this.lblDetectTable.Visible = false;
            this.lblDetectTable.Name = "lblDetectTable";
            this.lblDetectTable.TabIndex = 41;
            // 
            // cbDetectTable
            // 
            this.cbDetectTable.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbDetectTable.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDetectTable.Font = new Font("Segoe UI", 8.25F);
            this.cbDetectTable.FormattingEnabled = true;
            this.cbDetectTable.Items.AddRange(new object[] { "Not Applicable" });
            this.cbDetectTable.Visible = false;
            this.cbDetectTable.Name = "cbDetectTable";
            this.cbDetectTable.TabIndex = 42;
            // 
            // lblLinkedVariables
            // 
            this.lblLinkedVariables.Anchor = AnchorStyles.Right;
            this.lblLinkedVariables.AutoSize = true;
            this.lblLinkedVariables.Font = new Font("Segoe UI", 8.25F);
            this.lblLinkedVariables.Text = "Linked Variable:";
            this.lblLinkedVariables.TextAlign = ContentAlignment.MiddleRight;
            this.lblLinkedVariables.Name = "lblLinkedVariables";
            this.lblLinkedVariables.TabIndex = 43;
            // 
            // cbLinkedVariables
            // 
            this.cbLinkedVariables.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbLinkedVariables.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLinkedVariables.Enabled = false;
            this.cbLinkedVariables.Font = new Font("Segoe UI", 8.25F);
            this.cbLinkedVariables.FormattingEnabled = true;
            this.cbLinkedVariables.Name = "cbLinkedVariables";
            this.cbLinkedVariables.TabIndex = 44;
            this.cbLinkedVariables.SelectedIndexChanged += new System.EventHandler(this.cbLinkedVariables_SelectedIndexChanged);
            // 
            // lblRemoteAddIn
            // 
            this.lblRemoteAddIn.Anchor = AnchorStyles.Right;
            this.lblRemoteAddIn.AutoSize = true;
            this.lblRemoteAddIn.Font = new Font("Segoe UI", 8.25F);
            this.lblRemoteAddIn.Text = "Remote Add-in:";
            this.lblRemoteAddIn.TextAlign = ContentAlignment.MiddleRight;
            this.lblRemoteAddIn.Visible = false;
            this.lblRemoteAddIn.Name = "lblRemoteAddIn";
            this.lblRemoteAddIn.TabIndex = 45;
            // 
            // tblRemoteAddIn
            // 
            this.tblRemoteAddIn.ColumnCount = 2;
            this.tblRemoteAddIn.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblRemoteAddIn.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblRemoteAddIn.Controls.Add(this.cbRemoteAddIn, 0, 0);
            this.tblRemoteAddIn.Controls.Add(this.txtRemoteAddIn, 1, 0);
            this.tblRemoteAddIn.RowCount = 1;
            this.tblRemoteAddIn.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblRemoteAddIn.Dock = DockStyle.Fill;
            this.tblRemoteAddIn.Margin = new Padding(0);
            this.tblRemoteAddIn.Name = "tblRemoteAddIn";
            this.tblRemoteAddIn.TabIndex = 46;
            // 
            // cbRemoteAddIn
            // 
            this.cbRemoteAddIn.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbRemoteAddIn.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbRemoteAddIn.Font = new Font("Segoe UI", 8.25F);
            this.cbRemoteAddIn.FormattingEnabled = true;
            this.cbRemoteAddIn.Visible = false;
            this.cbRemoteAddIn.Name = "cbRemoteAddIn";
            this.cbRemoteAddIn.TabIndex = 47;
            this.cbRemoteAddIn.SelectedIndexChanged += new System.EventHandler(this.cbRemoteAddIn_SelectedIndexChanged);
            // 
            // txtRemoteAddIn
            // 
            this.txtRemoteAddIn.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtRemoteAddIn.BorderStyle = BorderStyle.FixedSingle;
            this.txtRemoteAddIn.Font = new Font("Segoe UI", 8.25F);
            this.txtRemoteAddIn.Visible = false;
            this.txtRemoteAddIn.Name = "txtRemoteAddIn";
            this.txtRemoteAddIn.TabIndex = 48;
            // 
            // lblQuickParts
            // 
            this.lblQuickParts.Anchor = AnchorStyles.Right;
            this.lblQuickParts.AutoSize = true;
            this.lblQuickParts.Font = new Font("Segoe UI", 8.25F);
            this.lblQuickParts.Text = "Quick Parts*:";
            this.lblQuickParts.TextAlign = ContentAlignment.MiddleRight;
            this.lblQuickParts.Visible = false;
            this.lblQuickParts.Name = "lblQuickParts";
            this.lblQuickParts.TabIndex = 49;
            // 
            // cbSPMetadata
            // 
            this.cbSPMetadata.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbSPMetadata.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSPMetadata.Font = new Font("Segoe UI", 8.25F);
            this.cbSPMetadata.FormattingEnabled = true;
            this.cbSPMetadata.Visible = false;
            this.cbSPMetadata.Name = "cbSPMetadata";
            this.cbSPMetadata.TabIndex = 50;
            this.cbSPMetadata.SelectedIndexChanged += new System.EventHandler(this.cbSPMetadata_SelectedIndexChanged);
            // 
            // pnlVariableProperties
            // 
            this.pnlVariableProperties.Controls.Add(this.tlpVariableProperties);
            this.pnlVariableProperties.AutoScroll = true;
            this.pnlVariableProperties.Size = new Size(540, 330);
            this.pnlVariableProperties.Visible = false;
            this.pnlVariableProperties.Name = "pnlVariableProperties";
            this.pnlVariableProperties.TabIndex = 51;
            // 
            // tlpVariableProperties
            // 
            this.tlpVariableProperties.ColumnCount = 2;
            this.tlpVariableProperties.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            this.tlpVariableProperties.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpVariableProperties.Controls.Add(this.lblTags, 0, 0);
            this.tlpVariableProperties.Controls.Add(this.txtTags, 1, 0);
            this.tlpVariableProperties.Controls.Add(this.lblProperties, 0, 1);
            this.tlpVariableProperties.Controls.Add(this.clbVariableProperties, 1, 1);
            this.tlpVariableProperties.Controls.Add(this.lblTextLength, 0, 2);
            this.tlpVariableProperties.Controls.Add(this.txtTextLength, 1, 2);
            this.tlpVariableProperties.Controls.Add(this.lblPlaceHoderText, 0, 3);
            this.tlpVariableProperties.Controls.Add(this.txtPlaceholderText, 1, 3);
            this.tlpVariableProperties.Controls.Add(this.lblDefaultStyle, 0, 4);
            this.tlpVariableProperties.Controls.Add(this.cbDefaultStyle, 1, 4);
            this.tlpVariableProperties.Controls.Add(this.lblDateFormat, 0, 5);
            this.tlpVariableProperties.Controls.Add(this.cbDateFormat, 1, 5);
            this.tlpVariableProperties.Controls.Add(this.lblDateStorageFormat, 0, 6);
            this.tlpVariableProperties.Controls.Add(this.cbDateStorageFormat, 1, 6);
            this.tlpVariableProperties.Controls.Add(this.lblChoices, 0, 7);
            this.tlpVariableProperties.Controls.Add(this.rtbChoiceItems, 1, 7);
            this.tlpVariableProperties.Controls.Add(this.lblDeli, 0, 8);
            this.tlpVariableProperties.Controls.Add(this.txtdeli, 1, 8);
            this.tlpVariableProperties.Controls.Add(this.lblExclusiveValue, 0, 9);
            this.tlpVariableProperties.Controls.Add(this.cbExclusiveValue, 1, 9);
            this.tlpVariableProperties.RowCount = 10;
            this.tlpVariableProperties.RowStyles.Add(new RowStyle());
            this.tlpVariableProperties.RowStyles.Add(new RowStyle());
            this.tlpVariableProperties.RowStyles.Add(new RowStyle());
            this.tlpVariableProperties.RowStyles.Add(new RowStyle());
            this.tlpVariableProperties.RowStyles.Add(new RowStyle());
            this.tlpVariableProperties.RowStyles.Add(new RowStyle());
            this.tlpVariableProperties.RowStyles.Add(new RowStyle());
            this.tlpVariableProperties.RowStyles.Add(new RowStyle());
            this.tlpVariableProperties.RowStyles.Add(new RowStyle());
            this.tlpVariableProperties.RowStyles.Add(new RowStyle());
            this.tlpVariableProperties.AutoSize = true;
            this.tlpVariableProperties.Dock = DockStyle.Top;
            this.tlpVariableProperties.Name = "tlpVariableProperties";
            this.tlpVariableProperties.TabIndex = 52;
            // 
            // lblTags
            // 
            this.lblTags.Anchor = AnchorStyles.Right;
            this.lblTags.AutoSize = true;
            this.lblTags.Font = new Font("Segoe UI", 8.25F);
            this.lblTags.Text = "&Tags:";
            this.lblTags.TextAlign = ContentAlignment.MiddleRight;
            this.lblTags.Name = "lblTags";
            this.lblTags.TabIndex = 53;
            // 
            // txtTags
            // 
            this.txtTags.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtTags.BorderStyle = BorderStyle.FixedSingle;
            this.txtTags.Font = new Font("Segoe UI", 8.25F);
            this.txtTags.Name = "txtTags";
            this.txtTags.TabIndex = 54;
            // 
            // lblProperties
            // 
            this.lblProperties.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblProperties.AutoSize = true;
            this.lblProperties.Font = new Font("Segoe UI", 8.25F);
            this.lblProperties.Text = "&Properties:";
            this.lblProperties.Name = "lblProperties";
            this.lblProperties.TabIndex = 55;
            // 
            // clbVariableProperties
            // 
            this.clbVariableProperties.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.clbVariableProperties.CheckOnClick = true;
            this.clbVariableProperties.Font = new Font("Segoe UI", 8.25F);
            this.clbVariableProperties.FormattingEnabled = true;
            this.clbVariableProperties.Size = new Size(300, 72);
            this.clbVariableProperties.Name = "clbVariableProperties";
            this.clbVariableProperties.TabIndex = 56;
            this.clbVariableProperties.ItemCheck += new ItemCheckEventHandler(this.clbVariableProperties_ItemCheck);
            this.clbVariableProperties.MouseUp += new MouseEventHandler(this.clbVariableProperties_MouseUp);
            // 
            // lblTextLength
            // 
            this.lblTextLength.Anchor = AnchorStyles.Right;
            this.lblTextLength.AutoSize = true;
            this.lblTextLength.Font = new Font("Segoe UI", 8.25F);
            this.lblTextLength.Text = "Text Length:";
            this.lblTextLength.TextAlign = ContentAlignment.MiddleRight;
            this.lblTextLength.Name = "lblTextLength";
            this.lblTextLength.TabIndex = 57;
            // 
            // txtTextLength
            // 
            this.txtTextLength.Anchor = AnchorStyles.Left;
            this.txtTextLength.BorderStyle = BorderStyle.FixedSingle;
            this.txtTextLength.Font = new Font("Segoe UI", 8.25F);
            this.txtTextLength.Size = new Size(80, 22);
            this.txtTextLength.Name = "txtTextLength";
            this.txtTextLength.TabIndex = 58;
            // 
            // lblPlaceHoderText
            // 
            this.lblPlaceHoderText.Anchor = AnchorStyles.Right;
            this.lblPlaceHoderText.AutoSize = true;
            this.lblPlaceHoderText.Font = new Font("Segoe UI", 8.25F);
            this.lblPlaceHoderText.Text = "Place&holder Text:";
            this.lblPlaceHoderText.TextAlign = ContentAlignment.MiddleRight;
            this.lblPlaceHoderText.Name = "lblPlaceHoderText";
            this.lblPlaceHoderText.TabIndex = 59;
            // 
            // txtPlaceholderText
            // 
            this.txtPlaceholderText.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtPlaceholderText.BorderStyle = BorderStyle.FixedSingle;
            this.txtPlaceholderText.Font = new Font("Segoe UI", 8.25F);
            this.txtPlaceholderText.Name = "txtPlaceholderText";
            this.txtPlaceholderText.TabIndex = 60;
            // 
            // lblDefaultStyle
            // 
            this.lblDefaultStyle.Anchor = AnchorStyles.Right;
            this.lblDefaultStyle.AutoSize = true;
            this.lblDefaultStyle.Font = new Font("Segoe UI", 8.25F);
            this.lblDefaultStyle.Text = "De&fault Style:";
            this.lblDefaultStyle.TextAlign = ContentAlignment.MiddleRight;
            this.lblDefaultStyle.Name = "lblDefaultStyle";
            this.lblDefaultStyle.TabIndex = 61;
            // 
            // cbDefaultStyle
            // 
            this.cbDefaultStyle.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbDefaultStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDefaultStyle.Font = new Font("Segoe UI", 8.25F);
            this.cbDefaultStyle.FormattingEnabled = true;
            this.cbDefaultStyle.Name = "cbDefaultStyle";
            this.cbDefaultStyle.TabIndex = 62;
            // 
            // lblDateFormat
            // 
            this.lblDateFormat.Anchor = AnchorStyles.Right;
            this.lblDateFormat.AutoSize = true;
            this.lblDateFormat.Font = new Font("Segoe UI", 8.25F);
            this.lblDateFormat.Text = "Date Format:";
            this.lblDateFormat.TextAlign = ContentAlignment.MiddleRight;
            this.lblDateFormat.Name = "lblDateFormat";
            this.lblDateFormat.TabIndex = 63;
            // 
            // cbDateFormat
            // 
            this.cbDateFormat.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbDateFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDateFormat.Font = new Font("Segoe UI", 8.25F);
            this.cbDateFormat.FormattingEnabled = true;
            this.cbDateFormat.Name = "cbDateFormat";
            this.cbDateFormat.TabIndex = 64;
            // 
            // lblDateStorageFormat
            // 
            this.lblDateStorageFormat.Anchor = AnchorStyles.Right;
            this.lblDateStorageFormat.AutoSize = true;
            this.lblDateStorageFormat.Font = new Font("Segoe UI", 8.25F);
            this.lblDateStorageFormat.Text = "Date Storage Format:";
            this.lblDateStorageFormat.TextAlign = ContentAlignment.MiddleRight;
            this.lblDateStorageFormat.Name = "lblDateStorageFormat";
            this.lblDateStorageFormat.TabIndex = 65;
            // 
            // cbDateStorageFormat
            // 
            this.cbDateStorageFormat.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbDateStorageFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDateStorageFormat.Font = new Font("Segoe UI", 8.25F);
            this.cbDateStorageFormat.FormattingEnabled = true;
            this.cbDateStorageFormat.Name = "cbDateStorageFormat";
            this.cbDateStorageFormat.TabIndex = 66;
            // 
            // lblChoices
            // 
            this.lblChoices.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblChoices.AutoSize = true;
            this.lblChoices.Font = new Font("Segoe UI", 8.25F);
            this.lblChoices.Text = "Choices:";
            this.lblChoices.Name = "lblChoices";
            this.lblChoices.TabIndex = 67;
            // 
            // rtbChoiceItems
            // 
            this.rtbChoiceItems.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.rtbChoiceItems.Font = new Font("Segoe UI", 8.25F);
            this.rtbChoiceItems.Size = new Size(300, 60);
            this.rtbChoiceItems.Text = "";
            this.rtbChoiceItems.Name = "rtbChoiceItems";
            this.rtbChoiceItems.TabIndex = 68;
            this.rtbChoiceItems.TextChanged += new System.EventHandler(this.rtbChoiceItems_TextChanged);
            // 
            // lblDeli
            // 
            this.lblDeli.Anchor = AnchorStyles.Right;
            this.lblDeli.AutoSize = true;
            this.lblDeli.Font = new Font("Segoe UI", 8.25F);
            this.lblDeli.Text = "Delimiter:";
            this.lblDeli.TextAlign = ContentAlignment.MiddleRight;
            this.lblDeli.Visible = false;
            this.lblDeli.Name = "lblDeli";
            this.lblDeli.TabIndex = 69;
            // 
            // txtdeli
            // 
            this.txtdeli.Anchor = AnchorStyles.Left;
            this.txtdeli.BorderStyle = BorderStyle.FixedSingle;
            this.txtdeli.Font = new Font("Segoe UI", 8.25F);
            this.txtdeli.Size = new Size(80, 22);
            this.txtdeli.Visible = false;
            this.txtdeli.Name = "txtdeli";
            this.txtdeli.TabIndex = 70;
            // 
            // lblExclusiveValue
            // 
            this.lblExclusiveValue.Anchor = AnchorStyles.Right;
            this.lblExclusiveValue.AutoSize = true;
            this.lblExclusiveValue.Font = new Font("Segoe UI", 8.25F);
            this.lblExclusiveValue.Text = "Exclusive Value:";
            this.lblExclusiveValue.TextAlign = ContentAlignment.MiddleRight;
            this.lblExclusiveValue.Visible = false;
            this.lblExclusiveValue.Name = "lblExclusiveValue";
            this.lblExclusiveValue.TabIndex = 71;
            // 
            // cbExclusiveValue
            // 
            this.cbExclusiveValue.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbExclusiveValue.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbExclusiveValue.Font = new Font("Segoe UI", 8.25F);
            this.cbExclusiveValue.FormattingEnabled = true;
            this.cbExclusiveValue.Visible = false;
            this.cbExclusiveValue.Name = "cbExclusiveValue";
            this.cbExclusiveValue.TabIndex = 72;
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.tblFooterButtons);
            this.tlpMain.SetColumnSpan(this.pnlFooter, 3);
            this.pnlFooter.Dock = DockStyle.Fill;
            this.pnlFooter.Margin = new Padding(0);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.TabIndex = 73;
            // 
            // tblFooterButtons
            // 
            this.tblFooterButtons.ColumnCount = 8;
            this.tblFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tblFooterButtons.ColumnStyles.Add(new ColumnStyle());
            this.tblFooterButtons.ColumnStyles.Add(new ColumnStyle());
            this.tblFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblFooterButtons.ColumnStyles.Add(new ColumnStyle());
            this.tblFooterButtons.ColumnStyles.Add(new ColumnStyle());
            this.tblFooterButtons.ColumnStyles.Add(new ColumnStyle());
            this.tblFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tblFooterButtons.Controls.Add(this.btnDelete, 1, 0);
            this.tblFooterButtons.Controls.Add(this.btnBack, 2, 0);
            this.tblFooterButtons.Controls.Add(this.btnNext, 4, 0);
            this.tblFooterButtons.Controls.Add(this.btnAddVariable, 5, 0);
            this.tblFooterButtons.Controls.Add(this.btnClose, 6, 0);
            this.tblFooterButtons.RowCount = 1;
            this.tblFooterButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblFooterButtons.Dock = DockStyle.Fill;
            this.tblFooterButtons.Margin = new Padding(0);
            this.tblFooterButtons.Name = "tblFooterButtons";
            this.tblFooterButtons.TabIndex = 74;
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
            this.btnDelete.Visible = false;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.TabIndex = 75;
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
            this.btnBack.TabIndex = 76;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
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
            this.btnNext.TabIndex = 77;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnAddVariable
            // 
            this.btnAddVariable.Anchor = AnchorStyles.Left;
            this.btnAddVariable.BackColor = Color.Transparent;
            this.btnAddVariable.FlatStyle = FlatStyle.Flat;
            this.btnAddVariable.Font = new Font("Segoe UI", 8.25F);
            this.btnAddVariable.Image = Resources.save_16xLG;
            this.btnAddVariable.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAddVariable.Size = new Size(75, 25);
            this.btnAddVariable.Text = "&Save";
            this.btnAddVariable.TextAlign = ContentAlignment.MiddleRight;
            this.btnAddVariable.Visible = false;
            this.btnAddVariable.Name = "btnAddVariable";
            this.btnAddVariable.TabIndex = 78;
            this.btnAddVariable.Click += new System.EventHandler(this.btnAddVariable_Click);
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
            this.btnClose.Text = "E&xit";
            this.btnClose.TextAlign = ContentAlignment.MiddleRight;
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 79;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ucPageFooter
            // 
            this.tlpMain.SetColumnSpan(this.ucPageFooter, 3);
            this.ucPageFooter.BackColor = Color.Transparent;
            this.ucPageFooter.Dock = DockStyle.Fill;
            this.ucPageFooter.Font = new Font("Verdana", 6.75F);
            this.ucPageFooter.TabStop = false;
            this.ucPageFooter.Name = "ucPageFooter";
            this.ucPageFooter.TabIndex = 80;
            // 
            // ttComboBoxItem
            // 
            // 
            // frmAddEditVariable
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlBackground);
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(740, 500);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Add Variable";
            this.Name = "frmAddEditVariable";
            this.Load += new System.EventHandler(this.frmAddEditVariable_Load);
            this.tblFooterButtons.ResumeLayout(false);
            this.tblFooterButtons.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.tlpVariableProperties.ResumeLayout(false);
            this.tlpVariableProperties.PerformLayout();
            this.pnlVariableProperties.ResumeLayout(false);
            this.pnlVariableProperties.PerformLayout();
            this.tblRemoteAddIn.ResumeLayout(false);
            this.tblRemoteAddIn.PerformLayout();
            this.tlpAllowMultiple.ResumeLayout(false);
            this.tlpAllowMultiple.PerformLayout();
            this.pnlAllowMultiple.ResumeLayout(false);
            this.pnlAllowMultiple.PerformLayout();
            this.pnlLinked.ResumeLayout(false);
            this.pnlLinked.PerformLayout();
            this.tlpDataElementMapping.ResumeLayout(false);
            this.tlpDataElementMapping.PerformLayout();
            this.pnlDataMapping.ResumeLayout(false);
            this.pnlDataMapping.PerformLayout();
            ((ISupportInitialize)(this.pbIconSelector)).EndInit();
            this.pnlIcon.ResumeLayout(false);
            this.pnlIcon.PerformLayout();
            this.tblCPTName.ResumeLayout(false);
            this.tblCPTName.PerformLayout();
            this.pnlName.ResumeLayout(false);
            this.pnlName.PerformLayout();
            this.tlpBasicInformation.ResumeLayout(false);
            this.tlpBasicInformation.PerformLayout();
            this.pnlBasicInformation.ResumeLayout(false);
            this.pnlBasicInformation.PerformLayout();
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
