namespace PriteZo.WELVANIX.ICM
{
    partial class frmVariableSet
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVariableSet));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ucTitleBar = new PriteZo.WELVANIX.Framework.ClientControls.TitleBar();
            this.ucPageHeading = new PriteZo.WELVANIX.Framework.ClientControls.PageHeading();
            this.tlpBasicInformation = new System.Windows.Forms.TableLayoutPanel();
            this.lblDescription = new System.Windows.Forms.Label();
            this.cbIsActive = new System.Windows.Forms.CheckBox();
            this.lblIsActive = new System.Windows.Forms.Label();
            this.lblDisplayName = new System.Windows.Forms.Label();
            this.lblDataType = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtDisplayName = new System.Windows.Forms.TextBox();
            this.pnlName = new System.Windows.Forms.Panel();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.clbVariableList = new System.Windows.Forms.CheckedListBox();
            this.lblIsDeleteVariableSet = new System.Windows.Forms.Label();
            this.cbIsDeleteVariableSet = new System.Windows.Forms.CheckBox();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.ucPageFooter = new PriteZo.WELVANIX.Framework.ClientControls.PageFooter();
            this.ttVariableSet = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.CancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.MinMaxButton)).BeginInit();
            this.tlpBasicInformation.SuspendLayout();
            this.pnlName.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(567, 410);
            this.panel1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.ucTitleBar, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ucPageHeading, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tlpBasicInformation, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlButtons, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.ucPageFooter, 0, 4);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 266F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(565, 409);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // ucTitleBar
            // 
            this.ucTitleBar.BackColor = System.Drawing.Color.DimGray;
            this.ucTitleBar.CancelButton.Location = new System.Drawing.Point(546, 3);
            this.ucTitleBar.CancelButton.Name = "pbnExit";
            this.ucTitleBar.CancelButton.Size = new System.Drawing.Size(18, 19);
            this.ucTitleBar.CancelButton.TabIndex = 2;
            this.ucTitleBar.CancelButton.TabStop = false;
            this.ucTitleBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTitleBar.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.ucTitleBar.Location = new System.Drawing.Point(0, 0);
            this.ucTitleBar.Margin = new System.Windows.Forms.Padding(0);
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
            this.ucTitleBar.Size = new System.Drawing.Size(567, 25);
            this.ucTitleBar.TabIndex = 9;
            this.ucTitleBar.TabStop = false;
            this.ucTitleBar.Title.AutoSize = true;
            this.ucTitleBar.Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTitleBar.Title.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.ucTitleBar.Title.ForeColor = System.Drawing.Color.White;
            this.ucTitleBar.Title.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ucTitleBar.Title.Location = new System.Drawing.Point(23, 0);
            this.ucTitleBar.Title.Name = "lblTitle";
            this.ucTitleBar.Title.Size = new System.Drawing.Size(497, 25);
            this.ucTitleBar.Title.TabIndex = 0;
            this.ucTitleBar.Title.Text = "Variable Set";
            this.ucTitleBar.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucTitleBar.TitleMouseMoved += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseMove);
            // 
            // ucPageHeading
            // 
            this.ucPageHeading.BackColor = System.Drawing.Color.White;
            this.ucPageHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPageHeading.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.ucPageHeading.ForeColor = System.Drawing.Color.SteelBlue;
            this.ucPageHeading.LabelName = "";
            this.ucPageHeading.LabelValue = "";
            this.ucPageHeading.Location = new System.Drawing.Point(0, 25);
            this.ucPageHeading.Margin = new System.Windows.Forms.Padding(0);
            this.ucPageHeading.Name = "ucPageHeading";
            this.ucPageHeading.Size = new System.Drawing.Size(567, 50);
            this.ucPageHeading.TabIndex = 1;
            this.ucPageHeading.TabStop = false;
            this.ucPageHeading.Title.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ucPageHeading.Title.AutoSize = true;
            this.ucPageHeading.Title.Font = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Bold);
            this.ucPageHeading.Title.Location = new System.Drawing.Point(42, 6);
            this.ucPageHeading.Title.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.ucPageHeading.Title.Name = "lblTitle";
            this.ucPageHeading.Title.Size = new System.Drawing.Size(220, 26);
            this.ucPageHeading.Title.TabIndex = 1;
            this.ucPageHeading.Title.Text = "Add Variable Set";
            this.ucPageHeading.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlpBasicInformation
            // 
            this.tlpBasicInformation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpBasicInformation.ColumnCount = 2;
            this.tlpBasicInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpBasicInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBasicInformation.Controls.Add(this.lblDescription, 0, 5);
            this.tlpBasicInformation.Controls.Add(this.cbIsActive, 1, 3);
            this.tlpBasicInformation.Controls.Add(this.lblIsActive, 0, 3);
            this.tlpBasicInformation.Controls.Add(this.lblDisplayName, 0, 0);
            this.tlpBasicInformation.Controls.Add(this.lblDataType, 0, 2);
            this.tlpBasicInformation.Controls.Add(this.lblName, 0, 1);
            this.tlpBasicInformation.Controls.Add(this.txtDisplayName, 1, 0);
            this.tlpBasicInformation.Controls.Add(this.pnlName, 1, 1);
            this.tlpBasicInformation.Controls.Add(this.txtDescription, 1, 2);
            this.tlpBasicInformation.Controls.Add(this.clbVariableList, 1, 5);
            this.tlpBasicInformation.Controls.Add(this.lblIsDeleteVariableSet, 0, 4);
            this.tlpBasicInformation.Controls.Add(this.cbIsDeleteVariableSet, 1, 4);
            this.tlpBasicInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBasicInformation.Location = new System.Drawing.Point(3, 78);
            this.tlpBasicInformation.Name = "tlpBasicInformation";
            this.tlpBasicInformation.RowCount = 6;
            this.tlpBasicInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBasicInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBasicInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBasicInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBasicInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBasicInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBasicInformation.Size = new System.Drawing.Size(561, 260);
            this.tlpBasicInformation.TabIndex = 8;
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescription.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDescription.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDescription.Location = new System.Drawing.Point(28, 165);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(109, 17);
            this.lblDescription.TabIndex = 12;
            this.lblDescription.Text = "&Variable (s):";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbIsActive
            // 
            this.cbIsActive.AutoSize = true;
            this.cbIsActive.Checked = true;
            this.cbIsActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIsActive.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.cbIsActive.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbIsActive.Location = new System.Drawing.Point(143, 122);
            this.cbIsActive.Name = "cbIsActive";
            this.cbIsActive.Size = new System.Drawing.Size(56, 17);
            this.cbIsActive.TabIndex = 3;
            this.cbIsActive.Text = "&Active";
            this.cbIsActive.UseVisualStyleBackColor = true;
            // 
            // lblIsActive
            // 
            this.lblIsActive.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblIsActive.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblIsActive.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblIsActive.Location = new System.Drawing.Point(28, 122);
            this.lblIsActive.Name = "lblIsActive";
            this.lblIsActive.Size = new System.Drawing.Size(109, 17);
            this.lblIsActive.TabIndex = 10;
            this.lblIsActive.Text = "&Is Active:";
            this.lblIsActive.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDisplayName
            // 
            this.lblDisplayName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDisplayName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDisplayName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDisplayName.Location = new System.Drawing.Point(28, 5);
            this.lblDisplayName.Name = "lblDisplayName";
            this.lblDisplayName.Size = new System.Drawing.Size(109, 17);
            this.lblDisplayName.TabIndex = 0;
            this.lblDisplayName.Text = "&Display Name*:";
            this.lblDisplayName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDataType
            // 
            this.lblDataType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDataType.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblDataType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDataType.Location = new System.Drawing.Point(28, 56);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(109, 19);
            this.lblDataType.TabIndex = 5;
            this.lblDataType.Text = "&Description:";
            this.lblDataType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblName.Location = new System.Drawing.Point(28, 33);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(109, 17);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "&Name*:";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtDisplayName
            // 
            this.txtDisplayName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDisplayName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.txtDisplayName.Location = new System.Drawing.Point(143, 3);
            this.txtDisplayName.MaxLength = 64;
            this.txtDisplayName.Name = "txtDisplayName";
            this.txtDisplayName.Size = new System.Drawing.Size(290, 22);
            this.txtDisplayName.TabIndex = 1;
            this.txtDisplayName.Leave += new System.EventHandler(this.txtDisplayName_Leave);
            // 
            // pnlName
            // 
            this.pnlName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlName.Controls.Add(this.txtName);
            this.pnlName.Location = new System.Drawing.Point(140, 28);
            this.pnlName.Margin = new System.Windows.Forms.Padding(0);
            this.pnlName.Name = "pnlName";
            this.pnlName.Size = new System.Drawing.Size(421, 28);
            this.pnlName.TabIndex = 4;
            // 
            // txtName
            // 
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.txtName.Location = new System.Drawing.Point(3, 3);
            this.txtName.MaxLength = 64;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(290, 22);
            this.txtName.TabIndex = 0;
            this.txtName.TabStop = false;
            this.txtName.Leave += new System.EventHandler(this.txtName_Leave);
            // 
            // txtDescription
            // 
            this.txtDescription.AllowDrop = true;
            this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescription.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.txtDescription.Location = new System.Drawing.Point(143, 59);
            this.txtDescription.MaxLength = 1024;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(290, 57);
            this.txtDescription.TabIndex = 2;
            // 
            // clbVariableList
            // 
            this.clbVariableList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clbVariableList.CheckOnClick = true;
            this.clbVariableList.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clbVariableList.FormattingEnabled = true;
            this.clbVariableList.HorizontalScrollbar = true;
            this.clbVariableList.Location = new System.Drawing.Point(143, 168);
            this.clbVariableList.Name = "clbVariableList";
            this.clbVariableList.Size = new System.Drawing.Size(400, 87);
            this.clbVariableList.TabIndex = 5;
            // 
            // lblIsDeleteVariableSet
            // 
            this.lblIsDeleteVariableSet.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblIsDeleteVariableSet.AutoSize = true;
            this.lblIsDeleteVariableSet.Location = new System.Drawing.Point(13, 147);
            this.lblIsDeleteVariableSet.Name = "lblIsDeleteVariableSet";
            this.lblIsDeleteVariableSet.Size = new System.Drawing.Size(124, 13);
            this.lblIsDeleteVariableSet.TabIndex = 13;
            this.lblIsDeleteVariableSet.Text = "&Delete Variable as a Set:";
            this.lblIsDeleteVariableSet.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbIsDeleteVariableSet
            // 
            this.cbIsDeleteVariableSet.AutoSize = true;
            this.cbIsDeleteVariableSet.Checked = true;
            this.cbIsDeleteVariableSet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIsDeleteVariableSet.Location = new System.Drawing.Point(143, 145);
            this.cbIsDeleteVariableSet.Name = "cbIsDeleteVariableSet";
            this.cbIsDeleteVariableSet.Size = new System.Drawing.Size(57, 17);
            this.cbIsDeleteVariableSet.TabIndex = 4;
            this.cbIsDeleteVariableSet.Text = "&Delete";
            this.cbIsDeleteVariableSet.UseVisualStyleBackColor = true;
            // 
            // pnlButtons
            // 
            this.pnlButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Controls.Add(this.btnExit);
            this.pnlButtons.Location = new System.Drawing.Point(3, 341);
            this.pnlButtons.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(561, 30);
            this.pnlButtons.TabIndex = 7;
            // 
            // btnSave
            // 
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSave.Image = global::PriteZo.WELVANIX.ICM.Properties.Resources.save_16xLG;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSave.Location = new System.Drawing.Point(401, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 25);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "&Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnExit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExit.Image = global::PriteZo.WELVANIX.ICM.Properties.Resources.close_16x16;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnExit.Location = new System.Drawing.Point(477, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(70, 25);
            this.btnExit.TabIndex = 7;
            this.btnExit.Text = "E&xit";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // ucPageFooter
            // 
            this.ucPageFooter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucPageFooter.BackColor = System.Drawing.Color.Transparent;
            this.ucPageFooter.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.ucPageFooter.Location = new System.Drawing.Point(3, 374);
            this.ucPageFooter.Name = "ucPageFooter";
            this.ucPageFooter.Size = new System.Drawing.Size(561, 35);
            this.ucPageFooter.TabIndex = 2;
            this.ucPageFooter.TabStop = false;
            // 
            // frmVariableSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(567, 410);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVariableSet";
            this.Text = "frmVariableSet";
            this.Load += new System.EventHandler(this.frmVariableSet_Load);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.CancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.MinMaxButton)).EndInit();
            this.tlpBasicInformation.ResumeLayout(false);
            this.tlpBasicInformation.PerformLayout();
            this.pnlName.ResumeLayout(false);
            this.pnlName.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tlpBasicInformation;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.CheckBox cbIsActive;
        private System.Windows.Forms.Label lblIsActive;
        private System.Windows.Forms.Label lblDisplayName;
        private System.Windows.Forms.Label lblDataType;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtDisplayName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.CheckedListBox clbVariableList;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
        public PriteZo.WELVANIX.Framework.ClientControls.PageHeading ucPageHeading;
        public PriteZo.WELVANIX.Framework.ClientControls.PageFooter ucPageFooter;
        private System.Windows.Forms.ToolTip ttVariableSet;
        public PriteZo.WELVANIX.Framework.ClientControls.TitleBar ucTitleBar;
        private System.Windows.Forms.Panel pnlName;
        private System.Windows.Forms.Label lblIsDeleteVariableSet;
        private System.Windows.Forms.CheckBox cbIsDeleteVariableSet;
    }
}
