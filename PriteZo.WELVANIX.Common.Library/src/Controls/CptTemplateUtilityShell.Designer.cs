namespace PriteZo.WELVANIX.Common.Library.Controls
{
    partial class CptTemplateUtilityShell
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public CptMainUserControl cptMainUserControl;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtContentArea;
        private System.Windows.Forms.Button btnCptToXml;
        private System.Windows.Forms.Button btnXmlToWord;
        private System.Windows.Forms.Button btnContentControlList;
        private System.Windows.Forms.GroupBox grpBoxInstructionalText;
        private System.Windows.Forms.Button btnTechEnabledCpt;
        public System.Windows.Forms.TextBox txtTechEnabledCpt;
        private System.Windows.Forms.Button btnLibraryToXml;
        private System.Windows.Forms.Button btnRefreshLibraryList;
        private System.Windows.Forms.Button btnContentControl;
        private System.Windows.Forms.SplitContainer splitContainer1;
        public System.Windows.Forms.ComboBox cboContentControls;
        private System.Windows.Forms.Button btnCoreTeamCpt;
        public System.Windows.Forms.TextBox txtContentTeamCpt;
        private System.Windows.Forms.Label lblVersion;
        public System.Windows.Forms.TextBox txtVersion;
        public System.Windows.Forms.Button btnInstallTemplate;
        private System.Windows.Forms.Button btnContentTeamCpt;
        public System.Windows.Forms.Button btnRunTemplate;
        public System.Windows.Forms.Button btnOpenTemp;
        public System.Windows.Forms.Button btnVisualStudioTemplates;
        private System.Windows.Forms.GroupBox grpTemplate;
        private System.Windows.Forms.Label lblContentTeamCPT;
        private System.Windows.Forms.Label lblTechEnabled;
        private System.Windows.Forms.Label lblMasterFile;
        public System.Windows.Forms.Button btnRunMasterCpt;
        private System.Windows.Forms.Button btnMasterCpt;
        public System.Windows.Forms.TextBox txtMasterCptFileLocation;
        private System.Windows.Forms.GroupBox gpbGenerateTemplates;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnCreateUserCpt;
        private System.Windows.Forms.Label lblOpeningWord;
        public System.Windows.Forms.CheckBox chkOverrideInstructionalTextRemoval;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CptTemplateUtilityShell));
            this.txtContentArea = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCptToXml = new System.Windows.Forms.Button();
            this.btnXmlToWord = new System.Windows.Forms.Button();
            this.btnContentControlList = new System.Windows.Forms.Button();
            this.grpBoxInstructionalText = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnOpenTemp = new System.Windows.Forms.Button();
            this.grpTemplate = new System.Windows.Forms.GroupBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnVisualStudioTemplates = new System.Windows.Forms.Button();
            this.txtVersion = new System.Windows.Forms.TextBox();
            this.btnInstallTemplate = new System.Windows.Forms.Button();
            this.cboContentControls = new System.Windows.Forms.ComboBox();
            this.btnContentControl = new System.Windows.Forms.Button();
            this.btnContentTeamCpt = new System.Windows.Forms.Button();
            this.btnRunTemplate = new System.Windows.Forms.Button();
            this.btnCoreTeamCpt = new System.Windows.Forms.Button();
            this.txtContentTeamCpt = new System.Windows.Forms.TextBox();
            this.btnLibraryToXml = new System.Windows.Forms.Button();
            this.btnTechEnabledCpt = new System.Windows.Forms.Button();
            this.txtTechEnabledCpt = new System.Windows.Forms.TextBox();
            this.btnRefreshLibraryList = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cptMainUserControl = new PriteZo.WELVANIX.Common.Library.Controls.CptMainUserControl();
            this.gpbGenerateTemplates = new System.Windows.Forms.GroupBox();
            this.chkOverrideInstructionalTextRemoval = new System.Windows.Forms.CheckBox();
            this.lblOpeningWord = new System.Windows.Forms.Label();
            this.btnCreateUserCpt = new System.Windows.Forms.Button();
            this.lblContentTeamCPT = new System.Windows.Forms.Label();
            this.lblTechEnabled = new System.Windows.Forms.Label();
            this.lblMasterFile = new System.Windows.Forms.Label();
            this.btnRunMasterCpt = new System.Windows.Forms.Button();
            this.btnMasterCpt = new System.Windows.Forms.Button();
            this.txtMasterCptFileLocation = new System.Windows.Forms.TextBox();
            this.grpBoxInstructionalText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.grpTemplate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gpbGenerateTemplates.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtContentArea
            // 
            this.txtContentArea.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtContentArea.Font = new System.Drawing.Font("Courier New", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContentArea.Location = new System.Drawing.Point(14, 321);
            this.txtContentArea.Multiline = true;
            this.txtContentArea.Name = "txtContentArea";
            this.txtContentArea.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtContentArea.Size = new System.Drawing.Size(775, 526);
            this.txtContentArea.TabIndex = 7;
            this.txtContentArea.WordWrap = false;
            this.txtContentArea.DoubleClick += new System.EventHandler(this.TextBoxDoubleClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Maroon;
            this.label2.Location = new System.Drawing.Point(3, 830);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(655, 17);
            this.label2.TabIndex = 9;
            this.label2.Text = "ABOVE CONTROL USED BY ADD-IN  (see PriteZo.WELVANIX.Office.WordAddIn.Library.Test" +
    "Harness)";
            this.label2.Visible = false;
            // 
            // btnCptToXml
            // 
            this.btnCptToXml.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCptToXml.Location = new System.Drawing.Point(614, 96);
            this.btnCptToXml.Name = "btnCptToXml";
            this.btnCptToXml.Size = new System.Drawing.Size(139, 23);
            this.btnCptToXml.TabIndex = 12;
            this.btnCptToXml.Tag = "CptToXml";
            this.btnCptToXml.Text = "Create tech-enabled CPT";
            this.btnCptToXml.UseVisualStyleBackColor = true;
            this.btnCptToXml.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // btnXmlToWord
            // 
            this.btnXmlToWord.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnXmlToWord.Location = new System.Drawing.Point(614, 71);
            this.btnXmlToWord.Name = "btnXmlToWord";
            this.btnXmlToWord.Size = new System.Drawing.Size(139, 23);
            this.btnXmlToWord.TabIndex = 40;
            this.btnXmlToWord.Tag = "XmlToWord";
            this.btnXmlToWord.Text = "XML to Word";
            this.btnXmlToWord.UseVisualStyleBackColor = true;
            this.btnXmlToWord.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // btnContentControlList
            // 
            this.btnContentControlList.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnContentControlList.Location = new System.Drawing.Point(479, 229);
            this.btnContentControlList.Name = "btnContentControlList";
            this.btnContentControlList.Size = new System.Drawing.Size(118, 23);
            this.btnContentControlList.TabIndex = 41;
            this.btnContentControlList.Tag = "ContentControlList";
            this.btnContentControlList.Text = "Content control list";
            this.btnContentControlList.UseVisualStyleBackColor = true;
            this.btnContentControlList.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // grpBoxInstructionalText
            // 
            this.grpBoxInstructionalText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpBoxInstructionalText.Controls.Add(this.pictureBox1);
            this.grpBoxInstructionalText.Controls.Add(this.btnOpenTemp);
            this.grpBoxInstructionalText.Controls.Add(this.grpTemplate);
            this.grpBoxInstructionalText.Controls.Add(this.cboContentControls);
            this.grpBoxInstructionalText.Controls.Add(this.btnContentControl);
            this.grpBoxInstructionalText.Controls.Add(this.btnContentControlList);
            this.grpBoxInstructionalText.Location = new System.Drawing.Point(8, 7);
            this.grpBoxInstructionalText.Name = "grpBoxInstructionalText";
            this.grpBoxInstructionalText.Size = new System.Drawing.Size(774, 308);
            this.grpBoxInstructionalText.TabIndex = 13;
            this.grpBoxInstructionalText.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::PriteZo.WELVANIX.Common.Library.Properties.Resources.Library_Mac_icon;
            this.pictureBox1.Location = new System.Drawing.Point(622, 189);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(139, 119);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 31;
            this.pictureBox1.TabStop = false;
            // 
            // btnOpenTemp
            // 
            this.btnOpenTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenTemp.Image = global::PriteZo.WELVANIX.Common.Library.Properties.Resources.open;
            this.btnOpenTemp.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOpenTemp.Location = new System.Drawing.Point(479, 254);
            this.btnOpenTemp.Name = "btnOpenTemp";
            this.btnOpenTemp.Size = new System.Drawing.Size(118, 32);
            this.btnOpenTemp.TabIndex = 28;
            this.btnOpenTemp.Tag = "OpenTempFolder";
            this.btnOpenTemp.Text = "Open temp folder";
            this.btnOpenTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOpenTemp.UseVisualStyleBackColor = true;
            this.btnOpenTemp.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // grpTemplate
            // 
            this.grpTemplate.Controls.Add(this.lblVersion);
            this.grpTemplate.Controls.Add(this.btnVisualStudioTemplates);
            this.grpTemplate.Controls.Add(this.txtVersion);
            this.grpTemplate.Controls.Add(this.btnInstallTemplate);
            this.grpTemplate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.grpTemplate.Location = new System.Drawing.Point(6, 242);
            this.grpTemplate.Name = "grpTemplate";
            this.grpTemplate.Size = new System.Drawing.Size(467, 57);
            this.grpTemplate.TabIndex = 30;
            this.grpTemplate.TabStop = false;
            this.grpTemplate.Text = " WELVANIX Template ";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(6, 22);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(60, 17);
            this.lblVersion.TabIndex = 24;
            this.lblVersion.Text = "Version:";
            // 
            // btnVisualStudioTemplates
            // 
            this.btnVisualStudioTemplates.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVisualStudioTemplates.Image = global::PriteZo.WELVANIX.Common.Library.Properties.Resources.Data_Template_icon;
            this.btnVisualStudioTemplates.Location = new System.Drawing.Point(299, 12);
            this.btnVisualStudioTemplates.Name = "btnVisualStudioTemplates";
            this.btnVisualStudioTemplates.Size = new System.Drawing.Size(151, 32);
            this.btnVisualStudioTemplates.TabIndex = 29;
            this.btnVisualStudioTemplates.Tag = "OpenVisualStudioTemplateFolder";
            this.btnVisualStudioTemplates.Text = "Open template folder";
            this.btnVisualStudioTemplates.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVisualStudioTemplates.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnVisualStudioTemplates.UseVisualStyleBackColor = true;
            this.btnVisualStudioTemplates.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(63, 21);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.Size = new System.Drawing.Size(84, 22);
            this.txtVersion.TabIndex = 23;
            // 
            // btnInstallTemplate
            // 
            this.btnInstallTemplate.Enabled = false;
            this.btnInstallTemplate.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInstallTemplate.Location = new System.Drawing.Point(153, 21);
            this.btnInstallTemplate.Name = "btnInstallTemplate";
            this.btnInstallTemplate.Size = new System.Drawing.Size(113, 23);
            this.btnInstallTemplate.TabIndex = 25;
            this.btnInstallTemplate.Tag = "InstallTemplate";
            this.btnInstallTemplate.Text = "Install template";
            this.btnInstallTemplate.UseVisualStyleBackColor = true;
            this.btnInstallTemplate.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // cboContentControls
            // 
            this.cboContentControls.FormattingEnabled = true;
            this.cboContentControls.Location = new System.Drawing.Point(264, 205);
            this.cboContentControls.Name = "cboContentControls";
            this.cboContentControls.Size = new System.Drawing.Size(304, 24);
            this.cboContentControls.TabIndex = 20;
            // 
            // btnContentControl
            // 
            this.btnContentControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnContentControl.Location = new System.Drawing.Point(20, 205);
            this.btnContentControl.Name = "btnContentControl";
            this.btnContentControl.Size = new System.Drawing.Size(238, 23);
            this.btnContentControl.TabIndex = 17;
            this.btnContentControl.Tag = "ContentControl";
            this.btnContentControl.Text = "Emulate WELVANIX content control click for tag =>";
            this.btnContentControl.UseVisualStyleBackColor = true;
            this.btnContentControl.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // btnContentTeamCpt
            // 
            this.btnContentTeamCpt.Font = new System.Drawing.Font("Wingdings 3", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnContentTeamCpt.Location = new System.Drawing.Point(556, 146);
            this.btnContentTeamCpt.Name = "btnContentTeamCpt";
            this.btnContentTeamCpt.Size = new System.Drawing.Size(20, 23);
            this.btnContentTeamCpt.TabIndex = 27;
            this.btnContentTeamCpt.Tag = "RunContentTeamCpt";
            this.btnContentTeamCpt.Text = "}";
            this.btnContentTeamCpt.UseVisualStyleBackColor = true;
            this.btnContentTeamCpt.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // btnRunTemplate
            // 
            this.btnRunTemplate.Font = new System.Drawing.Font("Wingdings 3", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnRunTemplate.Location = new System.Drawing.Point(556, 95);
            this.btnRunTemplate.Name = "btnRunTemplate";
            this.btnRunTemplate.Size = new System.Drawing.Size(20, 23);
            this.btnRunTemplate.TabIndex = 26;
            this.btnRunTemplate.Tag = "RunTechEnabledCpt";
            this.btnRunTemplate.Text = "}";
            this.btnRunTemplate.UseVisualStyleBackColor = true;
            this.btnRunTemplate.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // btnCoreTeamCpt
            // 
            this.btnCoreTeamCpt.Location = new System.Drawing.Point(577, 145);
            this.btnCoreTeamCpt.Name = "btnCoreTeamCpt";
            this.btnCoreTeamCpt.Size = new System.Drawing.Size(31, 23);
            this.btnCoreTeamCpt.TabIndex = 22;
            this.btnCoreTeamCpt.Tag = "ContentTeamCpt";
            this.btnCoreTeamCpt.Text = "...";
            this.btnCoreTeamCpt.UseVisualStyleBackColor = true;
            this.btnCoreTeamCpt.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // txtContentTeamCpt
            // 
            this.txtContentTeamCpt.Location = new System.Drawing.Point(9, 146);
            this.txtContentTeamCpt.Name = "txtContentTeamCpt";
            this.txtContentTeamCpt.Size = new System.Drawing.Size(548, 22);
            this.txtContentTeamCpt.TabIndex = 38;
            // 
            // btnLibraryToXml
            // 
            this.btnLibraryToXml.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLibraryToXml.Location = new System.Drawing.Point(614, 47);
            this.btnLibraryToXml.Name = "btnLibraryToXml";
            this.btnLibraryToXml.Size = new System.Drawing.Size(139, 23);
            this.btnLibraryToXml.TabIndex = 16;
            this.btnLibraryToXml.Tag = "LibraryToXml:MasterCpt";
            this.btnLibraryToXml.Text = "Library to XML";
            this.btnLibraryToXml.UseVisualStyleBackColor = true;
            this.btnLibraryToXml.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // btnTechEnabledCpt
            // 
            this.btnTechEnabledCpt.Location = new System.Drawing.Point(577, 95);
            this.btnTechEnabledCpt.Name = "btnTechEnabledCpt";
            this.btnTechEnabledCpt.Size = new System.Drawing.Size(29, 23);
            this.btnTechEnabledCpt.TabIndex = 14;
            this.btnTechEnabledCpt.Tag = "TechEnabledCpt";
            this.btnTechEnabledCpt.Text = "...";
            this.btnTechEnabledCpt.UseVisualStyleBackColor = true;
            this.btnTechEnabledCpt.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // txtTechEnabledCpt
            // 
            this.txtTechEnabledCpt.Location = new System.Drawing.Point(9, 96);
            this.txtTechEnabledCpt.Name = "txtTechEnabledCpt";
            this.txtTechEnabledCpt.Size = new System.Drawing.Size(548, 22);
            this.txtTechEnabledCpt.TabIndex = 13;
            this.txtTechEnabledCpt.DoubleClick += new System.EventHandler(this.TextBoxDoubleClick);
            // 
            // btnRefreshLibraryList
            // 
            this.btnRefreshLibraryList.Location = new System.Drawing.Point(3, 3);
            this.btnRefreshLibraryList.Name = "btnRefreshLibraryList";
            this.btnRefreshLibraryList.Size = new System.Drawing.Size(100, 23);
            this.btnRefreshLibraryList.TabIndex = 17;
            this.btnRefreshLibraryList.Tag = "RefreshLibraryList";
            this.btnRefreshLibraryList.Text = "Refresh List";
            this.btnRefreshLibraryList.UseVisualStyleBackColor = true;
            this.btnRefreshLibraryList.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 9);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.cptMainUserControl);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.btnRefreshLibraryList);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.txtContentArea);
            this.splitContainer1.Panel2.Controls.Add(this.gpbGenerateTemplates);
            this.splitContainer1.Panel2.Controls.Add(this.grpBoxInstructionalText);
            this.splitContainer1.Size = new System.Drawing.Size(1200, 850);
            this.splitContainer1.SplitterDistance = 405;
            this.splitContainer1.TabIndex = 19;
            // 
            // cptMainUserControl
            // 
            this.cptMainUserControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cptMainUserControl.Location = new System.Drawing.Point(4, 31);
            this.cptMainUserControl.Margin = new System.Windows.Forms.Padding(4);
            this.cptMainUserControl.Name = "cptMainUserControl";
            this.cptMainUserControl.Size = new System.Drawing.Size(397, 795);
            this.cptMainUserControl.TabIndex = 8;
            // 
            // gpbGenerateTemplates
            // 
            this.gpbGenerateTemplates.Controls.Add(this.chkOverrideInstructionalTextRemoval);
            this.gpbGenerateTemplates.Controls.Add(this.lblOpeningWord);
            this.gpbGenerateTemplates.Controls.Add(this.btnCreateUserCpt);
            this.gpbGenerateTemplates.Controls.Add(this.lblContentTeamCPT);
            this.gpbGenerateTemplates.Controls.Add(this.txtContentTeamCpt);
            this.gpbGenerateTemplates.Controls.Add(this.lblTechEnabled);
            this.gpbGenerateTemplates.Controls.Add(this.btnCptToXml);
            this.gpbGenerateTemplates.Controls.Add(this.btnXmlToWord);
            this.gpbGenerateTemplates.Controls.Add(this.lblMasterFile);
            this.gpbGenerateTemplates.Controls.Add(this.txtTechEnabledCpt);
            this.gpbGenerateTemplates.Controls.Add(this.btnRunMasterCpt);
            this.gpbGenerateTemplates.Controls.Add(this.btnTechEnabledCpt);
            this.gpbGenerateTemplates.Controls.Add(this.btnMasterCpt);
            this.gpbGenerateTemplates.Controls.Add(this.btnLibraryToXml);
            this.gpbGenerateTemplates.Controls.Add(this.txtMasterCptFileLocation);
            this.gpbGenerateTemplates.Controls.Add(this.btnCoreTeamCpt);
            this.gpbGenerateTemplates.Controls.Add(this.btnRunTemplate);
            this.gpbGenerateTemplates.Controls.Add(this.btnContentTeamCpt);
            this.gpbGenerateTemplates.Location = new System.Drawing.Point(19, 27);
            this.gpbGenerateTemplates.Name = "gpbGenerateTemplates";
            this.gpbGenerateTemplates.Size = new System.Drawing.Size(758, 181);
            this.gpbGenerateTemplates.TabIndex = 37;
            this.gpbGenerateTemplates.TabStop = false;
            this.gpbGenerateTemplates.Text = "Create templates from master";
            // 
            // chkOverrideInstructionalTextRemoval
            // 
            this.chkOverrideInstructionalTextRemoval.AutoSize = true;
            this.chkOverrideInstructionalTextRemoval.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOverrideInstructionalTextRemoval.Location = new System.Drawing.Point(614, 118);
            this.chkOverrideInstructionalTextRemoval.Name = "chkOverrideInstructionalTextRemoval";
            this.chkOverrideInstructionalTextRemoval.Size = new System.Drawing.Size(110, 17);
            this.chkOverrideInstructionalTextRemoval.TabIndex = 39;
            this.chkOverrideInstructionalTextRemoval.Text = "Do not remove IT";
            this.chkOverrideInstructionalTextRemoval.UseVisualStyleBackColor = true;
            // 
            // lblOpeningWord
            // 
            this.lblOpeningWord.AutoSize = true;
            this.lblOpeningWord.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpeningWord.ForeColor = System.Drawing.Color.Blue;
            this.lblOpeningWord.Location = new System.Drawing.Point(190, 26);
            this.lblOpeningWord.Name = "lblOpeningWord";
            this.lblOpeningWord.Size = new System.Drawing.Size(347, 20);
            this.lblOpeningWord.TabIndex = 38;
            this.lblOpeningWord.Text = "Set in code behind (OnEventAggregatorSet)...";
            this.lblOpeningWord.Visible = false;
            // 
            // btnCreateUserCpt
            // 
            this.btnCreateUserCpt.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreateUserCpt.Location = new System.Drawing.Point(614, 145);
            this.btnCreateUserCpt.Name = "btnCreateUserCpt";
            this.btnCreateUserCpt.Size = new System.Drawing.Size(139, 23);
            this.btnCreateUserCpt.TabIndex = 37;
            this.btnCreateUserCpt.Tag = "CreateUserCpt";
            this.btnCreateUserCpt.Text = "Create user CPT";
            this.btnCreateUserCpt.UseVisualStyleBackColor = true;
            this.btnCreateUserCpt.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // lblContentTeamCPT
            // 
            this.lblContentTeamCPT.AutoSize = true;
            this.lblContentTeamCPT.Location = new System.Drawing.Point(6, 129);
            this.lblContentTeamCPT.Name = "lblContentTeamCPT";
            this.lblContentTeamCPT.Size = new System.Drawing.Size(314, 17);
            this.lblContentTeamCPT.TabIndex = 36;
            this.lblContentTeamCPT.Text = "Create user/content team WELVANIX template location:";
            // 
            // lblTechEnabled
            // 
            this.lblTechEnabled.AutoSize = true;
            this.lblTechEnabled.Location = new System.Drawing.Point(6, 79);
            this.lblTechEnabled.Name = "lblTechEnabled";
            this.lblTechEnabled.Size = new System.Drawing.Size(283, 17);
            this.lblTechEnabled.TabIndex = 35;
            this.lblTechEnabled.Text = "Create tech-enabled WELVANIX template location:";
            // 
            // lblMasterFile
            // 
            this.lblMasterFile.AutoSize = true;
            this.lblMasterFile.Location = new System.Drawing.Point(6, 30);
            this.lblMasterFile.Name = "lblMasterFile";
            this.lblMasterFile.Size = new System.Drawing.Size(161, 17);
            this.lblMasterFile.TabIndex = 34;
            this.lblMasterFile.Text = "Master WELVANIX file location:";
            // 
            // btnRunMasterCpt
            // 
            this.btnRunMasterCpt.Font = new System.Drawing.Font("Wingdings 3", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnRunMasterCpt.Location = new System.Drawing.Point(556, 46);
            this.btnRunMasterCpt.Name = "btnRunMasterCpt";
            this.btnRunMasterCpt.Size = new System.Drawing.Size(20, 23);
            this.btnRunMasterCpt.TabIndex = 33;
            this.btnRunMasterCpt.Tag = "RunMasterCpt";
            this.btnRunMasterCpt.Text = "}";
            this.btnRunMasterCpt.UseVisualStyleBackColor = true;
            this.btnRunMasterCpt.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // btnMasterCpt
            // 
            this.btnMasterCpt.Location = new System.Drawing.Point(577, 46);
            this.btnMasterCpt.Name = "btnMasterCpt";
            this.btnMasterCpt.Size = new System.Drawing.Size(31, 23);
            this.btnMasterCpt.TabIndex = 32;
            this.btnMasterCpt.Tag = "MasterCpt";
            this.btnMasterCpt.Text = "...";
            this.btnMasterCpt.UseVisualStyleBackColor = true;
            this.btnMasterCpt.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // txtMasterCptFileLocation
            // 
            this.txtMasterCptFileLocation.Location = new System.Drawing.Point(9, 47);
            this.txtMasterCptFileLocation.Name = "txtMasterCptFileLocation";
            this.txtMasterCptFileLocation.Size = new System.Drawing.Size(548, 22);
            this.txtMasterCptFileLocation.TabIndex = 17;
            // 
            // CptTemplateUtilityShell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1203, 871);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "CptTemplateUtilityShell";
            this.Text = "WELVANIX Template Utility";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.grpBoxInstructionalText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.grpTemplate.ResumeLayout(false);
            this.grpTemplate.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.gpbGenerateTemplates.ResumeLayout(false);
            this.gpbGenerateTemplates.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion
    }
}
