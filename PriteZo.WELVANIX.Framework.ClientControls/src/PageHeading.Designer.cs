namespace PriteZo.WELVANIX.Framework.ClientControls
{
    partial class PageHeading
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageHeading));
            this.tlpPageHead = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.IconImageBox = new System.Windows.Forms.PictureBox();
            this.lblStepDesc = new System.Windows.Forms.Label();
            this.lblStep = new System.Windows.Forms.Label();
            this.pbHelp = new System.Windows.Forms.PictureBox();
            this.pnlSeperator = new System.Windows.Forms.Panel();
            this.tblProfile = new System.Windows.Forms.TableLayoutPanel();
            this.lblLabelName = new System.Windows.Forms.Label();
            this.lblLabelValue = new System.Windows.Forms.Label();
            this.ttManageProfiles = new System.Windows.Forms.ToolTip(this.components);
            this.tlpPageHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IconImageBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelp)).BeginInit();
            this.tblProfile.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpPageHead
            // 
            resources.ApplyResources(this.tlpPageHead, "tlpPageHead");
            this.tlpPageHead.Controls.Add(this.lblTitle, 1, 0);
            this.tlpPageHead.Controls.Add(this.IconImageBox, 0, 0);
            this.tlpPageHead.Controls.Add(this.lblStepDesc, 1, 1);
            this.tlpPageHead.Controls.Add(this.lblStep, 2, 0);
            this.tlpPageHead.Controls.Add(this.pbHelp, 4, 0);
            this.tlpPageHead.Controls.Add(this.pnlSeperator, 0, 2);
            this.tlpPageHead.Controls.Add(this.tblProfile, 3, 1);
            this.tlpPageHead.Name = "tlpPageHead";
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // IconImageBox
            // 
            resources.ApplyResources(this.IconImageBox, "IconImageBox");
            this.IconImageBox.Name = "IconImageBox";
            this.tlpPageHead.SetRowSpan(this.IconImageBox, 2);
            this.IconImageBox.TabStop = false;
            // 
            // lblStepDesc
            // 
            resources.ApplyResources(this.lblStepDesc, "lblStepDesc");
            this.tlpPageHead.SetColumnSpan(this.lblStepDesc, 2);
            this.lblStepDesc.ForeColor = System.Drawing.Color.Black;
            this.lblStepDesc.Name = "lblStepDesc";
            // 
            // lblStep
            // 
            resources.ApplyResources(this.lblStep, "lblStep");
            this.tlpPageHead.SetColumnSpan(this.lblStep, 2);
            this.lblStep.ForeColor = System.Drawing.Color.Black;
            this.lblStep.Name = "lblStep";
            // 
            // pbHelp
            // 
            this.pbHelp.BackColor = System.Drawing.Color.Transparent;
            this.pbHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbHelp.Image = global::PriteZo.WELVANIX.Framework.ClientControls.Properties.Resources.Help16x16;
            resources.ApplyResources(this.pbHelp, "pbHelp");
            this.pbHelp.Name = "pbHelp";
            this.pbHelp.TabStop = false;
            this.ttManageProfiles.SetToolTip(this.pbHelp, resources.GetString("pbHelp.ToolTip"));
            this.pbHelp.Click += new System.EventHandler(this.pbHelp_Click);
            // 
            // pnlSeperator
            // 
            this.pnlSeperator.BackColor = System.Drawing.Color.SteelBlue;
            this.tlpPageHead.SetColumnSpan(this.pnlSeperator, 5);
            resources.ApplyResources(this.pnlSeperator, "pnlSeperator");
            this.pnlSeperator.Name = "pnlSeperator";
            // 
            // tblProfile
            // 
            resources.ApplyResources(this.tblProfile, "tblProfile");
            this.tlpPageHead.SetColumnSpan(this.tblProfile, 2);
            this.tblProfile.Controls.Add(this.lblLabelName, 0, 0);
            this.tblProfile.Controls.Add(this.lblLabelValue, 1, 0);
            this.tblProfile.Name = "tblProfile";
            // 
            // lblLabelName
            // 
            resources.ApplyResources(this.lblLabelName, "lblLabelName");
            this.lblLabelName.ForeColor = System.Drawing.Color.Black;
            this.lblLabelName.Name = "lblLabelName";
            // 
            // lblLabelValue
            // 
            resources.ApplyResources(this.lblLabelValue, "lblLabelValue");
            this.lblLabelValue.ForeColor = System.Drawing.Color.Black;
            this.lblLabelValue.Name = "lblLabelValue";
            // 
            // PageHeading
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpPageHead);
            this.ForeColor = System.Drawing.Color.SteelBlue;
            this.Name = "PageHeading";
            this.Load += new System.EventHandler(this.PageHeading_Load);
            this.tlpPageHead.ResumeLayout(false);
            this.tlpPageHead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IconImageBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelp)).EndInit();
            this.tblProfile.ResumeLayout(false);
            this.tblProfile.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpPageHead;
        public System.Windows.Forms.PictureBox IconImageBox;
        public System.Windows.Forms.Label lblTitle;
        public System.Windows.Forms.Label lblStepDesc;
        public System.Windows.Forms.Label lblStep;
        public System.Windows.Forms.PictureBox pbHelp;
        public System.Windows.Forms.Panel pnlSeperator;
        private System.Windows.Forms.ToolTip ttManageProfiles;
        private System.Windows.Forms.Label lblLabelValue;
        private System.Windows.Forms.TableLayoutPanel tblProfile;
        private System.Windows.Forms.Label lblLabelName;
    }
}
