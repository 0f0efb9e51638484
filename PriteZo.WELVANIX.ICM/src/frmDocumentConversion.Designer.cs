using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PriteZo.WELVANIX.ICM.Properties;

namespace PriteZo.WELVANIX.ICM
{
    partial class frmDocumentConversion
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmDocumentConversion));
            this.pnlBackground = new Panel();
            this.tblMain = new TableLayoutPanel();
            this.ucTitleBar = new PriteZo.WELVANIX.Framework.ClientControls.TitleBar();
            this.ucPageHead = new PriteZo.WELVANIX.Framework.ClientControls.PageHeading();
            this.tlpConversion = new TableLayoutPanel();
            this.lblConversionProfile = new Label();
            this.cbConversionProfiles = new ComboBox();
            this.txtResult = new TextBox();
            this.pnlButtons = new Panel();
            this.btnConvert = new Button();
            this.btnClose = new Button();
            this.ucPageFooter = new PriteZo.WELVANIX.Framework.ClientControls.PageFooter();
            this.pnlBackground.SuspendLayout();
            this.tblMain.SuspendLayout();
            ((ISupportInitialize)(this.ucTitleBar.CancelButton)).BeginInit();
            ((ISupportInitialize)(this.ucTitleBar.MinMaxButton)).BeginInit();
            this.tlpConversion.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.Controls.Add(this.tblMain);
            this.pnlBackground.BackColor = Color.Transparent;
            this.pnlBackground.Dock = DockStyle.Fill;
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.TabIndex = 0;
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.ucTitleBar, 0, 0);
            this.tblMain.Controls.Add(this.ucPageHead, 0, 1);
            this.tblMain.Controls.Add(this.tlpConversion, 0, 2);
            this.tblMain.Controls.Add(this.pnlButtons, 0, 3);
            this.tblMain.Controls.Add(this.ucPageFooter, 0, 4);
            this.tblMain.RowCount = 5;
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tblMain.BackColor = Color.Transparent;
            this.tblMain.Dock = DockStyle.Fill;
            this.tblMain.Name = "tblMain";
            this.tblMain.TabIndex = 1;
            // 
            // ucTitleBar
            // 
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
            this.ucTitleBar.Title.Text = "Document Conversion";
            this.ucTitleBar.Title.TextAlign = ContentAlignment.MiddleLeft;
            this.ucTitleBar.TitleMouseMoved += new MouseEventHandler(this.pnlTitle_MouseMove);
            this.ucTitleBar.Name = "ucTitleBar";
            this.ucTitleBar.TabIndex = 2;
            // 
            // ucPageHead
            // 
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
            this.ucPageHead.Title.Text = "Document Conversion";
            this.ucPageHead.Title.TextAlign = ContentAlignment.MiddleLeft;
            this.ucPageHead.Name = "ucPageHead";
            this.ucPageHead.TabIndex = 3;
            // 
            // tlpConversion
            // 
            this.tlpConversion.ColumnCount = 3;
            this.tlpConversion.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            this.tlpConversion.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpConversion.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tlpConversion.Controls.Add(this.lblConversionProfile, 0, 0);
            this.tlpConversion.Controls.Add(this.cbConversionProfiles, 1, 0);
            this.tlpConversion.Controls.Add(this.txtResult, 1, 1);
            this.tlpConversion.RowCount = 2;
            this.tlpConversion.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpConversion.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpConversion.Dock = DockStyle.Fill;
            this.tlpConversion.Name = "tlpConversion";
            this.tlpConversion.TabIndex = 4;
            // 
            // lblConversionProfile
            // 
            this.lblConversionProfile.Anchor = AnchorStyles.Right;
            this.lblConversionProfile.AutoSize = true;
            this.lblConversionProfile.Font = new Font("Segoe UI", 8.25F);
            this.lblConversionProfile.Text = "Conversion &Profile*:";
            this.lblConversionProfile.Name = "lblConversionProfile";
            this.lblConversionProfile.TabIndex = 5;
            // 
            // cbConversionProfiles
            // 
            this.cbConversionProfiles.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbConversionProfiles.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbConversionProfiles.Font = new Font("Segoe UI", 8.25F);
            this.cbConversionProfiles.FormattingEnabled = true;
            this.cbConversionProfiles.Name = "cbConversionProfiles";
            this.cbConversionProfiles.TabIndex = 6;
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
            this.txtResult.TabIndex = 7;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnConvert);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = DockStyle.Fill;
            this.pnlButtons.Margin = new Padding(0);
            this.pnlButtons.Size = new Size(600, 35);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.TabIndex = 8;
            // 
            // btnConvert
            // 
            this.btnConvert.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnConvert.BackColor = Color.Transparent;
            this.btnConvert.FlatStyle = FlatStyle.Flat;
            this.btnConvert.Font = new Font("Segoe UI", 8.25F);
            this.btnConvert.Image = Resources.DocumentConversion_16x16;
            this.btnConvert.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnConvert.Location = new Point(437, 5);
            this.btnConvert.Size = new Size(75, 25);
            this.btnConvert.Text = "&Convert";
            this.btnConvert.TextAlign = ContentAlignment.MiddleRight;
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.TabIndex = 9;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Segoe UI", 8.25F);
            this.btnClose.Image = Resources.close_16x16;
            this.btnClose.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnClose.Location = new Point(518, 5);
            this.btnClose.Size = new Size(75, 25);
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = ContentAlignment.MiddleRight;
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 10;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ucPageFooter
            // 
            this.ucPageFooter.BackColor = Color.Transparent;
            this.ucPageFooter.Dock = DockStyle.Fill;
            this.ucPageFooter.Font = new Font("Verdana", 6.75F);
            this.ucPageFooter.TabStop = false;
            this.ucPageFooter.Name = "ucPageFooter";
            this.ucPageFooter.TabIndex = 11;
            // 
            // frmDocumentConversion
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlBackground);
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(600, 360);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Document Conversion";
            this.Name = "frmDocumentConversion";
            this.Load += new System.EventHandler(this.frmDocumentConversion_Load);
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.tlpConversion.ResumeLayout(false);
            this.tlpConversion.PerformLayout();
            ((ISupportInitialize)(this.ucTitleBar.CancelButton)).EndInit();
            ((ISupportInitialize)(this.ucTitleBar.MinMaxButton)).EndInit();
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.pnlBackground.ResumeLayout(false);
            this.pnlBackground.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlBackground;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        public PriteZo.WELVANIX.Framework.ClientControls.TitleBar ucTitleBar;
        public PriteZo.WELVANIX.Framework.ClientControls.PageHeading ucPageHead;
        private System.Windows.Forms.TableLayoutPanel tlpConversion;
        private System.Windows.Forms.Label lblConversionProfile;
        private System.Windows.Forms.ComboBox cbConversionProfiles;
        private System.Windows.Forms.TextBox txtResult;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.Button btnClose;
        public PriteZo.WELVANIX.Framework.ClientControls.PageFooter ucPageFooter;
    }
}
