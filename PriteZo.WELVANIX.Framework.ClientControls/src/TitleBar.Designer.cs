namespace PriteZo.WELVANIX.Framework.ClientControls
{
    partial class TitleBar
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TitleBar));
            this.tblContainer = new System.Windows.Forms.TableLayoutPanel();
            this.pbnExit = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pbMaxMinWindow = new System.Windows.Forms.PictureBox();
            this.IconImageBox = new System.Windows.Forms.PictureBox();
            this.ttltitlebar = new System.Windows.Forms.ToolTip(this.components);
            this.tblContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbnExit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMaxMinWindow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IconImageBox)).BeginInit();
            this.SuspendLayout();
            // 
            // tblContainer
            // 
            resources.ApplyResources(this.tblContainer, "tblContainer");
            this.tblContainer.Controls.Add(this.pbnExit, 3, 0);
            this.tblContainer.Controls.Add(this.lblTitle, 1, 0);
            this.tblContainer.Controls.Add(this.pbMaxMinWindow, 2, 0);
            this.tblContainer.Controls.Add(this.IconImageBox, 0, 0);
            this.tblContainer.Name = "tblContainer";
            // 
            // pbnExit
            // 
            this.pbnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pbnExit, "pbnExit");
            this.pbnExit.Image = global::PriteZo.WELVANIX.Framework.ClientControls.Properties.Resources.close_16x16;
            this.pbnExit.Name = "pbnExit";
            this.pbnExit.TabStop = false;
            this.ttltitlebar.SetToolTip(this.pbnExit, resources.GetString("pbnExit.ToolTip"));
            this.pbnExit.Click += new System.EventHandler(this.pbnExit_Click);
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.SizeChanged += new System.EventHandler(this.titleBar_SizeChanged);
            this.lblTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseMove);
            // 
            // pbMaxMinWindow
            // 
            this.pbMaxMinWindow.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pbMaxMinWindow, "pbMaxMinWindow");
            this.pbMaxMinWindow.Image = global::PriteZo.WELVANIX.Framework.ClientControls.Properties.Resources.FullScreen14x14;
            this.pbMaxMinWindow.Name = "pbMaxMinWindow";
            this.pbMaxMinWindow.TabStop = false;
            this.pbMaxMinWindow.Click += new System.EventHandler(this.pbMaxMinWindow_Click);
            this.pbMaxMinWindow.MouseHover += new System.EventHandler(this.pbMaxMinWindow_MouseHover);
            // 
            // IconImageBox
            // 
            resources.ApplyResources(this.IconImageBox, "IconImageBox");
            this.IconImageBox.Name = "IconImageBox";
            this.IconImageBox.TabStop = false;
            // 
            // TitleBar
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.tblContainer);
            this.Name = "TitleBar";
            this.tblContainer.ResumeLayout(false);
            this.tblContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbnExit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMaxMinWindow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IconImageBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblContainer;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox pbMaxMinWindow;
        private System.Windows.Forms.PictureBox pbnExit;
        private System.Windows.Forms.ToolTip ttltitlebar;
        public System.Windows.Forms.PictureBox IconImageBox;
    }
}
