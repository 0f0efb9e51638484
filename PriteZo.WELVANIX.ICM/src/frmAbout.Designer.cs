using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PriteZo.WELVANIX.ICM.Properties;

namespace PriteZo.WELVANIX.ICM
{
    partial class frmAbout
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAbout));
            this.pnlBackground = new Panel();
            this.tblMain = new TableLayoutPanel();
            this.ucTitleBar = new PriteZo.WELVANIX.Framework.ClientControls.TitleBar();
            this.ucPageHeading = new PriteZo.WELVANIX.Framework.ClientControls.PageHeading();
            this.tlpAbout = new TableLayoutPanel();
            this.lblProduct = new Label();
            this.lblProductValue = new Label();
            this.lblVersion = new Label();
            this.lblVersionValue = new Label();
            this.cbConvertRemoveMoveNext = new CheckBox();
            this.pnlButtons = new Panel();
            this.btnClose = new Button();
            this.ucPageFooter = new PriteZo.WELVANIX.Framework.ClientControls.PageFooter();
            this.pnlBackground.SuspendLayout();
            this.tblMain.SuspendLayout();
            ((ISupportInitialize)(this.ucTitleBar.CancelButton)).BeginInit();
            ((ISupportInitialize)(this.ucTitleBar.MinMaxButton)).BeginInit();
            this.tlpAbout.SuspendLayout();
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
            this.tblMain.Controls.Add(this.ucPageHeading, 0, 1);
            this.tblMain.Controls.Add(this.tlpAbout, 0, 2);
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
            this.ucTitleBar.Title.Text = "About";
            this.ucTitleBar.Title.TextAlign = ContentAlignment.MiddleLeft;
            this.ucTitleBar.TitleMouseMoved += new MouseEventHandler(this.pnlTitle_MouseMove);
            this.ucTitleBar.Name = "ucTitleBar";
            this.ucTitleBar.TabIndex = 2;
            // 
            // ucPageHeading
            // 
            this.ucPageHeading.BackColor = Color.White;
            this.ucPageHeading.Dock = DockStyle.Fill;
            this.ucPageHeading.Font = new Font("Verdana", 6.75F);
            this.ucPageHeading.ForeColor = Color.SteelBlue;
            this.ucPageHeading.LabelName = "";
            this.ucPageHeading.LabelValue = "";
            this.ucPageHeading.Margin = new Padding(0);
            this.ucPageHeading.TabStop = false;
            this.ucPageHeading.Title.Anchor = AnchorStyles.Left;
            this.ucPageHeading.Title.AutoSize = true;
            this.ucPageHeading.Title.Font = new Font("Verdana", 12F, FontStyle.Bold);
            this.ucPageHeading.Title.Margin = new Padding(0, 4, 0, 0);
            this.ucPageHeading.Title.Name = "lblTitle";
            this.ucPageHeading.Title.TabIndex = 1;
            this.ucPageHeading.Title.Text = "About";
            this.ucPageHeading.Title.TextAlign = ContentAlignment.MiddleLeft;
            this.ucPageHeading.Name = "ucPageHeading";
            this.ucPageHeading.TabIndex = 3;
            // 
            // tlpAbout
            // 
            this.tlpAbout.ColumnCount = 2;
            this.tlpAbout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            this.tlpAbout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpAbout.Controls.Add(this.lblProduct, 0, 0);
            this.tlpAbout.Controls.Add(this.lblProductValue, 1, 0);
            this.tlpAbout.Controls.Add(this.lblVersion, 0, 1);
            this.tlpAbout.Controls.Add(this.lblVersionValue, 1, 1);
            this.tlpAbout.Controls.Add(this.cbConvertRemoveMoveNext, 1, 2);
            this.tlpAbout.RowCount = 4;
            this.tlpAbout.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tlpAbout.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tlpAbout.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tlpAbout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpAbout.Dock = DockStyle.Fill;
            this.tlpAbout.Name = "tlpAbout";
            this.tlpAbout.TabIndex = 4;
            // 
            // lblProduct
            // 
            this.lblProduct.Anchor = AnchorStyles.Right;
            this.lblProduct.AutoSize = true;
            this.lblProduct.Font = new Font("Segoe UI", 8.25F);
            this.lblProduct.Text = "Product:";
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.TabIndex = 5;
            // 
            // lblProductValue
            // 
            this.lblProductValue.Anchor = AnchorStyles.Left;
            this.lblProductValue.AutoSize = true;
            this.lblProductValue.Font = new Font("Segoe UI", 8.25F);
            this.lblProductValue.Text = "";
            this.lblProductValue.Name = "lblProductValue";
            this.lblProductValue.TabIndex = 6;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = AnchorStyles.Right;
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new Font("Segoe UI", 8.25F);
            this.lblVersion.Text = "Version:";
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.TabIndex = 7;
            // 
            // lblVersionValue
            // 
            this.lblVersionValue.Anchor = AnchorStyles.Left;
            this.lblVersionValue.AutoSize = true;
            this.lblVersionValue.Font = new Font("Segoe UI", 8.25F);
            this.lblVersionValue.Text = "";
            this.lblVersionValue.Name = "lblVersionValue";
            this.lblVersionValue.TabIndex = 8;
            // 
            // cbConvertRemoveMoveNext
            // 
            this.cbConvertRemoveMoveNext.Anchor = AnchorStyles.Left;
            this.cbConvertRemoveMoveNext.AutoSize = true;
            this.cbConvertRemoveMoveNext.Font = new Font("Segoe UI", 8.25F);
            this.cbConvertRemoveMoveNext.Text = "After Convert or Remove of example text, move to the next one";
            this.cbConvertRemoveMoveNext.Name = "cbConvertRemoveMoveNext";
            this.cbConvertRemoveMoveNext.TabIndex = 9;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = DockStyle.Fill;
            this.pnlButtons.Margin = new Padding(0);
            this.pnlButtons.Size = new Size(560, 35);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.TabIndex = 10;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.DialogResult = DialogResult.OK;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Segoe UI", 8.25F);
            this.btnClose.Image = Resources.close_16x16;
            this.btnClose.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnClose.Location = new Point(478, 5);
            this.btnClose.Size = new Size(75, 25);
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = ContentAlignment.MiddleRight;
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 11;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ucPageFooter
            // 
            this.ucPageFooter.BackColor = Color.Transparent;
            this.ucPageFooter.Dock = DockStyle.Fill;
            this.ucPageFooter.Font = new Font("Verdana", 6.75F);
            this.ucPageFooter.TabStop = false;
            this.ucPageFooter.Name = "ucPageFooter";
            this.ucPageFooter.TabIndex = 12;
            // 
            // frmAbout
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlBackground);
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(560, 300);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "About";
            this.Name = "frmAbout";
            this.Load += new System.EventHandler(this.frmAbout_Load);
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.tlpAbout.ResumeLayout(false);
            this.tlpAbout.PerformLayout();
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
        public PriteZo.WELVANIX.Framework.ClientControls.PageHeading ucPageHeading;
        private System.Windows.Forms.TableLayoutPanel tlpAbout;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.Label lblProductValue;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblVersionValue;
        private System.Windows.Forms.CheckBox cbConvertRemoveMoveNext;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnClose;
        public PriteZo.WELVANIX.Framework.ClientControls.PageFooter ucPageFooter;
    }
}
