namespace PriteZo.WELVANIX.PAU
{
    partial class frmPrerequisitesAnalyzer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
            private System.Windows.Forms.Panel pnlBackground;
            private System.Windows.Forms.TableLayoutPanel tlpPrerequisiteAnalyser;
            private System.Windows.Forms.TableLayoutPanel tlpTitle;
            private System.Windows.Forms.Label lblDescription;
            private System.Windows.Forms.PictureBox pbUtilityIcon;
            private System.Windows.Forms.Label lblTitle;
            private System.Windows.Forms.Panel pnlPrerequistes;
            private System.Windows.Forms.DataGridView dgvPrerequistes;
            private System.Windows.Forms.Panel pnlButtons;
            private System.Windows.Forms.Button btnAnalyze;
            private System.Windows.Forms.Button btnClose;
            private System.Windows.Forms.Panel pnlHrLine;
            private System.Windows.Forms.Label lblComponents;
            private System.Windows.Forms.Panel pnlMyDocuments;
            private System.Windows.Forms.Label lblMyDocuments;
            private System.Windows.Forms.LinkLabel lnkMyDocumentsPath;
            private System.Windows.Forms.DataGridViewTextBoxColumn ComponentName;
            private System.Windows.Forms.DataGridViewTextBoxColumn ExpectedVersion;
            private System.Windows.Forms.DataGridViewTextBoxColumn DetectedVersions;
            private System.Windows.Forms.DataGridViewImageColumn Status;
            private System.Windows.Forms.DataGridViewTextBoxColumn Message;
            private System.Windows.Forms.RichTextBox rtbMessage;
            private System.Windows.Forms.Label lblMessage;
            private System.Windows.Forms.Button btnTestSharePoint;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrerequisitesAnalyzer));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.tlpPrerequisiteAnalyser = new System.Windows.Forms.TableLayoutPanel();
            this.lblComponents = new System.Windows.Forms.Label();
            this.pnlHrLine = new System.Windows.Forms.Panel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnTestSharePoint = new System.Windows.Forms.Button();
            this.btnAnalyze = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tlpTitle = new System.Windows.Forms.TableLayoutPanel();
            this.lblDescription = new System.Windows.Forms.Label();
            this.pbUtilityIcon = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlPrerequistes = new System.Windows.Forms.Panel();
            this.dgvPrerequistes = new System.Windows.Forms.DataGridView();
            this.ComponentName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExpectedVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetectedVersions = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewImageColumn();
            this.Message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlMyDocuments = new System.Windows.Forms.Panel();
            this.lnkMyDocumentsPath = new System.Windows.Forms.LinkLabel();
            this.lblMyDocuments = new System.Windows.Forms.Label();
            this.rtbMessage = new System.Windows.Forms.RichTextBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.pnlBackground.SuspendLayout();
            this.tlpPrerequisiteAnalyser.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.tlpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbUtilityIcon)).BeginInit();
            this.pnlPrerequistes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrerequistes)).BeginInit();
            this.pnlMyDocuments.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.AutoSize = true;
            this.pnlBackground.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlBackground.BackColor = System.Drawing.Color.White;
            this.pnlBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBackground.Controls.Add(this.tlpPrerequisiteAnalyser);
            this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground.Location = new System.Drawing.Point(1, 1);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(621, 348);
            this.pnlBackground.TabIndex = 0;
            // 
            // tlpPrerequisiteAnalyser
            // 
            this.tlpPrerequisiteAnalyser.AutoSize = true;
            this.tlpPrerequisiteAnalyser.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpPrerequisiteAnalyser.ColumnCount = 1;
            this.tlpPrerequisiteAnalyser.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 619F));
            this.tlpPrerequisiteAnalyser.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPrerequisiteAnalyser.Controls.Add(this.lblComponents, 0, 2);
            this.tlpPrerequisiteAnalyser.Controls.Add(this.pnlHrLine, 0, 1);
            this.tlpPrerequisiteAnalyser.Controls.Add(this.pnlButtons, 0, 7);
            this.tlpPrerequisiteAnalyser.Controls.Add(this.tlpTitle, 0, 0);
            this.tlpPrerequisiteAnalyser.Controls.Add(this.pnlPrerequistes, 0, 3);
            this.tlpPrerequisiteAnalyser.Controls.Add(this.pnlMyDocuments, 0, 6);
            this.tlpPrerequisiteAnalyser.Controls.Add(this.rtbMessage, 0, 5);
            this.tlpPrerequisiteAnalyser.Controls.Add(this.lblMessage, 0, 4);
            this.tlpPrerequisiteAnalyser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPrerequisiteAnalyser.Location = new System.Drawing.Point(0, 0);
            this.tlpPrerequisiteAnalyser.Name = "tlpPrerequisiteAnalyser";
            this.tlpPrerequisiteAnalyser.RowCount = 8;
            this.tlpPrerequisiteAnalyser.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tlpPrerequisiteAnalyser.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPrerequisiteAnalyser.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPrerequisiteAnalyser.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 139F));
            this.tlpPrerequisiteAnalyser.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPrerequisiteAnalyser.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlpPrerequisiteAnalyser.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpPrerequisiteAnalyser.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPrerequisiteAnalyser.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpPrerequisiteAnalyser.Size = new System.Drawing.Size(619, 346);
            this.tlpPrerequisiteAnalyser.TabIndex = 0;
            // 
            // lblComponents
            // 
            this.lblComponents.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpPrerequisiteAnalyser.SetColumnSpan(this.lblComponents, 2);
            this.lblComponents.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblComponents.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblComponents.Location = new System.Drawing.Point(3, 73);
            this.lblComponents.Name = "lblComponents";
            this.lblComponents.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblComponents.Size = new System.Drawing.Size(109, 17);
            this.lblComponents.TabIndex = 27;
            this.lblComponents.Text = "Components:";
            this.lblComponents.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlHrLine
            // 
            this.pnlHrLine.AutoSize = true;
            this.pnlHrLine.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlHrLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(179)))), ((int)(((byte)(211)))));
            this.tlpPrerequisiteAnalyser.SetColumnSpan(this.pnlHrLine, 2);
            this.pnlHrLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHrLine.Location = new System.Drawing.Point(3, 67);
            this.pnlHrLine.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.pnlHrLine.Name = "pnlHrLine";
            this.pnlHrLine.Padding = new System.Windows.Forms.Padding(1);
            this.pnlHrLine.Size = new System.Drawing.Size(610, 2);
            this.pnlHrLine.TabIndex = 26;
            // 
            // pnlButtons
            // 
            this.pnlButtons.AutoSize = true;
            this.pnlButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpPrerequisiteAnalyser.SetColumnSpan(this.pnlButtons, 2);
            this.pnlButtons.Controls.Add(this.btnTestSharePoint);
            this.pnlButtons.Controls.Add(this.btnAnalyze);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtons.Location = new System.Drawing.Point(3, 311);
            this.pnlButtons.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.pnlButtons.Size = new System.Drawing.Size(613, 35);
            this.pnlButtons.TabIndex = 23;
            // 
            // btnTestSharePoint
            // 
            this.btnTestSharePoint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTestSharePoint.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTestSharePoint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTestSharePoint.Image = global::PriteZo.WELVANIX.PAU.Properties.Resources.Connected;
            this.btnTestSharePoint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTestSharePoint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnTestSharePoint.Location = new System.Drawing.Point(16, 5);
            this.btnTestSharePoint.Margin = new System.Windows.Forms.Padding(0);
            this.btnTestSharePoint.Name = "btnTestSharePoint";
            this.btnTestSharePoint.Size = new System.Drawing.Size(179, 25);
            this.btnTestSharePoint.TabIndex = 3;
            this.btnTestSharePoint.Text = "&Test SharePoint Connection";
            this.btnTestSharePoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTestSharePoint.UseVisualStyleBackColor = false;
            this.btnTestSharePoint.Click += new System.EventHandler(this.btnTestSharePoint_Click);
            // 
            // btnAnalyze
            // 
            this.btnAnalyze.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAnalyze.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAnalyze.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAnalyze.Image = global::PriteZo.WELVANIX.PAU.Properties.Resources.PrerequisiteAnalyser16x16;
            this.btnAnalyze.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAnalyze.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAnalyze.Location = new System.Drawing.Point(431, 5);
            this.btnAnalyze.Margin = new System.Windows.Forms.Padding(0);
            this.btnAnalyze.Name = "btnAnalyze";
            this.btnAnalyze.Size = new System.Drawing.Size(75, 25);
            this.btnAnalyze.TabIndex = 3;
            this.btnAnalyze.Text = "&Analyze";
            this.btnAnalyze.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnalyze.UseVisualStyleBackColor = false;
            this.btnAnalyze.Click += new System.EventHandler(this.btnAnalyze_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClose.Image = global::PriteZo.WELVANIX.PAU.Properties.Resources.close_16x16;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClose.Location = new System.Drawing.Point(520, 5);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 25);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tlpTitle
            // 
            this.tlpTitle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpTitle.ColumnCount = 2;
            this.tlpPrerequisiteAnalyser.SetColumnSpan(this.tlpTitle, 2);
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
            this.tlpTitle.Size = new System.Drawing.Size(613, 58);
            this.tlpTitle.TabIndex = 22;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDescription.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.Location = new System.Drawing.Point(77, 43);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(533, 15);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "This utility assists to determine if the required prerequisite are already instal" +
    "led in the machine";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pbUtilityIcon
            // 
            this.pbUtilityIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbUtilityIcon.Image = ((System.Drawing.Image)(resources.GetObject("pbUtilityIcon.Image")));
            this.pbUtilityIcon.Location = new System.Drawing.Point(0, 0);
            this.pbUtilityIcon.Margin = new System.Windows.Forms.Padding(0);
            this.pbUtilityIcon.Name = "pbUtilityIcon";
            this.tlpTitle.SetRowSpan(this.pbUtilityIcon, 2);
            this.pbUtilityIcon.Size = new System.Drawing.Size(74, 58);
            this.pbUtilityIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbUtilityIcon.TabIndex = 2;
            this.pbUtilityIcon.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(179)))), ((int)(((byte)(211)))));
            this.lblTitle.Location = new System.Drawing.Point(74, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(352, 40);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "WELVANIX Prerequisites Analyzer";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlPrerequistes
            // 
            this.pnlPrerequistes.AutoSize = true;
            this.pnlPrerequistes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpPrerequisiteAnalyser.SetColumnSpan(this.pnlPrerequistes, 2);
            this.pnlPrerequistes.Controls.Add(this.dgvPrerequistes);
            this.pnlPrerequistes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPrerequistes.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.pnlPrerequistes.Location = new System.Drawing.Point(3, 95);
            this.pnlPrerequistes.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.pnlPrerequistes.Name = "pnlPrerequistes";
            this.pnlPrerequistes.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.pnlPrerequistes.Size = new System.Drawing.Size(613, 136);
            this.pnlPrerequistes.TabIndex = 1;
            // 
            // dgvPrerequistes
            // 
            this.dgvPrerequistes.AllowUserToAddRows = false;
            this.dgvPrerequistes.AllowUserToDeleteRows = false;
            this.dgvPrerequistes.AllowUserToResizeRows = false;
            this.dgvPrerequistes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPrerequistes.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPrerequistes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPrerequistes.ColumnHeadersHeight = 30;
            this.dgvPrerequistes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPrerequistes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ComponentName,
            this.ExpectedVersion,
            this.DetectedVersions,
            this.Status,
            this.Message});
            this.dgvPrerequistes.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvPrerequistes.Location = new System.Drawing.Point(20, 0);
            this.dgvPrerequistes.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.dgvPrerequistes.MultiSelect = false;
            this.dgvPrerequistes.Name = "dgvPrerequistes";
            this.dgvPrerequistes.ReadOnly = true;
            this.dgvPrerequistes.RowHeadersVisible = false;
            this.dgvPrerequistes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPrerequistes.Size = new System.Drawing.Size(573, 136);
            this.dgvPrerequistes.TabIndex = 4;
            this.dgvPrerequistes.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvPrerequistes_CellMouseClick);
            // 
            // ComponentName
            // 
            this.ComponentName.DataPropertyName = "ComponentName";
            this.ComponentName.FillWeight = 200F;
            this.ComponentName.HeaderText = "Component Name";
            this.ComponentName.MinimumWidth = 200;
            this.ComponentName.Name = "ComponentName";
            this.ComponentName.ReadOnly = true;
            // 
            // ExpectedVersion
            // 
            this.ExpectedVersion.DataPropertyName = "ExpectedVersion";
            this.ExpectedVersion.FillWeight = 120F;
            this.ExpectedVersion.HeaderText = "Expected Version";
            this.ExpectedVersion.MinimumWidth = 120;
            this.ExpectedVersion.Name = "ExpectedVersion";
            this.ExpectedVersion.ReadOnly = true;
            // 
            // DetectedVersions
            // 
            this.DetectedVersions.DataPropertyName = "DetectedVersions";
            this.DetectedVersions.FillWeight = 120F;
            this.DetectedVersions.HeaderText = "Detected Versions";
            this.DetectedVersions.MinimumWidth = 120;
            this.DetectedVersions.Name = "DetectedVersions";
            this.DetectedVersions.ReadOnly = true;
            // 
            // Status
            // 
            this.Status.DataPropertyName = "Status";
            this.Status.FillWeight = 16F;
            this.Status.HeaderText = "Status";
            this.Status.MinimumWidth = 60;
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            // 
            // Message
            // 
            this.Message.DataPropertyName = "Message";
            this.Message.HeaderText = "Message";
            this.Message.Name = "Message";
            this.Message.ReadOnly = true;
            this.Message.Visible = false;
            // 
            // pnlMyDocuments
            // 
            this.pnlMyDocuments.AutoSize = true;
            this.tlpPrerequisiteAnalyser.SetColumnSpan(this.pnlMyDocuments, 2);
            this.pnlMyDocuments.Controls.Add(this.lnkMyDocumentsPath);
            this.pnlMyDocuments.Controls.Add(this.lblMyDocuments);
            this.pnlMyDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMyDocuments.Location = new System.Drawing.Point(0, 273);
            this.pnlMyDocuments.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMyDocuments.Name = "pnlMyDocuments";
            this.pnlMyDocuments.Size = new System.Drawing.Size(619, 38);
            this.pnlMyDocuments.TabIndex = 28;
            // 
            // lnkMyDocumentsPath
            // 
            this.lnkMyDocumentsPath.AutoSize = true;
            this.lnkMyDocumentsPath.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lnkMyDocumentsPath.Location = new System.Drawing.Point(152, 12);
            this.lnkMyDocumentsPath.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lnkMyDocumentsPath.Name = "lnkMyDocumentsPath";
            this.lnkMyDocumentsPath.Size = new System.Drawing.Size(0, 13);
            this.lnkMyDocumentsPath.TabIndex = 29;
            this.lnkMyDocumentsPath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkMyDocumentsPath_LinkClicked);
            // 
            // lblMyDocuments
            // 
            this.lblMyDocuments.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMyDocuments.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblMyDocuments.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMyDocuments.Location = new System.Drawing.Point(16, 13);
            this.lblMyDocuments.Name = "lblMyDocuments";
            this.lblMyDocuments.Size = new System.Drawing.Size(133, 13);
            this.lblMyDocuments.TabIndex = 28;
            this.lblMyDocuments.Text = "My Documents Location:";
            this.lblMyDocuments.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rtbMessage
            // 
            this.rtbMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlpPrerequisiteAnalyser.SetColumnSpan(this.rtbMessage, 2);
            this.rtbMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbMessage.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.rtbMessage.Location = new System.Drawing.Point(25, 254);
            this.rtbMessage.Margin = new System.Windows.Forms.Padding(25, 3, 25, 3);
            this.rtbMessage.Name = "rtbMessage";
            this.rtbMessage.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.rtbMessage.Size = new System.Drawing.Size(569, 16);
            this.rtbMessage.TabIndex = 30;
            this.rtbMessage.Text = "";
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpPrerequisiteAnalyser.SetColumnSpan(this.lblMessage, 2);
            this.lblMessage.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Location = new System.Drawing.Point(3, 233);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblMessage.Size = new System.Drawing.Size(100, 15);
            this.lblMessage.TabIndex = 29;
            this.lblMessage.Text = "Message:";
            // 
            // frmPrerequisitesAnalyzer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(623, 350);
            this.Controls.Add(this.pnlBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrerequisitesAnalyzer";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WELVANIX Prerequisites Analyzer";
            this.Load += new System.EventHandler(this.frmPrerequisitesAnalyser_Load);
            this.pnlBackground.ResumeLayout(false);
            this.pnlBackground.PerformLayout();
            this.tlpPrerequisiteAnalyser.ResumeLayout(false);
            this.tlpPrerequisiteAnalyser.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.tlpTitle.ResumeLayout(false);
            this.tlpTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbUtilityIcon)).EndInit();
            this.pnlPrerequistes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrerequistes)).EndInit();
            this.pnlMyDocuments.ResumeLayout(false);
            this.pnlMyDocuments.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
