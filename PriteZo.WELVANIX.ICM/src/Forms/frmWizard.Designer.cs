using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PriteZo.WELVANIX.ICM.Properties;

namespace PriteZo.WELVANIX.ICM.Forms
{
    partial class frmWizard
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmWizard));
            this.pnlBackground = new Panel();
            this.tblMain = new TableLayoutPanel();
            this.ucTitleBar = new PriteZo.WELVANIX.Framework.ClientControls.TitleBar();
            this.ucHeaddingBar = new PriteZo.WELVANIX.Framework.ClientControls.PageHeading();
            this.ucPageFooter = new PriteZo.WELVANIX.Framework.ClientControls.PageFooter();
            this.pnlBackground.SuspendLayout();
            this.tblMain.SuspendLayout();
            ((ISupportInitialize)(this.ucTitleBar.CancelButton)).BeginInit();
            ((ISupportInitialize)(this.ucTitleBar.MinMaxButton)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.Controls.Add(this.tblMain);
            this.pnlBackground.BackColor = Color.White;
            this.pnlBackground.Dock = DockStyle.Fill;
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.TabIndex = 0;
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.ucTitleBar, 0, 0);
            this.tblMain.Controls.Add(this.ucHeaddingBar, 0, 1);
            this.tblMain.Controls.Add(this.ucPageFooter, 0, 3);
            this.tblMain.RowCount = 4;
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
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
            this.ucTitleBar.MinMaxButton.Visible = true;
            this.ucTitleBar.TabStop = false;
            this.ucTitleBar.Title.AutoSize = true;
            this.ucTitleBar.Title.Dock = DockStyle.Fill;
            this.ucTitleBar.Title.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
            this.ucTitleBar.Title.ForeColor = Color.White;
            this.ucTitleBar.Title.Name = "lblTitle";
            this.ucTitleBar.Title.TabIndex = 0;
            this.ucTitleBar.Title.Text = "Manage {0} Wizard";
            this.ucTitleBar.Title.TextAlign = ContentAlignment.MiddleLeft;
            this.ucTitleBar.TitleMouseMoved += new MouseEventHandler(this.pnlTitle_MouseMove);
            this.ucTitleBar.Name = "ucTitleBar";
            this.ucTitleBar.TabIndex = 2;
            // 
            // ucHeaddingBar
            // 
            this.ucHeaddingBar.BackColor = Color.White;
            this.ucHeaddingBar.Dock = DockStyle.Fill;
            this.ucHeaddingBar.Font = new Font("Verdana", 6.75F);
            this.ucHeaddingBar.ForeColor = Color.SteelBlue;
            this.ucHeaddingBar.LabelName = "";
            this.ucHeaddingBar.LabelValue = "";
            this.ucHeaddingBar.Margin = new Padding(0);
            this.ucHeaddingBar.TabStop = false;
            this.ucHeaddingBar.Title.Anchor = AnchorStyles.Left;
            this.ucHeaddingBar.Title.AutoSize = true;
            this.ucHeaddingBar.Title.Font = new Font("Verdana", 12F, FontStyle.Bold);
            this.ucHeaddingBar.Title.Margin = new Padding(0, 4, 0, 0);
            this.ucHeaddingBar.Title.Name = "lblTitle";
            this.ucHeaddingBar.Title.TabIndex = 1;
            this.ucHeaddingBar.Title.Text = "Manage {0} Wizard";
            this.ucHeaddingBar.Title.TextAlign = ContentAlignment.MiddleLeft;
            this.ucHeaddingBar.Name = "ucHeaddingBar";
            this.ucHeaddingBar.TabIndex = 3;
            // 
            // ucPageFooter
            // 
            this.ucPageFooter.BackColor = Color.Transparent;
            this.ucPageFooter.Dock = DockStyle.Fill;
            this.ucPageFooter.Font = new Font("Verdana", 6.75F);
            this.ucPageFooter.TabStop = false;
            this.ucPageFooter.Name = "ucPageFooter";
            this.ucPageFooter.TabIndex = 4;
            // 
            // frmWizard
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlBackground);
            this.ClientSize = new Size(1000, 680);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.MinimumSize = new Size(800, 500);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Wizard";
            this.Name = "frmWizard";
            this.Load += new System.EventHandler(this.frmWizard_Load);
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
        public PriteZo.WELVANIX.Framework.ClientControls.PageHeading ucHeaddingBar;
        public PriteZo.WELVANIX.Framework.ClientControls.PageFooter ucPageFooter;
    }
}
