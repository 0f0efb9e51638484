namespace PriteZo.WELVANIX.ICM
{
    partial class frmExportData
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExportData));
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.ucPageHead = new PriteZo.WELVANIX.Framework.ClientControls.PageHeading();
            this.ucTitleBar = new PriteZo.WELVANIX.Framework.ClientControls.TitleBar();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlExport = new System.Windows.Forms.Panel();
            this.cbIncludeFormatting = new System.Windows.Forms.CheckBox();
            this.cbOverwriteExistingFile = new System.Windows.Forms.CheckBox();
            this.cbSchema = new System.Windows.Forms.ComboBox();
            this.lblSelectNamespace = new System.Windows.Forms.Label();
            this.btnXSLTFile = new System.Windows.Forms.Button();
            this.btnLocationToSave = new System.Windows.Forms.Button();
            this.txtXSLTFilePath = new System.Windows.Forms.TextBox();
            this.txtLocationToSave = new System.Windows.Forms.TextBox();
            this.lblXSLTFile = new System.Windows.Forms.Label();
            this.lblLocationToSave = new System.Windows.Forms.Label();
            this.ucPageFooter = new PriteZo.WELVANIX.Framework.ClientControls.PageFooter();
            this.ttComboBoxItem = new System.Windows.Forms.ToolTip(this.components);
            this.pnlBackground.SuspendLayout();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.CancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.MinMaxButton)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.pnlExport.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.AutoSize = true;
            this.pnlBackground.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlBackground.BackColor = System.Drawing.Color.Transparent;
            this.pnlBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBackground.Controls.Add(this.tlpMain);
            this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground.Location = new System.Drawing.Point(1, 1);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(529, 283);
            this.pnlBackground.TabIndex = 0;
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.Controls.Add(this.ucPageHead, 0, 1);
            this.tlpMain.Controls.Add(this.ucTitleBar, 0, 0);
            this.tlpMain.Controls.Add(this.pnlButtons, 0, 3);
            this.tlpMain.Controls.Add(this.pnlExport, 0, 2);
            this.tlpMain.Controls.Add(this.ucPageFooter, 0, 4);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 5;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(527, 281);
            this.tlpMain.TabIndex = 0;
            // 
            // ucPageHead
            // 
            this.ucPageHead.AutoSize = true;
            this.ucPageHead.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucPageHead.BackColor = System.Drawing.Color.White;
            this.ucPageHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPageHead.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.ucPageHead.ForeColor = System.Drawing.Color.SteelBlue;
            this.ucPageHead.Location = new System.Drawing.Point(0, 25);
            this.ucPageHead.Margin = new System.Windows.Forms.Padding(0);
            this.ucPageHead.Name = "ucPageHead";
            this.ucPageHead.Padding = new System.Windows.Forms.Padding(1);
            this.ucPageHead.Size = new System.Drawing.Size(527, 50);
            this.ucPageHead.TabIndex = 6;
            // 
            // ucPageHead.lblTitle
            // 
            this.ucPageHead.Title.AutoSize = true;
            this.ucPageHead.Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPageHead.Title.Font = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Bold);
            this.ucPageHead.Title.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ucPageHead.Title.Location = new System.Drawing.Point(42, 4);
            this.ucPageHead.Title.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.ucPageHead.Title.Name = "lblTitle";
            this.ucPageHead.Title.Size = new System.Drawing.Size(159, 34);
            this.ucPageHead.Title.TabIndex = 1;
            this.ucPageHead.Title.Text = "Export Data";
            this.ucPageHead.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucTitleBar
            // 
            this.ucTitleBar.AutoSize = true;
            this.ucTitleBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucTitleBar.BackColor = System.Drawing.Color.DimGray;
            // 
            // ucTitleBar.pbnExit
            // 
            this.ucTitleBar.CancelButton.Location = new System.Drawing.Point(506, 3);
            this.ucTitleBar.CancelButton.Name = "pbnExit";
            this.ucTitleBar.CancelButton.Size = new System.Drawing.Size(18, 19);
            this.ucTitleBar.CancelButton.TabIndex = 2;
            this.ucTitleBar.CancelButton.TabStop = false;
            this.ucTitleBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTitleBar.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.ucTitleBar.Location = new System.Drawing.Point(0, 0);
            this.ucTitleBar.Margin = new System.Windows.Forms.Padding(0);
            // 
            // ucTitleBar.pbMaxMinWindow
            // 
            this.ucTitleBar.MinMaxButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucTitleBar.MinMaxButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTitleBar.MinMaxButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.ucTitleBar.MinMaxButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.ucTitleBar.MinMaxButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ucTitleBar.MinMaxButton.Location = new System.Drawing.Point(496, 0);
            this.ucTitleBar.MinMaxButton.Margin = new System.Windows.Forms.Padding(0);
            this.ucTitleBar.MinMaxButton.Name = "pbMaxMinWindow";
            this.ucTitleBar.MinMaxButton.Size = new System.Drawing.Size(20, 24);
            this.ucTitleBar.MinMaxButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ucTitleBar.MinMaxButton.TabIndex = 1;
            this.ucTitleBar.MinMaxButton.TabStop = false;
            this.ucTitleBar.MinMaxButton.Visible = false;
            this.ucTitleBar.Name = "ucTitleBar";
            this.ucTitleBar.Size = new System.Drawing.Size(527, 25);
            this.ucTitleBar.TabIndex = 5;
            // 
            // ucTitleBar.lblTitle
            // 
            this.ucTitleBar.Title.AutoSize = true;
            this.ucTitleBar.Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTitleBar.Title.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.ucTitleBar.Title.ForeColor = System.Drawing.Color.White;
            this.ucTitleBar.Title.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ucTitleBar.Title.Location = new System.Drawing.Point(23, 0);
            this.ucTitleBar.Title.Name = "lblTitle";
            this.ucTitleBar.Title.Size = new System.Drawing.Size(457, 25);
            this.ucTitleBar.Title.TabIndex = 0;
            this.ucTitleBar.Title.Text = "Export Data";
            this.ucTitleBar.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucTitleBar.TitleMouseMoved += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseMove);
            // 
            // pnlButtons
            // 
            this.pnlButtons.AutoSize = true;
            this.pnlButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlButtons.Controls.Add(this.btnDelete);
            this.pnlButtons.Controls.Add(this.btnExport);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtons.Location = new System.Drawing.Point(3, 215);
            this.pnlButtons.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(521, 31);
            this.pnlButtons.TabIndex = 7;
            // 
            // btnDelete
            // 
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDelete.Image = global::PriteZo.WELVANIX.ICM.Properties.Resources.Delete_16xMD;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDelete.Location = new System.Drawing.Point(9, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(70, 25);
            this.btnDelete.TabIndex = 10;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnExport
            // 
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnExport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExport.Image = global::PriteZo.WELVANIX.ICM.Properties.Resources.save_16xLG;
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnExport.Location = new System.Drawing.Point(348, 3);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(70, 25);
            this.btnExport.TabIndex = 11;
            this.btnExport.Text = "&Export";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClose.Image = global::PriteZo.WELVANIX.ICM.Properties.Resources.close_16x16;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClose.Location = new System.Drawing.Point(433, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 25);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlExport
            // 
            this.pnlExport.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlExport.Controls.Add(this.cbIncludeFormatting);
            this.pnlExport.Controls.Add(this.cbOverwriteExistingFile);
            this.pnlExport.Controls.Add(this.cbSchema);
            this.pnlExport.Controls.Add(this.lblSelectNamespace);
            this.pnlExport.Controls.Add(this.btnXSLTFile);
            this.pnlExport.Controls.Add(this.btnLocationToSave);
            this.pnlExport.Controls.Add(this.txtXSLTFilePath);
            this.pnlExport.Controls.Add(this.txtLocationToSave);
            this.pnlExport.Controls.Add(this.lblXSLTFile);
            this.pnlExport.Controls.Add(this.lblLocationToSave);
            this.pnlExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExport.Location = new System.Drawing.Point(3, 78);
            this.pnlExport.Name = "pnlExport";
            this.pnlExport.Size = new System.Drawing.Size(521, 134);
            this.pnlExport.TabIndex = 8;
            // 
            // cbIncludeFormatting
            // 
            this.cbIncludeFormatting.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.cbIncludeFormatting.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbIncludeFormatting.Location = new System.Drawing.Point(174, 114);
            this.cbIncludeFormatting.Name = "cbIncludeFormatting";
            this.cbIncludeFormatting.Size = new System.Drawing.Size(290, 17);
            this.cbIncludeFormatting.TabIndex = 9;
            this.cbIncludeFormatting.Text = "Include &Word Formatting";
            this.cbIncludeFormatting.UseVisualStyleBackColor = true;
            // 
            // cbOverwriteExistingFile
            // 
            this.cbOverwriteExistingFile.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.cbOverwriteExistingFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbOverwriteExistingFile.Location = new System.Drawing.Point(174, 67);
            this.cbOverwriteExistingFile.Name = "cbOverwriteExistingFile";
            this.cbOverwriteExistingFile.Size = new System.Drawing.Size(290, 17);
            this.cbOverwriteExistingFile.TabIndex = 5;
            this.cbOverwriteExistingFile.Text = "&Overwrite Existing File";
            this.cbOverwriteExistingFile.UseVisualStyleBackColor = true;
            // 
            // cbSchema
            // 
            this.cbSchema.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSchema.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.cbSchema.FormattingEnabled = true;
            this.cbSchema.Location = new System.Drawing.Point(174, 12);
            this.cbSchema.Name = "cbSchema";
            this.cbSchema.Size = new System.Drawing.Size(290, 21);
            this.cbSchema.TabIndex = 1;
            this.cbSchema.SelectedIndexChanged += new System.EventHandler(this.cbSchema_SelectedIndexChanged);
            this.cbSchema.MouseHover += new System.EventHandler(this.cbSchema_MouseHover);
            // 
            // lblSelectNamespace
            // 
            this.lblSelectNamespace.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblSelectNamespace.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblSelectNamespace.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSelectNamespace.Location = new System.Drawing.Point(9, 12);
            this.lblSelectNamespace.Name = "lblSelectNamespace";
            this.lblSelectNamespace.Size = new System.Drawing.Size(162, 17);
            this.lblSelectNamespace.TabIndex = 0;
            this.lblSelectNamespace.Text = "T&ype of Export:";
            this.lblSelectNamespace.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnXSLTFile
            // 
            this.btnXSLTFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnXSLTFile.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.btnXSLTFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnXSLTFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnXSLTFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnXSLTFile.Location = new System.Drawing.Point(471, 89);
            this.btnXSLTFile.Name = "btnXSLTFile";
            this.btnXSLTFile.Size = new System.Drawing.Size(32, 20);
            this.btnXSLTFile.TabIndex = 8;
            this.btnXSLTFile.Text = "..";
            this.btnXSLTFile.UseVisualStyleBackColor = false;
            this.btnXSLTFile.Click += new System.EventHandler(this.btnXSLTFile_Click);
            // 
            // btnLocationToSave
            // 
            this.btnLocationToSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLocationToSave.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.btnLocationToSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLocationToSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLocationToSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnLocationToSave.Location = new System.Drawing.Point(471, 41);
            this.btnLocationToSave.Name = "btnLocationToSave";
            this.btnLocationToSave.Size = new System.Drawing.Size(32, 20);
            this.btnLocationToSave.TabIndex = 4;
            this.btnLocationToSave.Text = "..";
            this.btnLocationToSave.UseVisualStyleBackColor = false;
            this.btnLocationToSave.Click += new System.EventHandler(this.btnLocationToSave_Click);
            // 
            // txtXSLTFilePath
            // 
            this.txtXSLTFilePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtXSLTFilePath.Location = new System.Drawing.Point(174, 89);
            this.txtXSLTFilePath.Name = "txtXSLTFilePath";
            this.txtXSLTFilePath.Size = new System.Drawing.Size(290, 20);
            this.txtXSLTFilePath.TabIndex = 7;
            // 
            // txtLocationToSave
            // 
            this.txtLocationToSave.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLocationToSave.Location = new System.Drawing.Point(174, 41);
            this.txtLocationToSave.Name = "txtLocationToSave";
            this.txtLocationToSave.Size = new System.Drawing.Size(290, 20);
            this.txtLocationToSave.TabIndex = 3;
            // 
            // lblXSLTFile
            // 
            this.lblXSLTFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblXSLTFile.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblXSLTFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblXSLTFile.Location = new System.Drawing.Point(6, 89);
            this.lblXSLTFile.Name = "lblXSLTFile";
            this.lblXSLTFile.Size = new System.Drawing.Size(167, 17);
            this.lblXSLTFile.TabIndex = 6;
            this.lblXSLTFile.Text = "&Transformation XSLT File:";
            this.lblXSLTFile.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblLocationToSave
            // 
            this.lblLocationToSave.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblLocationToSave.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblLocationToSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLocationToSave.Location = new System.Drawing.Point(9, 41);
            this.lblLocationToSave.Name = "lblLocationToSave";
            this.lblLocationToSave.Size = new System.Drawing.Size(162, 17);
            this.lblLocationToSave.TabIndex = 2;
            this.lblLocationToSave.Text = "&Location to Save:";
            this.lblLocationToSave.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ucPageFooter
            // 
            this.ucPageFooter.AutoSize = true;
            this.ucPageFooter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucPageFooter.BackColor = System.Drawing.Color.Transparent;
            this.ucPageFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPageFooter.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.ucPageFooter.Location = new System.Drawing.Point(3, 246);
            this.ucPageFooter.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ucPageFooter.Name = "ucPageFooter";
            this.ucPageFooter.Size = new System.Drawing.Size(521, 32);
            this.ucPageFooter.TabIndex = 9;
            // 
            // frmExportData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(531, 285);
            this.Controls.Add(this.pnlBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmExportData";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Load += new System.EventHandler(this.frmExportData_Load);
            this.pnlBackground.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.CancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.MinMaxButton)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.pnlExport.ResumeLayout(false);
            this.pnlExport.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlBackground;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        public PriteZo.WELVANIX.Framework.ClientControls.PageHeading ucPageHead;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel pnlExport;
        private System.Windows.Forms.Label lblXSLTFile;
        private System.Windows.Forms.Label lblLocationToSave;
        private System.Windows.Forms.TextBox txtXSLTFilePath;
        private System.Windows.Forms.TextBox txtLocationToSave;
        private System.Windows.Forms.Button btnXSLTFile;
        private System.Windows.Forms.Button btnLocationToSave;
        private PriteZo.WELVANIX.Framework.ClientControls.PageFooter ucPageFooter;
        private System.Windows.Forms.Label lblSelectNamespace;
        private System.Windows.Forms.ComboBox cbSchema;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ToolTip ttComboBoxItem;
        private System.Windows.Forms.CheckBox cbOverwriteExistingFile;
        private System.Windows.Forms.CheckBox cbIncludeFormatting;
        public PriteZo.WELVANIX.Framework.ClientControls.TitleBar ucTitleBar;
    }
}
