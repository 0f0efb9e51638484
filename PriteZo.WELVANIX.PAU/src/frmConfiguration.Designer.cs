namespace PriteZo.WELVANIX.PAU
{
    partial class frmConfiguration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfiguration));
            this.tlpBackground = new System.Windows.Forms.TableLayoutPanel();
            this.tlpTitle = new System.Windows.Forms.TableLayoutPanel();
            this.lblDescription = new System.Windows.Forms.Label();
            this.pbUtilityIcon = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.tblButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.lblProgressStatus = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.pnlSharePointBody = new System.Windows.Forms.Panel();
            this.tlpSharePoint = new System.Windows.Forms.TableLayoutPanel();
            this.cbSourceType = new System.Windows.Forms.ComboBox();
            this.pnlLibrarySelection = new System.Windows.Forms.Panel();
            this.tlpLibraries = new System.Windows.Forms.TableLayoutPanel();
            this.cbLibraries = new System.Windows.Forms.CheckBox();
            this.pnlLibrary = new System.Windows.Forms.Panel();
            this.tblLibrary = new System.Windows.Forms.TableLayoutPanel();
            this.cbLibraryData = new System.Windows.Forms.ComboBox();
            this.cbInstructionalText = new System.Windows.Forms.ComboBox();
            this.lblInstructionalText = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlCredentials = new System.Windows.Forms.Panel();
            this.tlpCredentials = new System.Windows.Forms.TableLayoutPanel();
            this.btnConnect = new System.Windows.Forms.Button();
            this.cbWindowAuthentication = new System.Windows.Forms.CheckBox();
            this.tblCredentialBox = new System.Windows.Forms.TableLayoutPanel();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tblUrlConnection = new System.Windows.Forms.TableLayoutPanel();
            this.txtURL = new System.Windows.Forms.TextBox();
            this.btnUrlConnect = new System.Windows.Forms.Button();
            this.lblURL = new System.Windows.Forms.Label();
            this.lblSource = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlHrLine = new System.Windows.Forms.Panel();
            this.tlpBackground.SuspendLayout();
            this.tlpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbUtilityIcon)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.pnlSharePointBody.SuspendLayout();
            this.tlpSharePoint.SuspendLayout();
            this.pnlLibrarySelection.SuspendLayout();
            this.tlpLibraries.SuspendLayout();
            this.pnlLibrary.SuspendLayout();
            this.tblLibrary.SuspendLayout();
            this.pnlCredentials.SuspendLayout();
            this.tlpCredentials.SuspendLayout();
            this.tblCredentialBox.SuspendLayout();
            this.tblUrlConnection.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBackground
            // 
            this.tlpBackground.AutoSize = true;
            this.tlpBackground.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpBackground.BackColor = System.Drawing.Color.White;
            this.tlpBackground.ColumnCount = 1;
            this.tlpBackground.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBackground.Controls.Add(this.tlpTitle, 0, 0);
            this.tlpBackground.Controls.Add(this.pnlButtons, 0, 4);
            this.tlpBackground.Controls.Add(this.lblNote, 0, 3);
            this.tlpBackground.Controls.Add(this.pnlSharePointBody, 0, 2);
            this.tlpBackground.Controls.Add(this.pnlHrLine, 0, 1);
            this.tlpBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBackground.Location = new System.Drawing.Point(0, 0);
            this.tlpBackground.Name = "tlpBackground";
            this.tlpBackground.RowCount = 5;
            this.tlpBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tlpBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBackground.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpBackground.Size = new System.Drawing.Size(630, 351);
            this.tlpBackground.TabIndex = 1;
            // 
            // tlpTitle
            // 
            this.tlpTitle.AutoSize = true;
            this.tlpTitle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpTitle.ColumnCount = 2;
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.2F));
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 87.8F));
            this.tlpTitle.Controls.Add(this.lblDescription, 1, 1);
            this.tlpTitle.Controls.Add(this.pbUtilityIcon, 0, 0);
            this.tlpTitle.Controls.Add(this.lblTitle, 1, 0);
            this.tlpTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTitle.Location = new System.Drawing.Point(3, 3);
            this.tlpTitle.Name = "tlpTitle";
            this.tlpTitle.RowCount = 2;
            this.tlpTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTitle.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTitle.Size = new System.Drawing.Size(624, 58);
            this.tlpTitle.TabIndex = 34;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDescription.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.Location = new System.Drawing.Point(79, 43);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(542, 15);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "This utility assits to test SharePoint connectivity.";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pbUtilityIcon
            // 
            this.pbUtilityIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbUtilityIcon.Image = global::PriteZo.WELVANIX.PAU.Properties.Resources.Configuration;
            this.pbUtilityIcon.Location = new System.Drawing.Point(0, 0);
            this.pbUtilityIcon.Margin = new System.Windows.Forms.Padding(0);
            this.pbUtilityIcon.Name = "pbUtilityIcon";
            this.tlpTitle.SetRowSpan(this.pbUtilityIcon, 2);
            this.pbUtilityIcon.Size = new System.Drawing.Size(76, 58);
            this.pbUtilityIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbUtilityIcon.TabIndex = 2;
            this.pbUtilityIcon.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(179)))), ((int)(((byte)(211)))));
            this.lblTitle.Location = new System.Drawing.Point(76, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(367, 40);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Test SharePoint Connection";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.tblButtons);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtons.Location = new System.Drawing.Point(3, 316);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(624, 32);
            this.pnlButtons.TabIndex = 7;
            // 
            // tblButtons
            // 
            this.tblButtons.AutoSize = true;
            this.tblButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblButtons.ColumnCount = 5;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 334F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblButtons.Controls.Add(this.btnCancel, 3, 0);
            this.tblButtons.Controls.Add(this.pbProgress, 1, 0);
            this.tblButtons.Controls.Add(this.lblProgressStatus, 0, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Location = new System.Drawing.Point(0, 0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.Size = new System.Drawing.Size(624, 32);
            this.tblButtons.TabIndex = 8;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCancel.Image = global::PriteZo.WELVANIX.PAU.Properties.Resources.close_16x16;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(534, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(77, 26);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Close";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pbProgress
            // 
            this.pbProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbProgress.Location = new System.Drawing.Point(111, 23);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(100, 6);
            this.pbProgress.TabIndex = 12;
            this.pbProgress.Visible = false;
            // 
            // lblProgressStatus
            // 
            this.lblProgressStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblProgressStatus.AutoSize = true;
            this.lblProgressStatus.Location = new System.Drawing.Point(3, 19);
            this.lblProgressStatus.Name = "lblProgressStatus";
            this.lblProgressStatus.Size = new System.Drawing.Size(38, 13);
            this.lblProgressStatus.TabIndex = 13;
            this.lblProgressStatus.Text = "Ready";
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblNote.Location = new System.Drawing.Point(0, 298);
            this.lblNote.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblNote.Name = "lblNote";
            this.lblNote.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.lblNote.Size = new System.Drawing.Size(511, 15);
            this.lblNote.TabIndex = 29;
            this.lblNote.Text = "[Note] : Update environment before opening any add-in instance to use in current session.";
            this.lblNote.Visible = false;
            // 
            // pnlSharePointBody
            // 
            this.pnlSharePointBody.AutoSize = true;
            this.pnlSharePointBody.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlSharePointBody.Controls.Add(this.tlpSharePoint);
            this.pnlSharePointBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSharePointBody.Location = new System.Drawing.Point(0, 72);
            this.pnlSharePointBody.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSharePointBody.Name = "pnlSharePointBody";
            this.pnlSharePointBody.Size = new System.Drawing.Size(630, 222);
            this.pnlSharePointBody.TabIndex = 1;
            // 
            // tlpSharePoint
            // 
            this.tlpSharePoint.AutoSize = true;
            this.tlpSharePoint.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpSharePoint.ColumnCount = 2;
            this.tlpSharePoint.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.89632F));
            this.tlpSharePoint.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 81.10368F));
            this.tlpSharePoint.Controls.Add(this.cbSourceType, 1, 1);
            this.tlpSharePoint.Controls.Add(this.pnlLibrarySelection, 0, 4);
            this.tlpSharePoint.Controls.Add(this.pnlCredentials, 0, 3);
            this.tlpSharePoint.Controls.Add(this.tblUrlConnection, 1, 2);
            this.tlpSharePoint.Controls.Add(this.lblURL, 0, 2);
            this.tlpSharePoint.Controls.Add(this.lblSource, 0, 1);
            this.tlpSharePoint.Controls.Add(this.label2, 0, 0);
            this.tlpSharePoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSharePoint.Location = new System.Drawing.Point(0, 0);
            this.tlpSharePoint.Margin = new System.Windows.Forms.Padding(0);
            this.tlpSharePoint.Name = "tlpSharePoint";
            this.tlpSharePoint.RowCount = 5;
            this.tlpSharePoint.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tlpSharePoint.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tlpSharePoint.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSharePoint.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSharePoint.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpSharePoint.Size = new System.Drawing.Size(630, 222);
            this.tlpSharePoint.TabIndex = 0;
            this.tlpSharePoint.TabStop = true;
            // 
            // cbSourceType
            // 
            this.cbSourceType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbSourceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSourceType.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSourceType.FormattingEnabled = true;
            this.cbSourceType.Location = new System.Drawing.Point(119, 20);
            this.cbSourceType.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.cbSourceType.Name = "cbSourceType";
            this.cbSourceType.Size = new System.Drawing.Size(497, 23);
            this.cbSourceType.TabIndex = 1;
            this.cbSourceType.SelectedIndexChanged += new System.EventHandler(this.cbSourceType_SelectedIndexChanged);
            // 
            // pnlLibrarySelection
            // 
            this.pnlLibrarySelection.AutoSize = true;
            this.pnlLibrarySelection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpSharePoint.SetColumnSpan(this.pnlLibrarySelection, 2);
            this.pnlLibrarySelection.Controls.Add(this.tlpLibraries);
            this.pnlLibrarySelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLibrarySelection.Location = new System.Drawing.Point(3, 137);
            this.pnlLibrarySelection.Name = "pnlLibrarySelection";
            this.pnlLibrarySelection.Size = new System.Drawing.Size(624, 82);
            this.pnlLibrarySelection.TabIndex = 19;
            this.pnlLibrarySelection.Visible = false;
            // 
            // tlpLibraries
            // 
            this.tlpLibraries.AutoSize = true;
            this.tlpLibraries.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpLibraries.ColumnCount = 2;
            this.tlpLibraries.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.13793F));
            this.tlpLibraries.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75.86207F));
            this.tlpLibraries.Controls.Add(this.cbLibraries, 0, 0);
            this.tlpLibraries.Controls.Add(this.pnlLibrary, 0, 1);
            this.tlpLibraries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLibraries.Location = new System.Drawing.Point(0, 0);
            this.tlpLibraries.Margin = new System.Windows.Forms.Padding(0);
            this.tlpLibraries.Name = "tlpLibraries";
            this.tlpLibraries.RowCount = 2;
            this.tlpLibraries.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpLibraries.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLibraries.Size = new System.Drawing.Size(624, 82);
            this.tlpLibraries.TabIndex = 4;
            // 
            // cbLibraries
            // 
            this.cbLibraries.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbLibraries.AutoSize = true;
            this.cbLibraries.BackColor = System.Drawing.Color.Transparent;
            this.tlpLibraries.SetColumnSpan(this.cbLibraries, 2);
            this.cbLibraries.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbLibraries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbLibraries.FlatAppearance.BorderSize = 0;
            this.cbLibraries.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbLibraries.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbLibraries.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbLibraries.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbLibraries.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cbLibraries.Image = global::PriteZo.WELVANIX.PAU.Properties.Resources.expand;
            this.cbLibraries.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbLibraries.Location = new System.Drawing.Point(0, 0);
            this.cbLibraries.Margin = new System.Windows.Forms.Padding(0);
            this.cbLibraries.Name = "cbLibraries";
            this.cbLibraries.Size = new System.Drawing.Size(624, 24);
            this.cbLibraries.TabIndex = 7;
            this.cbLibraries.Text = "Select Libraries: ";
            this.cbLibraries.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.cbLibraries.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cbLibraries.UseVisualStyleBackColor = false;
            this.cbLibraries.CheckedChanged += new System.EventHandler(this.cbExpandCollapse_CheckedChanged);
            // 
            // pnlLibrary
            // 
            this.pnlLibrary.AutoSize = true;
            this.pnlLibrary.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpLibraries.SetColumnSpan(this.pnlLibrary, 2);
            this.pnlLibrary.Controls.Add(this.tblLibrary);
            this.pnlLibrary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLibrary.Location = new System.Drawing.Point(0, 24);
            this.pnlLibrary.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLibrary.Name = "pnlLibrary";
            this.pnlLibrary.Size = new System.Drawing.Size(624, 58);
            this.pnlLibrary.TabIndex = 19;
            this.pnlLibrary.Visible = false;
            // 
            // tblLibrary
            // 
            this.tblLibrary.AutoSize = true;
            this.tblLibrary.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblLibrary.ColumnCount = 3;
            this.tblLibrary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 108F));
            this.tblLibrary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLibrary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tblLibrary.Controls.Add(this.cbLibraryData, 1, 1);
            this.tblLibrary.Controls.Add(this.cbInstructionalText, 1, 0);
            this.tblLibrary.Controls.Add(this.lblInstructionalText, 0, 0);
            this.tblLibrary.Controls.Add(this.label1, 0, 1);
            this.tblLibrary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLibrary.Location = new System.Drawing.Point(0, 0);
            this.tblLibrary.Name = "tblLibrary";
            this.tblLibrary.RowCount = 2;
            this.tblLibrary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblLibrary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblLibrary.Size = new System.Drawing.Size(624, 58);
            this.tblLibrary.TabIndex = 0;
            // 
            // cbLibraryData
            // 
            this.cbLibraryData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbLibraryData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLibraryData.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbLibraryData.FormattingEnabled = true;
            this.cbLibraryData.Location = new System.Drawing.Point(111, 32);
            this.cbLibraryData.Name = "cbLibraryData";
            this.cbLibraryData.Size = new System.Drawing.Size(502, 23);
            this.cbLibraryData.TabIndex = 9;
            // 
            // cbInstructionalText
            // 
            this.cbInstructionalText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbInstructionalText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInstructionalText.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInstructionalText.FormattingEnabled = true;
            this.cbInstructionalText.Location = new System.Drawing.Point(111, 3);
            this.cbInstructionalText.Name = "cbInstructionalText";
            this.cbInstructionalText.Size = new System.Drawing.Size(502, 23);
            this.cbInstructionalText.TabIndex = 8;
            // 
            // lblInstructionalText
            // 
            this.lblInstructionalText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInstructionalText.AutoSize = true;
            this.lblInstructionalText.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblInstructionalText.Location = new System.Drawing.Point(4, 0);
            this.lblInstructionalText.Margin = new System.Windows.Forms.Padding(0);
            this.lblInstructionalText.Name = "lblInstructionalText";
            this.lblInstructionalText.Size = new System.Drawing.Size(104, 29);
            this.lblInstructionalText.TabIndex = 13;
            this.lblInstructionalText.Text = "Instructional Text: ";
            this.lblInstructionalText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label1.Location = new System.Drawing.Point(13, 29);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 29);
            this.label1.TabIndex = 14;
            this.label1.Text = "Content Library: ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlCredentials
            // 
            this.pnlCredentials.AutoSize = true;
            this.pnlCredentials.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpSharePoint.SetColumnSpan(this.pnlCredentials, 2);
            this.pnlCredentials.Controls.Add(this.tlpCredentials);
            this.pnlCredentials.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCredentials.Location = new System.Drawing.Point(0, 75);
            this.pnlCredentials.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCredentials.Name = "pnlCredentials";
            this.pnlCredentials.Size = new System.Drawing.Size(630, 59);
            this.pnlCredentials.TabIndex = 1;
            // 
            // tlpCredentials
            // 
            this.tlpCredentials.AutoSize = true;
            this.tlpCredentials.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpCredentials.ColumnCount = 3;
            this.tlpCredentials.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpCredentials.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCredentials.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 185F));
            this.tlpCredentials.Controls.Add(this.btnConnect, 2, 1);
            this.tlpCredentials.Controls.Add(this.cbWindowAuthentication, 2, 0);
            this.tlpCredentials.Controls.Add(this.tblCredentialBox, 1, 0);
            this.tlpCredentials.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCredentials.Location = new System.Drawing.Point(0, 0);
            this.tlpCredentials.Name = "tlpCredentials";
            this.tlpCredentials.RowCount = 3;
            this.tlpCredentials.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48.27586F));
            this.tlpCredentials.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 51.72414F));
            this.tlpCredentials.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCredentials.Size = new System.Drawing.Size(630, 59);
            this.tlpCredentials.TabIndex = 1;
            // 
            // btnConnect
            // 
            this.btnConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnConnect.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnConnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConnect.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnConnect.Image = global::PriteZo.WELVANIX.PAU.Properties.Resources.Connect_16xMD;
            this.btnConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConnect.Location = new System.Drawing.Point(448, 31);
            this.btnConnect.Margin = new System.Windows.Forms.Padding(3, 3, 3, 8);
            this.btnConnect.MinimumSize = new System.Drawing.Size(0, 23);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(77, 23);
            this.btnConnect.TabIndex = 6;
            this.btnConnect.Text = "Connect";
            this.btnConnect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // cbWindowAuthentication
            // 
            this.cbWindowAuthentication.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbWindowAuthentication.AutoSize = true;
            this.cbWindowAuthentication.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbWindowAuthentication.Location = new System.Drawing.Point(448, 9);
            this.cbWindowAuthentication.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.cbWindowAuthentication.Name = "cbWindowAuthentication";
            this.cbWindowAuthentication.Size = new System.Drawing.Size(144, 16);
            this.cbWindowAuthentication.TabIndex = 7;
            this.cbWindowAuthentication.Text = "Use Windows Authentication";
            this.cbWindowAuthentication.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.cbWindowAuthentication.UseVisualStyleBackColor = true;
            this.cbWindowAuthentication.CheckedChanged += new System.EventHandler(this.cbWindowAuthentication_CheckedChanged);
            // 
            // tblCredentialBox
            // 
            this.tblCredentialBox.ColumnCount = 2;
            this.tblCredentialBox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.19704F));
            this.tblCredentialBox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 79.80296F));
            this.tblCredentialBox.Controls.Add(this.txtPassword, 1, 1);
            this.tblCredentialBox.Controls.Add(this.txtUsername, 1, 0);
            this.tblCredentialBox.Controls.Add(this.lblPassword, 0, 1);
            this.tblCredentialBox.Controls.Add(this.label3, 0, 0);
            this.tblCredentialBox.Location = new System.Drawing.Point(38, 0);
            this.tblCredentialBox.Margin = new System.Windows.Forms.Padding(0);
            this.tblCredentialBox.Name = "tblCredentialBox";
            this.tblCredentialBox.RowCount = 2;
            this.tlpCredentials.SetRowSpan(this.tblCredentialBox, 2);
            this.tblCredentialBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblCredentialBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblCredentialBox.Size = new System.Drawing.Size(406, 58);
            this.tblCredentialBox.TabIndex = 35;
            this.tblCredentialBox.Visible = false;
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPassword.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Location = new System.Drawing.Point(81, 32);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.txtPassword.MaxLength = 256;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(324, 23);
            this.txtPassword.TabIndex = 2;
            // 
            // txtUsername
            // 
            this.txtUsername.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtUsername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUsername.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUsername.Location = new System.Drawing.Point(81, 3);
            this.txtUsername.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.txtUsername.MaxLength = 256;
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(324, 23);
            this.txtUsername.TabIndex = 1;
            // 
            // lblPassword
            // 
            this.lblPassword.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPassword.AutoSize = true;
            this.lblPassword.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword.Location = new System.Drawing.Point(18, 36);
            this.lblPassword.Margin = new System.Windows.Forms.Padding(0);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(63, 15);
            this.lblPassword.TabIndex = 14;
            this.lblPassword.Text = "Password: ";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(15, 7);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 15);
            this.label3.TabIndex = 13;
            this.label3.Text = "Username: ";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tblUrlConnection
            // 
            this.tblUrlConnection.AutoSize = true;
            this.tblUrlConnection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblUrlConnection.ColumnCount = 3;
            this.tblUrlConnection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblUrlConnection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblUrlConnection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tblUrlConnection.Controls.Add(this.txtURL, 0, 0);
            this.tblUrlConnection.Controls.Add(this.btnUrlConnect, 1, 0);
            this.tblUrlConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblUrlConnection.Location = new System.Drawing.Point(119, 46);
            this.tblUrlConnection.Margin = new System.Windows.Forms.Padding(0);
            this.tblUrlConnection.Name = "tblUrlConnection";
            this.tblUrlConnection.RowCount = 1;
            this.tblUrlConnection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblUrlConnection.Size = new System.Drawing.Size(511, 29);
            this.tblUrlConnection.TabIndex = 28;
            // 
            // txtURL
            // 
            this.txtURL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtURL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtURL.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtURL.Location = new System.Drawing.Point(0, 3);
            this.txtURL.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.txtURL.MaxLength = 256;
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(416, 23);
            this.txtURL.TabIndex = 2;
            // 
            // btnUrlConnect
            // 
            this.btnUrlConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUrlConnect.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUrlConnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUrlConnect.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnUrlConnect.Image = global::PriteZo.WELVANIX.PAU.Properties.Resources.Connect_16xMD;
            this.btnUrlConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUrlConnect.Location = new System.Drawing.Point(419, 3);
            this.btnUrlConnect.Name = "btnUrlConnect";
            this.btnUrlConnect.Size = new System.Drawing.Size(77, 23);
            this.btnUrlConnect.TabIndex = 3;
            this.btnUrlConnect.Text = "Connect";
            this.btnUrlConnect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUrlConnect.UseVisualStyleBackColor = true;
            this.btnUrlConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // lblURL
            // 
            this.lblURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblURL.AutoSize = true;
            this.lblURL.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblURL.Location = new System.Drawing.Point(85, 46);
            this.lblURL.Margin = new System.Windows.Forms.Padding(0);
            this.lblURL.Name = "lblURL";
            this.lblURL.Size = new System.Drawing.Size(34, 29);
            this.lblURL.TabIndex = 27;
            this.lblURL.Text = "URL: ";
            this.lblURL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSource
            // 
            this.lblSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSource.AutoSize = true;
            this.lblSource.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblSource.Location = new System.Drawing.Point(70, 17);
            this.lblSource.Margin = new System.Windows.Forms.Padding(0);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(49, 29);
            this.lblSource.TabIndex = 27;
            this.lblSource.Text = "Source: ";
            this.lblSource.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label2.Location = new System.Drawing.Point(6, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 17);
            this.label2.TabIndex = 27;
            this.label2.Text = "Connection Details: ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlHrLine
            // 
            this.pnlHrLine.AutoSize = true;
            this.pnlHrLine.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlHrLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(179)))), ((int)(((byte)(211)))));
            this.pnlHrLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHrLine.Location = new System.Drawing.Point(3, 67);
            this.pnlHrLine.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.pnlHrLine.Name = "pnlHrLine";
            this.pnlHrLine.Padding = new System.Windows.Forms.Padding(1);
            this.pnlHrLine.Size = new System.Drawing.Size(621, 2);
            this.pnlHrLine.TabIndex = 35;
            // 
            // frmConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(630, 351);
            this.Controls.Add(this.tlpBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(650, 393);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(20, 125);
            this.Name = "frmConfiguration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Test SharePoint Connection";
            this.Load += new System.EventHandler(this.frmConfiguration_Load);
            this.tlpBackground.ResumeLayout(false);
            this.tlpBackground.PerformLayout();
            this.tlpTitle.ResumeLayout(false);
            this.tlpTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbUtilityIcon)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.tblButtons.ResumeLayout(false);
            this.tblButtons.PerformLayout();
            this.pnlSharePointBody.ResumeLayout(false);
            this.pnlSharePointBody.PerformLayout();
            this.tlpSharePoint.ResumeLayout(false);
            this.tlpSharePoint.PerformLayout();
            this.pnlLibrarySelection.ResumeLayout(false);
            this.pnlLibrarySelection.PerformLayout();
            this.tlpLibraries.ResumeLayout(false);
            this.tlpLibraries.PerformLayout();
            this.pnlLibrary.ResumeLayout(false);
            this.pnlLibrary.PerformLayout();
            this.tblLibrary.ResumeLayout(false);
            this.tblLibrary.PerformLayout();
            this.pnlCredentials.ResumeLayout(false);
            this.pnlCredentials.PerformLayout();
            this.tlpCredentials.ResumeLayout(false);
            this.tlpCredentials.PerformLayout();
            this.tblCredentialBox.ResumeLayout(false);
            this.tblCredentialBox.PerformLayout();
            this.tblUrlConnection.ResumeLayout(false);
            this.tblUrlConnection.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpBackground;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.TableLayoutPanel tblButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Panel pnlSharePointBody;
        private System.Windows.Forms.TableLayoutPanel tlpSharePoint;
        private System.Windows.Forms.ComboBox cbSourceType;
        private System.Windows.Forms.Panel pnlLibrarySelection;
        private System.Windows.Forms.TableLayoutPanel tlpLibraries;
        private System.Windows.Forms.CheckBox cbLibraries;
        private System.Windows.Forms.Panel pnlLibrary;
        private System.Windows.Forms.TableLayoutPanel tblLibrary;
        private System.Windows.Forms.ComboBox cbLibraryData;
        private System.Windows.Forms.ComboBox cbInstructionalText;
        private System.Windows.Forms.Label lblInstructionalText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlCredentials;
        private System.Windows.Forms.TableLayoutPanel tlpCredentials;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.CheckBox cbWindowAuthentication;
        private System.Windows.Forms.TableLayoutPanel tblUrlConnection;
        private System.Windows.Forms.TextBox txtURL;
        private System.Windows.Forms.Button btnUrlConnect;
        private System.Windows.Forms.Label lblURL;
        private System.Windows.Forms.Label lblSource;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel tlpTitle;
        private System.Windows.Forms.PictureBox pbUtilityIcon;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TableLayoutPanel tblCredentialBox;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlHrLine;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.ProgressBar pbProgress;
        private System.Windows.Forms.Label lblProgressStatus;
    }
}
