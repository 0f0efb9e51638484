using System.ComponentModel;
using System.Windows.Forms;
using PriteZo.WELVANIX.ICM.Properties;
using PriteZo.WELVANIX.Framework.ClientControls;

namespace PriteZo.WELVANIX.ICM
{
    public partial class frmAddVariable : Form
    {
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(frmAddVariable));
            pnlBackground = new Panel();
            tlpMain = new TableLayoutPanel();
            ucPageHead = new PageHeading();
            ucTitleBar = new TitleBar();
            pnlButtons = new Panel();
            lblKeepWindowOpen = new Label();
            cbKeepWindowOpen = new CheckBox();
            btnSave = new Button();
            btnExit = new Button();
            pnlAddVariables = new Panel();
            tlpAttributes = new TableLayoutPanel();
            pnlDisplayName = new Panel();
            gbBasicInfo = new GroupBox();
            pnlBasicInformation = new Panel();
            tlpBasicInformation = new TableLayoutPanel();
            lblDescription = new Label();
            cbIsActive = new CheckBox();
            lblIsActive = new Label();
            cbDataType = new ComboBox();
            lblIcon = new Label();
            lblDisplayName = new Label();
            lblDataType = new Label();
            lblName = new Label();
            txtDisplayName = new TextBox();
            pnlName = new Panel();
            lblCPT = new Label();
            txtName = new TextBox();
            pnlIcon = new Panel();
            txtIconPath = new TextBox();
            pbIconSelector = new PictureBox();
            btnBrowse = new Button();
            txtDescription = new TextBox();
            pnlDataElemntMap = new Panel();
            gbDataElementMapping = new GroupBox();
            pnlDataElementMapping = new Panel();
            tlpDataElementMapping = new TableLayoutPanel();
            cbDetectTable = new ComboBox();
            lblDetectTable = new Label();
            lblLinked = new Label();
            txtLinkedSection = new TextBox();
            lblLinkedSection = new Label();
            cbLinkedVariables = new ComboBox();
            lblLinkedVariables = new Label();
            pnlLinked = new Panel();
            cbLinked = new CheckBox();
            pnlXPath = new Panel();
            txtXPath = new TextBox();
            pbXPath = new PictureBox();
            pnlAllowMultiple = new Panel();
            txtRepeatingSectionName = new TextBox();
            cbAllowMultiple = new CheckBox();
            lblXPath = new Label();
            lblAllowMultiple = new Label();
            pnlAttributes = new Panel();
            gbVariableProperties = new GroupBox();
            pnlVariableProperties = new Panel();
            tlpVariableProperties = new TableLayoutPanel();
            cbDateStorageFormat = new ComboBox();
            lblDateStorageFormat = new Label();
            lblDefaultStyle = new Label();
            cbDateFormat = new ComboBox();
            lblDateFormat = new Label();
            cbDefaultStyle = new ComboBox();
            txtPlaceholderText = new TextBox();
            lblChoices = new Label();
            rtbChoiceItems = new RichTextBox();
            txtTags = new TextBox();
            lblPlaceHoderText = new Label();
            clbVariableProperties = new CheckedListBox();
            lblTags = new Label();
            lblProperties = new Label();
            lblTextLength = new Label();
            txtTextLength = new TextBox();
            pnlXMLPreview = new Panel();
            gbData = new GroupBox();
            tlpData = new TableLayoutPanel();
            cbSchema = new ComboBox();
            lblNodeDragDrop = new Label();
            tvXMLPreview = new TreeView();
            lblNamespace = new Label();
            pnlExpandCollapse = new Panel();
            lblSeprator = new Label();
            llbExpand = new LinkLabel();
            lblXmlPreview = new Label();
            llbCollapse = new LinkLabel();
            pnlData = new Panel();
            ucPageFooter = new PageFooter();
            ttComboBoxItem = new ToolTip(components);
            pnlBackground.SuspendLayout();
            tlpMain.SuspendLayout();
            ((ISupportInitialize)ucTitleBar.CancelButton).BeginInit();
            ((ISupportInitialize)ucTitleBar.MinMaxButton).BeginInit();
            pnlButtons.SuspendLayout();
            pnlAddVariables.SuspendLayout();
            tlpAttributes.SuspendLayout();
            pnlDisplayName.SuspendLayout();
            gbBasicInfo.SuspendLayout();
            pnlBasicInformation.SuspendLayout();
            tlpBasicInformation.SuspendLayout();
            pnlName.SuspendLayout();
            pnlIcon.SuspendLayout();
            ((ISupportInitialize)pbIconSelector).BeginInit();
            pnlDataElemntMap.SuspendLayout();
            gbDataElementMapping.SuspendLayout();
            pnlDataElementMapping.SuspendLayout();
            tlpDataElementMapping.SuspendLayout();
            pnlLinked.SuspendLayout();
            pnlXPath.SuspendLayout();
            ((ISupportInitialize)pbXPath).BeginInit();
            pnlAllowMultiple.SuspendLayout();
            pnlAttributes.SuspendLayout();
            gbVariableProperties.SuspendLayout();
            pnlVariableProperties.SuspendLayout();
            tlpVariableProperties.SuspendLayout();
            pnlXMLPreview.SuspendLayout();
            gbData.SuspendLayout();
            tlpData.SuspendLayout();
            pnlExpandCollapse.SuspendLayout();
            SuspendLayout();
            // 
            // pnlBackground
            // 
            pnlBackground.AutoSize = true;
            pnlBackground.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlBackground.BackColor = System.Drawing.Color.Transparent;
            pnlBackground.BorderStyle = BorderStyle.FixedSingle;
            pnlBackground.Controls.Add(tlpMain);
            pnlBackground.Dock = DockStyle.Fill;
            pnlBackground.Location = new System.Drawing.Point(1, 1);
            pnlBackground.Name = "pnlBackground";
            pnlBackground.Size = new System.Drawing.Size(710, 742);
            pnlBackground.TabIndex = 0;
            // 
            // tlpMain
            // 
            tlpMain.AutoSize = true;
            tlpMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.Controls.Add(ucPageHead, 0, 1);
            tlpMain.Controls.Add(ucTitleBar, 0, 0);
            tlpMain.Controls.Add(pnlButtons, 0, 3);
            tlpMain.Controls.Add(pnlAddVariables, 0, 2);
            tlpMain.Controls.Add(ucPageFooter, 0, 4);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new System.Drawing.Point(0, 0);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 5;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 52F));
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.Size = new System.Drawing.Size(708, 740);
            tlpMain.TabIndex = 0;
            // 
            // ucPageHead
            // 
            ucPageHead.AutoSize = true;
            ucPageHead.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ucPageHead.BackColor = System.Drawing.Color.White;
            ucPageHead.Dock = DockStyle.Fill;
            ucPageHead.Font = new System.Drawing.Font("Verdana", 6.75F);
            ucPageHead.ForeColor = System.Drawing.Color.SteelBlue;
            ucPageHead.LabelName = "";
            ucPageHead.LabelValue = "";
            ucPageHead.Location = new System.Drawing.Point(0, 25);
            ucPageHead.Margin = new Padding(0);
            ucPageHead.Name = "ucPageHead";
            ucPageHead.Padding = new Padding(1);
            ucPageHead.Size = new System.Drawing.Size(708, 52);
            ucPageHead.Title.AutoSize = true;
            ucPageHead.Title.Dock = DockStyle.Fill;
            ucPageHead.Title.Font = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Bold);
            ucPageHead.Title.ImeMode = ImeMode.NoControl;
            ucPageHead.Title.Location = new System.Drawing.Point(42, 4);
            ucPageHead.Title.Margin = new Padding(0, 4, 0, 0);
            ucPageHead.Title.Name = "lblTitle";
            ucPageHead.Title.Size = new System.Drawing.Size(171, 31);
            ucPageHead.Title.TabIndex = 1;
            ucPageHead.Title.Text = "Add Variable";
            ucPageHead.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ucPageHead.TabIndex = 0;
            // 
            // ucTitleBar
            // 
            ucTitleBar.AutoSize = true;
            ucTitleBar.BackColor = System.Drawing.Color.DimGray;
            // 
            // ucTitleBar.CancelButton
            // 
            ucTitleBar.CancelButton.Location = new System.Drawing.Point(687, 3);
            ucTitleBar.CancelButton.Name = "pbnExit";
            ucTitleBar.CancelButton.Size = new System.Drawing.Size(18, 19);
            ucTitleBar.CancelButton.TabIndex = 2;
            ucTitleBar.CancelButton.TabStop = false;
            ucTitleBar.Dock = DockStyle.Fill;
            ucTitleBar.Font = new System.Drawing.Font("Verdana", 6.75F);
            ucTitleBar.Location = new System.Drawing.Point(0, 0);
            ucTitleBar.Margin = new Padding(0);
            // 
            // ucTitleBar.MinMaxButton
            // 
            ucTitleBar.MinMaxButton.Cursor = Cursors.Hand;
            ucTitleBar.MinMaxButton.Dock = DockStyle.Fill;
            ucTitleBar.MinMaxButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            ucTitleBar.MinMaxButton.Image = (System.Drawing.Image)resources.GetObject("resource.Image");
            ucTitleBar.MinMaxButton.ImeMode = ImeMode.NoControl;
            ucTitleBar.MinMaxButton.Location = new System.Drawing.Point(496, 0);
            ucTitleBar.MinMaxButton.Margin = new Padding(0);
            ucTitleBar.MinMaxButton.Name = "pbMaxMinWindow";
            ucTitleBar.MinMaxButton.Size = new System.Drawing.Size(20, 24);
            ucTitleBar.MinMaxButton.SizeMode = PictureBoxSizeMode.CenterImage;
            ucTitleBar.MinMaxButton.TabIndex = 1;
            ucTitleBar.MinMaxButton.TabStop = false;
            ucTitleBar.MinMaxButton.Visible = false;
            ucTitleBar.Name = "ucTitleBar";
            ucTitleBar.Size = new System.Drawing.Size(708, 25);
            ucTitleBar.TabIndex = 4;
            ucTitleBar.Title.AutoSize = true;
            ucTitleBar.Title.Dock = DockStyle.Fill;
            ucTitleBar.Title.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            ucTitleBar.Title.ForeColor = System.Drawing.Color.White;
            ucTitleBar.Title.ImeMode = ImeMode.NoControl;
            ucTitleBar.Title.Location = new System.Drawing.Point(23, 0);
            ucTitleBar.Title.Name = "lblTitle";
            ucTitleBar.Title.Size = new System.Drawing.Size(638, 25);
            ucTitleBar.Title.TabIndex = 0;
            ucTitleBar.Title.Text = "Add Variable";
            ucTitleBar.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ucTitleBar.TitleMouseMoved += pnlTitle_MouseMove;
            // 
            // pnlButtons
            // 
            pnlButtons.AutoSize = true;
            pnlButtons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlButtons.Controls.Add(lblKeepWindowOpen);
            pnlButtons.Controls.Add(cbKeepWindowOpen);
            pnlButtons.Controls.Add(btnSave);
            pnlButtons.Controls.Add(btnExit);
            pnlButtons.Dock = DockStyle.Fill;
            pnlButtons.Location = new System.Drawing.Point(3, 699);
            pnlButtons.Margin = new Padding(3, 0, 3, 0);
            pnlButtons.Name = "pnlButtons";
            pnlButtons.Size = new System.Drawing.Size(702, 31);
            pnlButtons.TabIndex = 6;
            // 
            // lblKeepWindowOpen
            // 
            lblKeepWindowOpen.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblKeepWindowOpen.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblKeepWindowOpen.ImeMode = ImeMode.NoControl;
            lblKeepWindowOpen.Location = new System.Drawing.Point(359, 7);
            lblKeepWindowOpen.Name = "lblKeepWindowOpen";
            lblKeepWindowOpen.Size = new System.Drawing.Size(163, 17);
            lblKeepWindowOpen.TabIndex = 45;
            lblKeepWindowOpen.Text = "Keep Window Open:";
            lblKeepWindowOpen.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbKeepWindowOpen
            // 
            cbKeepWindowOpen.AutoSize = true;
            cbKeepWindowOpen.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            cbKeepWindowOpen.ImeMode = ImeMode.NoControl;
            cbKeepWindowOpen.Location = new System.Drawing.Point(528, 8);
            cbKeepWindowOpen.Name = "cbKeepWindowOpen";
            cbKeepWindowOpen.Size = new System.Drawing.Size(15, 14);
            cbKeepWindowOpen.TabIndex = 46;
            cbKeepWindowOpen.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            btnSave.FlatStyle = FlatStyle.Flat;
            btnSave.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
            btnSave.Image = Resources.save_16xLG;
            btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSave.ImeMode = ImeMode.NoControl;
            btnSave.Location = new System.Drawing.Point(549, 3);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(70, 25);
            btnSave.TabIndex = 47;
            btnSave.Text = "&Save";
            btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += btnSave_Click;
            // 
            // btnExit
            // 
            btnExit.DialogResult = DialogResult.Cancel;
            btnExit.FlatStyle = FlatStyle.Flat;
            btnExit.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            btnExit.ForeColor = System.Drawing.SystemColors.ControlText;
            btnExit.Image = Resources.close_16x16;
            btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnExit.ImeMode = ImeMode.NoControl;
            btnExit.Location = new System.Drawing.Point(625, 3);
            btnExit.Name = "btnExit";
            btnExit.Size = new System.Drawing.Size(70, 25);
            btnExit.TabIndex = 48;
            btnExit.Text = "E&xit";
            btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnExit.UseVisualStyleBackColor = false;
            btnExit.Click += btnClose_Click;
            // 
            // pnlAddVariables
            // 
            pnlAddVariables.AutoSize = true;
            pnlAddVariables.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlAddVariables.Controls.Add(tlpAttributes);
            pnlAddVariables.Dock = DockStyle.Fill;
            pnlAddVariables.Location = new System.Drawing.Point(3, 80);
            pnlAddVariables.Margin = new Padding(3, 3, 3, 0);
            pnlAddVariables.Name = "pnlAddVariables";
            pnlAddVariables.Padding = new Padding(0, 3, 0, 0);
            pnlAddVariables.Size = new System.Drawing.Size(702, 619);
            pnlAddVariables.TabIndex = 7;
            // 
            // tlpAttributes
            // 
            tlpAttributes.AutoSize = true;
            tlpAttributes.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpAttributes.ColumnCount = 2;
            tlpAttributes.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 392F));
            tlpAttributes.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 310F));
            tlpAttributes.Controls.Add(pnlDisplayName, 0, 0);
            tlpAttributes.Controls.Add(pnlDataElemntMap, 0, 2);
            tlpAttributes.Controls.Add(pnlAttributes, 0, 4);
            tlpAttributes.Controls.Add(pnlXMLPreview, 1, 0);
            tlpAttributes.Dock = DockStyle.Fill;
            tlpAttributes.Location = new System.Drawing.Point(0, 3);
            tlpAttributes.Margin = new Padding(0);
            tlpAttributes.Name = "tlpAttributes";
            tlpAttributes.Padding = new Padding(0, 3, 0, 0);
            tlpAttributes.RowCount = 5;
            tlpAttributes.RowStyles.Add(new RowStyle());
            tlpAttributes.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tlpAttributes.RowStyles.Add(new RowStyle(SizeType.Absolute, 155F));
            tlpAttributes.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tlpAttributes.RowStyles.Add(new RowStyle(SizeType.Absolute, 240F));
            tlpAttributes.Size = new System.Drawing.Size(702, 616);
            tlpAttributes.TabIndex = 70;
            // 
            // pnlDisplayName
            // 
            pnlDisplayName.AutoSize = true;
            pnlDisplayName.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlDisplayName.Controls.Add(gbBasicInfo);
            pnlDisplayName.Dock = DockStyle.Fill;
            pnlDisplayName.Location = new System.Drawing.Point(0, 3);
            pnlDisplayName.Margin = new Padding(0);
            pnlDisplayName.Name = "pnlDisplayName";
            pnlDisplayName.Size = new System.Drawing.Size(392, 198);
            pnlDisplayName.TabIndex = 0;
            // 
            // gbBasicInfo
            // 
            gbBasicInfo.AutoSize = true;
            gbBasicInfo.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            gbBasicInfo.Controls.Add(pnlBasicInformation);
            gbBasicInfo.Dock = DockStyle.Fill;
            gbBasicInfo.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            gbBasicInfo.ForeColor = System.Drawing.Color.Black;
            gbBasicInfo.Location = new System.Drawing.Point(0, 0);
            gbBasicInfo.Name = "gbBasicInfo";
            gbBasicInfo.Size = new System.Drawing.Size(392, 198);
            gbBasicInfo.TabIndex = 49;
            gbBasicInfo.TabStop = false;
            gbBasicInfo.Text = "Basic Information";
            // 
            // pnlBasicInformation
            // 
            pnlBasicInformation.AutoSize = true;
            pnlBasicInformation.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlBasicInformation.Controls.Add(tlpBasicInformation);
            pnlBasicInformation.Dock = DockStyle.Fill;
            pnlBasicInformation.Location = new System.Drawing.Point(3, 18);
            pnlBasicInformation.Name = "pnlBasicInformation";
            pnlBasicInformation.Size = new System.Drawing.Size(386, 177);
            pnlBasicInformation.TabIndex = 88;
            // 
            // tlpBasicInformation
            // 
            tlpBasicInformation.AutoSize = true;
            tlpBasicInformation.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpBasicInformation.ColumnCount = 2;
            tlpBasicInformation.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 115F));
            tlpBasicInformation.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpBasicInformation.Controls.Add(lblDescription, 0, 5);
            tlpBasicInformation.Controls.Add(cbIsActive, 1, 4);
            tlpBasicInformation.Controls.Add(lblIsActive, 0, 4);
            tlpBasicInformation.Controls.Add(cbDataType, 1, 2);
            tlpBasicInformation.Controls.Add(lblIcon, 0, 3);
            tlpBasicInformation.Controls.Add(lblDisplayName, 0, 0);
            tlpBasicInformation.Controls.Add(lblDataType, 0, 2);
            tlpBasicInformation.Controls.Add(lblName, 0, 1);
            tlpBasicInformation.Controls.Add(txtDisplayName, 1, 0);
            tlpBasicInformation.Controls.Add(pnlName, 1, 1);
            tlpBasicInformation.Controls.Add(pnlIcon, 1, 3);
            tlpBasicInformation.Controls.Add(txtDescription, 1, 5);
            tlpBasicInformation.Dock = DockStyle.Fill;
            tlpBasicInformation.Location = new System.Drawing.Point(0, 0);
            tlpBasicInformation.Name = "tlpBasicInformation";
            tlpBasicInformation.RowCount = 6;
            tlpBasicInformation.RowStyles.Add(new RowStyle());
            tlpBasicInformation.RowStyles.Add(new RowStyle());
            tlpBasicInformation.RowStyles.Add(new RowStyle());
            tlpBasicInformation.RowStyles.Add(new RowStyle());
            tlpBasicInformation.RowStyles.Add(new RowStyle());
            tlpBasicInformation.RowStyles.Add(new RowStyle());
            tlpBasicInformation.Size = new System.Drawing.Size(386, 177);
            tlpBasicInformation.TabIndex = 0;
            // 
            // lblDescription
            // 
            lblDescription.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblDescription.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblDescription.ImeMode = ImeMode.NoControl;
            lblDescription.Location = new System.Drawing.Point(3, 137);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new System.Drawing.Size(109, 17);
            lblDescription.TabIndex = 12;
            lblDescription.Text = "Des&cription:";
            lblDescription.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbIsActive
            // 
            cbIsActive.AutoSize = true;
            cbIsActive.Checked = true;
            cbIsActive.CheckState = CheckState.Checked;
            cbIsActive.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            cbIsActive.ImeMode = ImeMode.NoControl;
            cbIsActive.Location = new System.Drawing.Point(118, 117);
            cbIsActive.Name = "cbIsActive";
            cbIsActive.Size = new System.Drawing.Size(56, 17);
            cbIsActive.TabIndex = 11;
            cbIsActive.Text = "&Active";
            cbIsActive.UseVisualStyleBackColor = true;
            // 
            // lblIsActive
            // 
            lblIsActive.Anchor = AnchorStyles.Right;
            lblIsActive.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblIsActive.ImeMode = ImeMode.NoControl;
            lblIsActive.Location = new System.Drawing.Point(3, 117);
            lblIsActive.Name = "lblIsActive";
            lblIsActive.Size = new System.Drawing.Size(109, 17);
            lblIsActive.TabIndex = 10;
            lblIsActive.Text = "Is Active:";
            lblIsActive.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbDataType
            // 
            cbDataType.Dock = DockStyle.Fill;
            cbDataType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDataType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            cbDataType.FormattingEnabled = true;
            cbDataType.Location = new System.Drawing.Point(118, 61);
            cbDataType.Name = "cbDataType";
            cbDataType.Size = new System.Drawing.Size(265, 21);
            cbDataType.TabIndex = 6;
            cbDataType.SelectedIndexChanged += cbDataType_SelectedIndexChanged;
            // 
            // lblIcon
            // 
            lblIcon.Anchor = AnchorStyles.Right;
            lblIcon.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblIcon.ImeMode = ImeMode.NoControl;
            lblIcon.Location = new System.Drawing.Point(3, 91);
            lblIcon.Name = "lblIcon";
            lblIcon.Size = new System.Drawing.Size(109, 17);
            lblIcon.TabIndex = 7;
            lblIcon.Text = "&Icon:";
            lblIcon.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDisplayName
            // 
            lblDisplayName.Anchor = AnchorStyles.Right;
            lblDisplayName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblDisplayName.ImeMode = ImeMode.NoControl;
            lblDisplayName.Location = new System.Drawing.Point(3, 5);
            lblDisplayName.Name = "lblDisplayName";
            lblDisplayName.Size = new System.Drawing.Size(109, 17);
            lblDisplayName.TabIndex = 0;
            lblDisplayName.Text = "&Display Name*:";
            lblDisplayName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDataType
            // 
            lblDataType.Anchor = AnchorStyles.Right;
            lblDataType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblDataType.ImeMode = ImeMode.NoControl;
            lblDataType.Location = new System.Drawing.Point(3, 63);
            lblDataType.Name = "lblDataType";
            lblDataType.Size = new System.Drawing.Size(109, 17);
            lblDataType.TabIndex = 5;
            lblDataType.Text = "Data &Type*:";
            lblDataType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblName
            // 
            lblName.Anchor = AnchorStyles.Right;
            lblName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblName.ImeMode = ImeMode.NoControl;
            lblName.Location = new System.Drawing.Point(3, 34);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(109, 17);
            lblName.TabIndex = 2;
            lblName.Text = "&Name*:";
            lblName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtDisplayName
            // 
            txtDisplayName.BorderStyle = BorderStyle.FixedSingle;
            txtDisplayName.Dock = DockStyle.Fill;
            txtDisplayName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            txtDisplayName.Location = new System.Drawing.Point(118, 3);
            txtDisplayName.MaxLength = 64;
            txtDisplayName.Name = "txtDisplayName";
            txtDisplayName.Size = new System.Drawing.Size(265, 22);
            txtDisplayName.TabIndex = 1;
            txtDisplayName.Leave += txtDisplayName_Leave;
            // 
            // pnlName
            // 
            pnlName.AutoSize = true;
            pnlName.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlName.Controls.Add(lblCPT);
            pnlName.Controls.Add(txtName);
            pnlName.Dock = DockStyle.Fill;
            pnlName.Location = new System.Drawing.Point(115, 28);
            pnlName.Margin = new Padding(0);
            pnlName.Name = "pnlName";
            pnlName.Size = new System.Drawing.Size(271, 30);
            pnlName.TabIndex = 4;
            pnlName.TabStop = true;
            // 
            // lblCPT
            // 
            lblCPT.Anchor = AnchorStyles.Right;
            lblCPT.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblCPT.ImeMode = ImeMode.NoControl;
            lblCPT.Location = new System.Drawing.Point(4, 7);
            lblCPT.Name = "lblCPT";
            lblCPT.Size = new System.Drawing.Size(28, 16);
            lblCPT.TabIndex = 4;
            lblCPT.Text = "CPT:";
            lblCPT.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtName
            // 
            txtName.BorderStyle = BorderStyle.FixedSingle;
            txtName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            txtName.Location = new System.Drawing.Point(34, 5);
            txtName.MaxLength = 64;
            txtName.Name = "txtName";
            txtName.Size = new System.Drawing.Size(234, 22);
            txtName.TabIndex = 3;
            txtName.Leave += txtName_Leave;
            // 
            // pnlIcon
            // 
            pnlIcon.AutoSize = true;
            pnlIcon.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlIcon.Controls.Add(txtIconPath);
            pnlIcon.Controls.Add(pbIconSelector);
            pnlIcon.Controls.Add(btnBrowse);
            pnlIcon.Dock = DockStyle.Fill;
            pnlIcon.Location = new System.Drawing.Point(115, 85);
            pnlIcon.Margin = new Padding(0);
            pnlIcon.Name = "pnlIcon";
            pnlIcon.Size = new System.Drawing.Size(271, 29);
            pnlIcon.TabIndex = 10;
            pnlIcon.TabStop = true;
            // 
            // txtIconPath
            // 
            txtIconPath.BorderStyle = BorderStyle.FixedSingle;
            txtIconPath.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            txtIconPath.Location = new System.Drawing.Point(24, 4);
            txtIconPath.Name = "txtIconPath";
            txtIconPath.Size = new System.Drawing.Size(182, 22);
            txtIconPath.TabIndex = 8;
            // 
            // pbIconSelector
            // 
            pbIconSelector.BorderStyle = BorderStyle.FixedSingle;
            pbIconSelector.Location = new System.Drawing.Point(3, 6);
            pbIconSelector.Margin = new Padding(0);
            pbIconSelector.Name = "pbIconSelector";
            pbIconSelector.Size = new System.Drawing.Size(16, 16);
            pbIconSelector.SizeMode = PictureBoxSizeMode.StretchImage;
            pbIconSelector.TabIndex = 74;
            pbIconSelector.TabStop = false;
            // 
            // btnBrowse
            // 
            btnBrowse.FlatStyle = FlatStyle.Flat;
            btnBrowse.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            btnBrowse.ForeColor = System.Drawing.SystemColors.ControlText;
            btnBrowse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnBrowse.ImeMode = ImeMode.NoControl;
            btnBrowse.Location = new System.Drawing.Point(210, 4);
            btnBrowse.Margin = new Padding(0);
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Size = new System.Drawing.Size(57, 22);
            btnBrowse.TabIndex = 9;
            btnBrowse.Text = "&Browse";
            btnBrowse.UseVisualStyleBackColor = false;
            btnBrowse.Click += btnBrowse_Click;
            // 
            // txtDescription
            // 
            txtDescription.AllowDrop = true;
            txtDescription.BorderStyle = BorderStyle.FixedSingle;
            txtDescription.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            txtDescription.Location = new System.Drawing.Point(118, 140);
            txtDescription.MaxLength = 1024;
            txtDescription.Multiline = true;
            txtDescription.Name = "txtDescription";
            txtDescription.ScrollBars = ScrollBars.Vertical;
            txtDescription.Size = new System.Drawing.Size(265, 34);
            txtDescription.TabIndex = 13;
            // 
            // pnlDataElemntMap
            // 
            pnlDataElemntMap.AutoSize = true;
            pnlDataElemntMap.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlDataElemntMap.Controls.Add(gbDataElementMapping);
            pnlDataElemntMap.Dock = DockStyle.Fill;
            pnlDataElemntMap.Location = new System.Drawing.Point(0, 211);
            pnlDataElemntMap.Margin = new Padding(0);
            pnlDataElemntMap.Name = "pnlDataElemntMap";
            pnlDataElemntMap.Size = new System.Drawing.Size(392, 155);
            pnlDataElemntMap.TabIndex = 1;
            // 
            // gbDataElementMapping
            // 
            gbDataElementMapping.AutoSize = true;
            gbDataElementMapping.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            gbDataElementMapping.Controls.Add(pnlDataElementMapping);
            gbDataElementMapping.Dock = DockStyle.Fill;
            gbDataElementMapping.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            gbDataElementMapping.ForeColor = System.Drawing.Color.Black;
            gbDataElementMapping.Location = new System.Drawing.Point(0, 0);
            gbDataElementMapping.Name = "gbDataElementMapping";
            gbDataElementMapping.Size = new System.Drawing.Size(392, 155);
            gbDataElementMapping.TabIndex = 50;
            gbDataElementMapping.TabStop = false;
            gbDataElementMapping.Text = "Data Mapping";
            // 
            // pnlDataElementMapping
            // 
            pnlDataElementMapping.AutoSize = true;
            pnlDataElementMapping.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlDataElementMapping.Controls.Add(tlpDataElementMapping);
            pnlDataElementMapping.Dock = DockStyle.Fill;
            pnlDataElementMapping.Location = new System.Drawing.Point(3, 18);
            pnlDataElementMapping.Name = "pnlDataElementMapping";
            pnlDataElementMapping.Size = new System.Drawing.Size(386, 134);
            pnlDataElementMapping.TabIndex = 89;
            // 
            // tlpDataElementMapping
            // 
            tlpDataElementMapping.AutoSize = true;
            tlpDataElementMapping.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpDataElementMapping.ColumnCount = 2;
            tlpDataElementMapping.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 115F));
            tlpDataElementMapping.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpDataElementMapping.Controls.Add(cbDetectTable, 1, 3);
            tlpDataElementMapping.Controls.Add(lblDetectTable, 0, 3);
            tlpDataElementMapping.Controls.Add(lblLinked, 0, 0);
            tlpDataElementMapping.Controls.Add(txtLinkedSection, 1, 5);
            tlpDataElementMapping.Controls.Add(lblLinkedSection, 0, 5);
            tlpDataElementMapping.Controls.Add(cbLinkedVariables, 1, 4);
            tlpDataElementMapping.Controls.Add(lblLinkedVariables, 0, 4);
            tlpDataElementMapping.Controls.Add(pnlLinked, 1, 0);
            tlpDataElementMapping.Controls.Add(pnlXPath, 1, 2);
            tlpDataElementMapping.Controls.Add(pnlAllowMultiple, 1, 1);
            tlpDataElementMapping.Controls.Add(lblXPath, 0, 2);
            tlpDataElementMapping.Controls.Add(lblAllowMultiple, 0, 1);
            tlpDataElementMapping.Dock = DockStyle.Fill;
            tlpDataElementMapping.Location = new System.Drawing.Point(0, 0);
            tlpDataElementMapping.Name = "tlpDataElementMapping";
            tlpDataElementMapping.RowCount = 7;
            tlpDataElementMapping.RowStyles.Add(new RowStyle());
            tlpDataElementMapping.RowStyles.Add(new RowStyle());
            tlpDataElementMapping.RowStyles.Add(new RowStyle());
            tlpDataElementMapping.RowStyles.Add(new RowStyle());
            tlpDataElementMapping.RowStyles.Add(new RowStyle());
            tlpDataElementMapping.RowStyles.Add(new RowStyle());
            tlpDataElementMapping.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpDataElementMapping.Size = new System.Drawing.Size(386, 134);
            tlpDataElementMapping.TabIndex = 0;
            // 
            // cbDetectTable
            // 
            cbDetectTable.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDetectTable.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            cbDetectTable.FormattingEnabled = true;
            cbDetectTable.Items.AddRange(new object[] { "Not Applicable" });
            cbDetectTable.Location = new System.Drawing.Point(118, 110);
            cbDetectTable.Name = "cbDetectTable";
            cbDetectTable.Size = new System.Drawing.Size(265, 21);
            cbDetectTable.TabIndex = 49;
            cbDetectTable.Visible = false;
            // 
            // lblDetectTable
            // 
            lblDetectTable.Anchor = AnchorStyles.Right;
            lblDetectTable.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblDetectTable.ImeMode = ImeMode.NoControl;
            lblDetectTable.Location = new System.Drawing.Point(3, 112);
            lblDetectTable.Name = "lblDetectTable";
            lblDetectTable.Size = new System.Drawing.Size(109, 17);
            lblDetectTable.TabIndex = 24;
            lblDetectTable.Text = "Detect Table:";
            lblDetectTable.TextAlign = System.Drawing.ContentAlignment.TopRight;
            lblDetectTable.Visible = false;
            // 
            // lblLinked
            // 
            lblLinked.Anchor = AnchorStyles.Right;
            lblLinked.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblLinked.ImeMode = ImeMode.NoControl;
            lblLinked.Location = new System.Drawing.Point(3, 3);
            lblLinked.Name = "lblLinked";
            lblLinked.Size = new System.Drawing.Size(109, 17);
            lblLinked.TabIndex = 23;
            lblLinked.Text = "Is Linked:";
            lblLinked.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtLinkedSection
            // 
            txtLinkedSection.AllowDrop = true;
            txtLinkedSection.BorderStyle = BorderStyle.FixedSingle;
            txtLinkedSection.Enabled = false;
            txtLinkedSection.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            txtLinkedSection.Location = new System.Drawing.Point(118, 164);
            txtLinkedSection.Name = "txtLinkedSection";
            txtLinkedSection.Size = new System.Drawing.Size(265, 22);
            txtLinkedSection.TabIndex = 21;
            txtLinkedSection.Visible = false;
            txtLinkedSection.DragDrop += txtRelatedSectionName_DragDrop;
            txtLinkedSection.DragEnter += txtRelatedSectionName_DragEnter;
            txtLinkedSection.Leave += txtRelatedSectionName_Leave;
            // 
            // lblLinkedSection
            // 
            lblLinkedSection.Anchor = AnchorStyles.Right;
            lblLinkedSection.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblLinkedSection.ImeMode = ImeMode.NoControl;
            lblLinkedSection.Location = new System.Drawing.Point(27, 168);
            lblLinkedSection.Name = "lblLinkedSection";
            lblLinkedSection.Size = new System.Drawing.Size(85, 13);
            lblLinkedSection.TabIndex = 20;
            lblLinkedSection.Text = "Linked Section:";
            lblLinkedSection.TextAlign = System.Drawing.ContentAlignment.TopRight;
            lblLinkedSection.Visible = false;
            // 
            // cbLinkedVariables
            // 
            cbLinkedVariables.DropDownStyle = ComboBoxStyle.DropDownList;
            cbLinkedVariables.Enabled = false;
            cbLinkedVariables.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            cbLinkedVariables.FormattingEnabled = true;
            cbLinkedVariables.Location = new System.Drawing.Point(118, 137);
            cbLinkedVariables.Name = "cbLinkedVariables";
            cbLinkedVariables.Size = new System.Drawing.Size(265, 21);
            cbLinkedVariables.TabIndex = 19;
            cbLinkedVariables.Visible = false;
            cbLinkedVariables.SelectedIndexChanged += cbLinkedVariables_SelectedIndexChanged;
            // 
            // lblLinkedVariables
            // 
            lblLinkedVariables.Anchor = AnchorStyles.Right;
            lblLinkedVariables.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblLinkedVariables.ImeMode = ImeMode.NoControl;
            lblLinkedVariables.Location = new System.Drawing.Point(3, 141);
            lblLinkedVariables.Name = "lblLinkedVariables";
            lblLinkedVariables.Size = new System.Drawing.Size(109, 13);
            lblLinkedVariables.TabIndex = 18;
            lblLinkedVariables.Text = "Linked Variable:";
            lblLinkedVariables.TextAlign = System.Drawing.ContentAlignment.TopRight;
            lblLinkedVariables.Visible = false;
            // 
            // pnlLinked
            // 
            pnlLinked.AutoSize = true;
            pnlLinked.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlLinked.Controls.Add(cbLinked);
            pnlLinked.Dock = DockStyle.Fill;
            pnlLinked.Location = new System.Drawing.Point(115, 0);
            pnlLinked.Margin = new Padding(0);
            pnlLinked.Name = "pnlLinked";
            pnlLinked.Size = new System.Drawing.Size(271, 23);
            pnlLinked.TabIndex = 0;
            // 
            // cbLinked
            // 
            cbLinked.AutoSize = true;
            cbLinked.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            cbLinked.ImeMode = ImeMode.NoControl;
            cbLinked.Location = new System.Drawing.Point(3, 3);
            cbLinked.Name = "cbLinked";
            cbLinked.Size = new System.Drawing.Size(60, 17);
            cbLinked.TabIndex = 15;
            cbLinked.Text = "&Linked";
            cbLinked.UseVisualStyleBackColor = true;
            cbLinked.CheckedChanged += cbLinked_CheckedChanged;
            // 
            // pnlXPath
            // 
            pnlXPath.AutoSize = true;
            pnlXPath.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlXPath.Controls.Add(txtXPath);
            pnlXPath.Controls.Add(pbXPath);
            pnlXPath.Dock = DockStyle.Fill;
            pnlXPath.Location = new System.Drawing.Point(115, 51);
            pnlXPath.Margin = new Padding(0);
            pnlXPath.Name = "pnlXPath";
            pnlXPath.Size = new System.Drawing.Size(271, 56);
            pnlXPath.TabIndex = 18;
            pnlXPath.TabStop = true;
            // 
            // txtXPath
            // 
            txtXPath.AllowDrop = true;
            txtXPath.BorderStyle = BorderStyle.FixedSingle;
            txtXPath.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            txtXPath.Location = new System.Drawing.Point(3, 3);
            txtXPath.Margin = new Padding(0);
            txtXPath.Multiline = true;
            txtXPath.Name = "txtXPath";
            txtXPath.ScrollBars = ScrollBars.Vertical;
            txtXPath.Size = new System.Drawing.Size(243, 48);
            txtXPath.TabIndex = 17;
            txtXPath.DragDrop += txtXPath_DragDrop;
            txtXPath.DragEnter += txtXPath_DragEnter;
            txtXPath.Enter += txtXPath_Enter;
            txtXPath.Leave += txtXPath_Leave;
            // 
            // pbXPath
            // 
            pbXPath.ImeMode = ImeMode.NoControl;
            pbXPath.Location = new System.Drawing.Point(249, 33);
            pbXPath.Name = "pbXPath";
            pbXPath.Size = new System.Drawing.Size(19, 20);
            pbXPath.TabIndex = 59;
            pbXPath.TabStop = false;
            pbXPath.Visible = false;
            // 
            // pnlAllowMultiple
            // 
            pnlAllowMultiple.Controls.Add(txtRepeatingSectionName);
            pnlAllowMultiple.Controls.Add(cbAllowMultiple);
            pnlAllowMultiple.Dock = DockStyle.Fill;
            pnlAllowMultiple.Location = new System.Drawing.Point(115, 23);
            pnlAllowMultiple.Margin = new Padding(0);
            pnlAllowMultiple.Name = "pnlAllowMultiple";
            pnlAllowMultiple.Size = new System.Drawing.Size(271, 28);
            pnlAllowMultiple.TabIndex = 3;
            // 
            // txtRepeatingSectionName
            // 
            txtRepeatingSectionName.AllowDrop = true;
            txtRepeatingSectionName.BorderStyle = BorderStyle.FixedSingle;
            txtRepeatingSectionName.Enabled = false;
            txtRepeatingSectionName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            txtRepeatingSectionName.Location = new System.Drawing.Point(75, 2);
            txtRepeatingSectionName.Name = "txtRepeatingSectionName";
            txtRepeatingSectionName.Size = new System.Drawing.Size(193, 22);
            txtRepeatingSectionName.TabIndex = 24;
            txtRepeatingSectionName.Visible = false;
            txtRepeatingSectionName.DragDrop += txtNodeName_DragDrop;
            txtRepeatingSectionName.DragEnter += txtNodeName_DragEnter;
            txtRepeatingSectionName.Leave += txtNodeName_Leave;
            // 
            // cbAllowMultiple
            // 
            cbAllowMultiple.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            cbAllowMultiple.ImeMode = ImeMode.NoControl;
            cbAllowMultiple.Location = new System.Drawing.Point(3, 4);
            cbAllowMultiple.Margin = new Padding(0);
            cbAllowMultiple.Name = "cbAllowMultiple";
            cbAllowMultiple.Size = new System.Drawing.Size(69, 17);
            cbAllowMultiple.TabIndex = 23;
            cbAllowMultiple.Text = "&Multiple";
            cbAllowMultiple.UseVisualStyleBackColor = true;
            cbAllowMultiple.CheckedChanged += cbAllowMultiple_CheckedChanged;
            // 
            // lblXPath
            // 
            lblXPath.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblXPath.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblXPath.ImeMode = ImeMode.NoControl;
            lblXPath.Location = new System.Drawing.Point(3, 51);
            lblXPath.Name = "lblXPath";
            lblXPath.Size = new System.Drawing.Size(109, 17);
            lblXPath.TabIndex = 16;
            lblXPath.Text = "XPa&th*:";
            lblXPath.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAllowMultiple
            // 
            lblAllowMultiple.Anchor = AnchorStyles.Right;
            lblAllowMultiple.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblAllowMultiple.ImeMode = ImeMode.NoControl;
            lblAllowMultiple.Location = new System.Drawing.Point(27, 28);
            lblAllowMultiple.Name = "lblAllowMultiple";
            lblAllowMultiple.Size = new System.Drawing.Size(85, 17);
            lblAllowMultiple.TabIndex = 22;
            lblAllowMultiple.Text = "Allow Multiple:";
            lblAllowMultiple.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlAttributes
            // 
            pnlAttributes.AutoSize = true;
            pnlAttributes.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlAttributes.Controls.Add(gbVariableProperties);
            pnlAttributes.Dock = DockStyle.Fill;
            pnlAttributes.Location = new System.Drawing.Point(0, 376);
            pnlAttributes.Margin = new Padding(0);
            pnlAttributes.Name = "pnlAttributes";
            pnlAttributes.Size = new System.Drawing.Size(392, 240);
            pnlAttributes.TabIndex = 3;
            // 
            // gbVariableProperties
            // 
            gbVariableProperties.AutoSize = true;
            gbVariableProperties.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            gbVariableProperties.Controls.Add(pnlVariableProperties);
            gbVariableProperties.Dock = DockStyle.Fill;
            gbVariableProperties.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            gbVariableProperties.ForeColor = System.Drawing.Color.Black;
            gbVariableProperties.Location = new System.Drawing.Point(0, 0);
            gbVariableProperties.Name = "gbVariableProperties";
            gbVariableProperties.Size = new System.Drawing.Size(392, 240);
            gbVariableProperties.TabIndex = 51;
            gbVariableProperties.TabStop = false;
            gbVariableProperties.Text = "Variable Properties";
            // 
            // pnlVariableProperties
            // 
            pnlVariableProperties.AutoSize = true;
            pnlVariableProperties.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlVariableProperties.Controls.Add(tlpVariableProperties);
            pnlVariableProperties.Dock = DockStyle.Fill;
            pnlVariableProperties.Location = new System.Drawing.Point(3, 18);
            pnlVariableProperties.Name = "pnlVariableProperties";
            pnlVariableProperties.Size = new System.Drawing.Size(386, 219);
            pnlVariableProperties.TabIndex = 89;
            // 
            // tlpVariableProperties
            // 
            tlpVariableProperties.AutoSize = true;
            tlpVariableProperties.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpVariableProperties.ColumnCount = 2;
            tlpVariableProperties.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 115F));
            tlpVariableProperties.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpVariableProperties.Controls.Add(cbDateStorageFormat, 1, 6);
            tlpVariableProperties.Controls.Add(lblDateStorageFormat, 0, 6);
            tlpVariableProperties.Controls.Add(lblDefaultStyle, 0, 4);
            tlpVariableProperties.Controls.Add(cbDateFormat, 1, 5);
            tlpVariableProperties.Controls.Add(lblDateFormat, 0, 5);
            tlpVariableProperties.Controls.Add(cbDefaultStyle, 1, 4);
            tlpVariableProperties.Controls.Add(txtPlaceholderText, 1, 3);
            tlpVariableProperties.Controls.Add(lblChoices, 0, 7);
            tlpVariableProperties.Controls.Add(rtbChoiceItems, 1, 7);
            tlpVariableProperties.Controls.Add(txtTags, 1, 0);
            tlpVariableProperties.Controls.Add(lblPlaceHoderText, 0, 3);
            tlpVariableProperties.Controls.Add(clbVariableProperties, 1, 1);
            tlpVariableProperties.Controls.Add(lblTags, 0, 0);
            tlpVariableProperties.Controls.Add(lblProperties, 0, 1);
            tlpVariableProperties.Controls.Add(lblTextLength, 0, 2);
            tlpVariableProperties.Controls.Add(txtTextLength, 1, 2);
            tlpVariableProperties.Dock = DockStyle.Fill;
            tlpVariableProperties.Location = new System.Drawing.Point(0, 0);
            tlpVariableProperties.Name = "tlpVariableProperties";
            tlpVariableProperties.RowCount = 8;
            tlpVariableProperties.RowStyles.Add(new RowStyle());
            tlpVariableProperties.RowStyles.Add(new RowStyle());
            tlpVariableProperties.RowStyles.Add(new RowStyle());
            tlpVariableProperties.RowStyles.Add(new RowStyle());
            tlpVariableProperties.RowStyles.Add(new RowStyle());
            tlpVariableProperties.RowStyles.Add(new RowStyle());
            tlpVariableProperties.RowStyles.Add(new RowStyle());
            tlpVariableProperties.RowStyles.Add(new RowStyle());
            tlpVariableProperties.Size = new System.Drawing.Size(386, 219);
            tlpVariableProperties.TabIndex = 0;
            // 
            // cbDateStorageFormat
            // 
            cbDateStorageFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDateStorageFormat.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            cbDateStorageFormat.FormattingEnabled = true;
            cbDateStorageFormat.Items.AddRange(new object[] { "Text (same as display)", "Date (xsd:date)", "Date and Time (xsd:DateTime)" });
            cbDateStorageFormat.Location = new System.Drawing.Point(118, 219);
            cbDateStorageFormat.Name = "cbDateStorageFormat";
            cbDateStorageFormat.Size = new System.Drawing.Size(265, 21);
            cbDateStorageFormat.TabIndex = 36;
            cbDateStorageFormat.Visible = false;
            // 
            // lblDateStorageFormat
            // 
            lblDateStorageFormat.Anchor = AnchorStyles.Right;
            lblDateStorageFormat.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblDateStorageFormat.ImeMode = ImeMode.NoControl;
            lblDateStorageFormat.Location = new System.Drawing.Point(0, 221);
            lblDateStorageFormat.Margin = new Padding(0);
            lblDateStorageFormat.Name = "lblDateStorageFormat";
            lblDateStorageFormat.Size = new System.Drawing.Size(115, 17);
            lblDateStorageFormat.TabIndex = 35;
            lblDateStorageFormat.Text = "Date Storage Format:";
            lblDateStorageFormat.TextAlign = System.Drawing.ContentAlignment.TopRight;
            lblDateStorageFormat.Visible = false;
            // 
            // lblDefaultStyle
            // 
            lblDefaultStyle.Anchor = AnchorStyles.Right;
            lblDefaultStyle.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblDefaultStyle.ImeMode = ImeMode.NoControl;
            lblDefaultStyle.Location = new System.Drawing.Point(0, 167);
            lblDefaultStyle.Margin = new Padding(0);
            lblDefaultStyle.Name = "lblDefaultStyle";
            lblDefaultStyle.Size = new System.Drawing.Size(115, 17);
            lblDefaultStyle.TabIndex = 31;
            lblDefaultStyle.Text = " De&fault Style:";
            lblDefaultStyle.TextAlign = System.Drawing.ContentAlignment.TopRight;
            lblDefaultStyle.Visible = false;
            // 
            // cbDateFormat
            // 
            cbDateFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDateFormat.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            cbDateFormat.FormattingEnabled = true;
            cbDateFormat.Items.AddRange(new object[] { "M/d/yyyy", "dddd, MMMM d, yyyy", "MMMM d, yyyy", "M/d/yy", "yyyy-MM-dd", "d-MMM-yy", "M.d.yyyy", "MMM. d, yy", "d MMMM yyyy", "MMMM yy", "MMM-yy", "M/d/yyyy h:mm am/pm", "M/d/yyyy h:mm:ss am/pm", "h:mm am/pm", "h:mm:ss am/pm", "HH:mm", "HH:mm:ss" });
            cbDateFormat.Location = new System.Drawing.Point(118, 192);
            cbDateFormat.Name = "cbDateFormat";
            cbDateFormat.Size = new System.Drawing.Size(265, 21);
            cbDateFormat.TabIndex = 34;
            cbDateFormat.Visible = false;
            // 
            // lblDateFormat
            // 
            lblDateFormat.Anchor = AnchorStyles.Right;
            lblDateFormat.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblDateFormat.ImeMode = ImeMode.NoControl;
            lblDateFormat.Location = new System.Drawing.Point(0, 196);
            lblDateFormat.Margin = new Padding(0);
            lblDateFormat.Name = "lblDateFormat";
            lblDateFormat.Size = new System.Drawing.Size(115, 13);
            lblDateFormat.TabIndex = 33;
            lblDateFormat.Text = "Date Format:";
            lblDateFormat.TextAlign = System.Drawing.ContentAlignment.TopRight;
            lblDateFormat.Visible = false;
            // 
            // cbDefaultStyle
            // 
            cbDefaultStyle.Dock = DockStyle.Fill;
            cbDefaultStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDefaultStyle.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            cbDefaultStyle.FormattingEnabled = true;
            cbDefaultStyle.Location = new System.Drawing.Point(118, 165);
            cbDefaultStyle.Name = "cbDefaultStyle";
            cbDefaultStyle.Size = new System.Drawing.Size(265, 21);
            cbDefaultStyle.TabIndex = 32;
            cbDefaultStyle.Visible = false;
            // 
            // txtPlaceholderText
            // 
            txtPlaceholderText.BorderStyle = BorderStyle.FixedSingle;
            txtPlaceholderText.Dock = DockStyle.Fill;
            txtPlaceholderText.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            txtPlaceholderText.Location = new System.Drawing.Point(118, 137);
            txtPlaceholderText.MaxLength = 1024;
            txtPlaceholderText.Name = "txtPlaceholderText";
            txtPlaceholderText.Size = new System.Drawing.Size(265, 22);
            txtPlaceholderText.TabIndex = 30;
            // 
            // lblChoices
            // 
            lblChoices.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblChoices.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblChoices.ImeMode = ImeMode.NoControl;
            lblChoices.Location = new System.Drawing.Point(3, 243);
            lblChoices.Name = "lblChoices";
            lblChoices.Size = new System.Drawing.Size(109, 17);
            lblChoices.TabIndex = 37;
            lblChoices.Text = "Choices:";
            lblChoices.TextAlign = System.Drawing.ContentAlignment.TopRight;
            lblChoices.Visible = false;
            // 
            // rtbChoiceItems
            // 
            rtbChoiceItems.BorderStyle = BorderStyle.FixedSingle;
            rtbChoiceItems.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            rtbChoiceItems.Location = new System.Drawing.Point(118, 246);
            rtbChoiceItems.Name = "rtbChoiceItems";
            rtbChoiceItems.ScrollBars = RichTextBoxScrollBars.ForcedVertical;
            rtbChoiceItems.Size = new System.Drawing.Size(265, 50);
            rtbChoiceItems.TabIndex = 38;
            rtbChoiceItems.Text = "";
            rtbChoiceItems.Visible = false;
            // 
            // txtTags
            // 
            txtTags.BorderStyle = BorderStyle.FixedSingle;
            txtTags.Dock = DockStyle.Fill;
            txtTags.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            txtTags.Location = new System.Drawing.Point(118, 3);
            txtTags.MaxLength = 64;
            txtTags.Name = "txtTags";
            txtTags.Size = new System.Drawing.Size(265, 22);
            txtTags.TabIndex = 26;
            // 
            // lblPlaceHoderText
            // 
            lblPlaceHoderText.Anchor = AnchorStyles.Right;
            lblPlaceHoderText.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblPlaceHoderText.ImeMode = ImeMode.NoControl;
            lblPlaceHoderText.Location = new System.Drawing.Point(3, 139);
            lblPlaceHoderText.Name = "lblPlaceHoderText";
            lblPlaceHoderText.Size = new System.Drawing.Size(109, 17);
            lblPlaceHoderText.TabIndex = 29;
            lblPlaceHoderText.Text = "Place&holder Text:";
            lblPlaceHoderText.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // clbVariableProperties
            // 
            clbVariableProperties.BorderStyle = BorderStyle.FixedSingle;
            clbVariableProperties.CheckOnClick = true;
            clbVariableProperties.Dock = DockStyle.Fill;
            clbVariableProperties.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            clbVariableProperties.FormattingEnabled = true;
            clbVariableProperties.Location = new System.Drawing.Point(118, 31);
            clbVariableProperties.Name = "clbVariableProperties";
            clbVariableProperties.Size = new System.Drawing.Size(265, 72);
            clbVariableProperties.TabIndex = 28;
            clbVariableProperties.ItemCheck += clbVariableProperties_ItemCheck;
            // 
            // lblTags
            // 
            lblTags.Anchor = AnchorStyles.Right;
            lblTags.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblTags.ImeMode = ImeMode.NoControl;
            lblTags.Location = new System.Drawing.Point(3, 5);
            lblTags.Name = "lblTags";
            lblTags.Size = new System.Drawing.Size(109, 17);
            lblTags.TabIndex = 25;
            lblTags.Text = "&Tags:";
            lblTags.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblProperties
            // 
            lblProperties.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblProperties.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblProperties.ImeMode = ImeMode.NoControl;
            lblProperties.Location = new System.Drawing.Point(3, 28);
            lblProperties.Name = "lblProperties";
            lblProperties.Size = new System.Drawing.Size(109, 17);
            lblProperties.TabIndex = 27;
            lblProperties.Text = "&Properties:";
            lblProperties.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTextLength
            // 
            lblTextLength.Anchor = AnchorStyles.Right;
            lblTextLength.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblTextLength.ImeMode = ImeMode.NoControl;
            lblTextLength.Location = new System.Drawing.Point(3, 111);
            lblTextLength.Name = "lblTextLength";
            lblTextLength.Size = new System.Drawing.Size(109, 17);
            lblTextLength.TabIndex = 29;
            lblTextLength.Text = "Text Length:";
            lblTextLength.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtTextLength
            // 
            txtTextLength.BorderStyle = BorderStyle.FixedSingle;
            txtTextLength.Dock = DockStyle.Fill;
            txtTextLength.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            txtTextLength.Location = new System.Drawing.Point(118, 109);
            txtTextLength.Name = "txtTextLength";
            txtTextLength.Size = new System.Drawing.Size(265, 22);
            txtTextLength.TabIndex = 28;
            // 
            // pnlXMLPreview
            // 
            pnlXMLPreview.AutoSize = true;
            pnlXMLPreview.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlXMLPreview.Controls.Add(gbData);
            pnlXMLPreview.Dock = DockStyle.Fill;
            pnlXMLPreview.Location = new System.Drawing.Point(392, 3);
            pnlXMLPreview.Margin = new Padding(0);
            pnlXMLPreview.Name = "pnlXMLPreview";
            tlpAttributes.SetRowSpan(pnlXMLPreview, 5);
            pnlXMLPreview.Size = new System.Drawing.Size(310, 613);
            pnlXMLPreview.TabIndex = 101;
            pnlXMLPreview.TabStop = true;
            // 
            // gbData
            // 
            gbData.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            gbData.Controls.Add(tlpData);
            gbData.Controls.Add(pnlData);
            gbData.Dock = DockStyle.Fill;
            gbData.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            gbData.ForeColor = System.Drawing.Color.Black;
            gbData.Location = new System.Drawing.Point(0, 0);
            gbData.Name = "gbData";
            gbData.Size = new System.Drawing.Size(310, 613);
            gbData.TabIndex = 52;
            gbData.TabStop = false;
            gbData.Text = "Data";
            // 
            // tlpData
            // 
            tlpData.AutoSize = true;
            tlpData.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpData.ColumnCount = 1;
            tlpData.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 304F));
            tlpData.Controls.Add(cbSchema, 0, 1);
            tlpData.Controls.Add(lblNodeDragDrop, 0, 4);
            tlpData.Controls.Add(tvXMLPreview, 0, 3);
            tlpData.Controls.Add(lblNamespace, 0, 0);
            tlpData.Controls.Add(pnlExpandCollapse, 0, 2);
            tlpData.Dock = DockStyle.Fill;
            tlpData.Location = new System.Drawing.Point(3, 18);
            tlpData.Name = "tlpData";
            tlpData.RowCount = 5;
            tlpData.RowStyles.Add(new RowStyle());
            tlpData.RowStyles.Add(new RowStyle());
            tlpData.RowStyles.Add(new RowStyle());
            tlpData.RowStyles.Add(new RowStyle());
            tlpData.RowStyles.Add(new RowStyle());
            tlpData.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpData.Size = new System.Drawing.Size(304, 592);
            tlpData.TabIndex = 102;
            tlpData.TabStop = true;
            // 
            // cbSchema
            // 
            cbSchema.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cbSchema.DropDownStyle = ComboBoxStyle.DropDownList;
            cbSchema.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            cbSchema.FormattingEnabled = true;
            cbSchema.Location = new System.Drawing.Point(6, 20);
            cbSchema.Name = "cbSchema";
            cbSchema.Size = new System.Drawing.Size(295, 21);
            cbSchema.TabIndex = 40;
            cbSchema.SelectedIndexChanged += cbSchema_SelectedIndexChanged;
            cbSchema.MouseHover += cbSchema_MouseHover;
            // 
            // lblNodeDragDrop
            // 
            lblNodeDragDrop.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblNodeDragDrop.ImeMode = ImeMode.NoControl;
            lblNodeDragDrop.Location = new System.Drawing.Point(3, 544);
            lblNodeDragDrop.Margin = new Padding(3, 0, 3, 3);
            lblNodeDragDrop.Name = "lblNodeDragDrop";
            lblNodeDragDrop.Size = new System.Drawing.Size(298, 17);
            lblNodeDragDrop.TabIndex = 27;
            lblNodeDragDrop.Text = "Note: Drag and drop to configure the XPath";
            lblNodeDragDrop.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tvXMLPreview
            // 
            tvXMLPreview.AllowDrop = true;
            tvXMLPreview.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            tvXMLPreview.BorderStyle = BorderStyle.FixedSingle;
            tvXMLPreview.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            tvXMLPreview.HideSelection = false;
            tvXMLPreview.Location = new System.Drawing.Point(6, 69);
            tvXMLPreview.Name = "tvXMLPreview";
            tvXMLPreview.Size = new System.Drawing.Size(295, 472);
            tvXMLPreview.TabIndex = 44;
            tvXMLPreview.ItemDrag += tvXMLPreview_ItemDrag;
            // 
            // lblNamespace
            // 
            lblNamespace.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblNamespace.ImeMode = ImeMode.NoControl;
            lblNamespace.Location = new System.Drawing.Point(3, 0);
            lblNamespace.Name = "lblNamespace";
            lblNamespace.Size = new System.Drawing.Size(101, 17);
            lblNamespace.TabIndex = 39;
            lblNamespace.Text = "Nam&e:";
            // 
            // pnlExpandCollapse
            // 
            pnlExpandCollapse.AutoSize = true;
            pnlExpandCollapse.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlExpandCollapse.Controls.Add(lblSeprator);
            pnlExpandCollapse.Controls.Add(llbExpand);
            pnlExpandCollapse.Controls.Add(lblXmlPreview);
            pnlExpandCollapse.Controls.Add(llbCollapse);
            pnlExpandCollapse.Dock = DockStyle.Fill;
            pnlExpandCollapse.Location = new System.Drawing.Point(0, 44);
            pnlExpandCollapse.Margin = new Padding(0);
            pnlExpandCollapse.Name = "pnlExpandCollapse";
            pnlExpandCollapse.Size = new System.Drawing.Size(304, 22);
            pnlExpandCollapse.TabIndex = 50;
            // 
            // lblSeprator
            // 
            lblSeprator.Anchor = AnchorStyles.Right;
            lblSeprator.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblSeprator.ImeMode = ImeMode.NoControl;
            lblSeprator.Location = new System.Drawing.Point(237, 4);
            lblSeprator.Margin = new Padding(0);
            lblSeprator.Name = "lblSeprator";
            lblSeprator.Size = new System.Drawing.Size(10, 17);
            lblSeprator.TabIndex = 2;
            lblSeprator.Text = "|";
            lblSeprator.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // llbExpand
            // 
            llbExpand.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            llbExpand.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            llbExpand.LinkBehavior = LinkBehavior.NeverUnderline;
            llbExpand.Location = new System.Drawing.Point(190, 3);
            llbExpand.Margin = new Padding(0);
            llbExpand.Name = "llbExpand";
            llbExpand.Size = new System.Drawing.Size(47, 19);
            llbExpand.TabIndex = 42;
            llbExpand.TabStop = true;
            llbExpand.Text = "Expand ";
            llbExpand.TextAlign = System.Drawing.ContentAlignment.TopRight;
            llbExpand.LinkClicked += llbExpand_LinkClicked;
            // 
            // lblXmlPreview
            // 
            lblXmlPreview.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            lblXmlPreview.ImeMode = ImeMode.NoControl;
            lblXmlPreview.Location = new System.Drawing.Point(3, 5);
            lblXmlPreview.Name = "lblXmlPreview";
            lblXmlPreview.Size = new System.Drawing.Size(73, 17);
            lblXmlPreview.TabIndex = 41;
            lblXmlPreview.Text = "XML P&review:";
            // 
            // llbCollapse
            // 
            llbCollapse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            llbCollapse.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            llbCollapse.LinkBehavior = LinkBehavior.NeverUnderline;
            llbCollapse.Location = new System.Drawing.Point(240, 3);
            llbCollapse.Margin = new Padding(0);
            llbCollapse.Name = "llbCollapse";
            llbCollapse.Size = new System.Drawing.Size(58, 19);
            llbCollapse.TabIndex = 43;
            llbCollapse.TabStop = true;
            llbCollapse.Text = "Collapse";
            llbCollapse.TextAlign = System.Drawing.ContentAlignment.TopRight;
            llbCollapse.LinkClicked += llbCollapse_LinkClicked;
            // 
            // pnlData
            // 
            pnlData.AutoSize = true;
            pnlData.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            pnlData.Dock = DockStyle.Fill;
            pnlData.Location = new System.Drawing.Point(3, 18);
            pnlData.Name = "pnlData";
            pnlData.Size = new System.Drawing.Size(304, 592);
            pnlData.TabIndex = 88;
            // 
            // ucPageFooter
            // 
            ucPageFooter.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ucPageFooter.BackColor = System.Drawing.Color.Transparent;
            ucPageFooter.Dock = DockStyle.Fill;
            ucPageFooter.Font = new System.Drawing.Font("Verdana", 6.75F);
            ucPageFooter.Location = new System.Drawing.Point(3, 730);
            ucPageFooter.Margin = new Padding(3, 0, 3, 3);
            ucPageFooter.Name = "ucPageFooter";
            ucPageFooter.Size = new System.Drawing.Size(702, 32);
            ucPageFooter.TabIndex = 8;
            // 
            // frmAddVariable
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            CancelButton = btnExit;
            ClientSize = new System.Drawing.Size(712, 744);
            Controls.Add(pnlBackground);
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmAddVariable";
            Padding = new Padding(1);
            Load += frmAddVariable_Load;
            pnlBackground.ResumeLayout(false);
            pnlBackground.PerformLayout();
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            ((ISupportInitialize)ucTitleBar.CancelButton).EndInit();
            ((ISupportInitialize)ucTitleBar.MinMaxButton).EndInit();
            pnlButtons.ResumeLayout(false);
            pnlButtons.PerformLayout();
            pnlAddVariables.ResumeLayout(false);
            pnlAddVariables.PerformLayout();
            tlpAttributes.ResumeLayout(false);
            tlpAttributes.PerformLayout();
            pnlDisplayName.ResumeLayout(false);
            pnlDisplayName.PerformLayout();
            gbBasicInfo.ResumeLayout(false);
            gbBasicInfo.PerformLayout();
            pnlBasicInformation.ResumeLayout(false);
            pnlBasicInformation.PerformLayout();
            tlpBasicInformation.ResumeLayout(false);
            tlpBasicInformation.PerformLayout();
            pnlName.ResumeLayout(false);
            pnlName.PerformLayout();
            pnlIcon.ResumeLayout(false);
            pnlIcon.PerformLayout();
            ((ISupportInitialize)pbIconSelector).EndInit();
            pnlDataElemntMap.ResumeLayout(false);
            pnlDataElemntMap.PerformLayout();
            gbDataElementMapping.ResumeLayout(false);
            gbDataElementMapping.PerformLayout();
            pnlDataElementMapping.ResumeLayout(false);
            pnlDataElementMapping.PerformLayout();
            tlpDataElementMapping.ResumeLayout(false);
            tlpDataElementMapping.PerformLayout();
            pnlLinked.ResumeLayout(false);
            pnlLinked.PerformLayout();
            pnlXPath.ResumeLayout(false);
            pnlXPath.PerformLayout();
            ((ISupportInitialize)pbXPath).EndInit();
            pnlAllowMultiple.ResumeLayout(false);
            pnlAllowMultiple.PerformLayout();
            pnlAttributes.ResumeLayout(false);
            pnlAttributes.PerformLayout();
            gbVariableProperties.ResumeLayout(false);
            gbVariableProperties.PerformLayout();
            pnlVariableProperties.ResumeLayout(false);
            pnlVariableProperties.PerformLayout();
            tlpVariableProperties.ResumeLayout(false);
            tlpVariableProperties.PerformLayout();
            pnlXMLPreview.ResumeLayout(false);
            gbData.ResumeLayout(false);
            gbData.PerformLayout();
            tlpData.ResumeLayout(false);
            tlpData.PerformLayout();
            pnlExpandCollapse.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
