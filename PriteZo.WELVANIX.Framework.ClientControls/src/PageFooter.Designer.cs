namespace PriteZo.WELVANIX.Framework.ClientControls
{
    partial class PageFooter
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageFooter));
            this.lblPoweredby = new System.Windows.Forms.Label();
            this.tblpnlPageFooter = new System.Windows.Forms.TableLayoutPanel();
            this.pcbLogo = new System.Windows.Forms.PictureBox();
            this.lblProgressStatus = new System.Windows.Forms.Label();
            this.lblSeparator = new System.Windows.Forms.Label();
            this.pbrFooterProgressBar = new System.Windows.Forms.ProgressBar();
            this.tblpnlPageFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPoweredby
            // 
            resources.ApplyResources(this.lblPoweredby, "lblPoweredby");
            this.lblPoweredby.ForeColor = System.Drawing.Color.Gray;
            this.lblPoweredby.Name = "lblPoweredby";
            // 
            // tblpnlPageFooter
            // 
            this.tblpnlPageFooter.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tblpnlPageFooter, "tblpnlPageFooter");
            this.tblpnlPageFooter.Controls.Add(this.pcbLogo, 3, 1);
            this.tblpnlPageFooter.Controls.Add(this.lblPoweredby, 2, 2);
            this.tblpnlPageFooter.Controls.Add(this.lblProgressStatus, 0, 2);
            this.tblpnlPageFooter.Controls.Add(this.lblSeparator, 0, 0);
            this.tblpnlPageFooter.Controls.Add(this.pbrFooterProgressBar, 1, 2);
            this.tblpnlPageFooter.Name = "tblpnlPageFooter";
            // 
            // pcbLogo
            // 
            resources.ApplyResources(this.pcbLogo, "pcbLogo");
            this.pcbLogo.Name = "pcbLogo";
            this.tblpnlPageFooter.SetRowSpan(this.pcbLogo, 2);
            this.pcbLogo.TabStop = false;
            // 
            // lblProgressStatus
            // 
            resources.ApplyResources(this.lblProgressStatus, "lblProgressStatus");
            this.lblProgressStatus.Name = "lblProgressStatus";
            // 
            // lblSeparator
            // 
            resources.ApplyResources(this.lblSeparator, "lblSeparator");
            this.lblSeparator.BackColor = System.Drawing.Color.Black;
            this.tblpnlPageFooter.SetColumnSpan(this.lblSeparator, 4);
            this.lblSeparator.Name = "lblSeparator";
            // 
            // pbrFooterProgressBar
            // 
            this.pbrFooterProgressBar.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pbrFooterProgressBar, "pbrFooterProgressBar");
            this.pbrFooterProgressBar.Name = "pbrFooterProgressBar";
            // 
            // PageFooter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tblpnlPageFooter);
            this.Name = "PageFooter";
            this.tblpnlPageFooter.ResumeLayout(false);
            this.tblpnlPageFooter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbLogo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblpnlPageFooter;
        public System.Windows.Forms.Label lblProgressStatus;
        private System.Windows.Forms.PictureBox pcbLogo;
        public System.Windows.Forms.ProgressBar pbrFooterProgressBar;
        public System.Windows.Forms.Label lblSeparator;
        private System.Windows.Forms.Label lblPoweredby;
    }
}
