namespace PriteZo.WELVANIX.ILM
{
    partial class frmCredentials
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCredentials));
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.tlpCredentials = new System.Windows.Forms.TableLayoutPanel();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.btnWorkOffline = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnConnect = new System.Windows.Forms.Button();
            this.ucCredentials1 = new PriteZo.WELVANIX.SharePointConnector.ucCredentials();
            this.titleBar1 = new PriteZo.WELVANIX.Framework.ClientControls.TitleBar();
            this.pageHeading1 = new PriteZo.WELVANIX.Framework.ClientControls.PageHeading();
            this.ucPageFooter = new PriteZo.WELVANIX.Framework.ClientControls.PageFooter();
            this.pnlBackground.SuspendLayout();
            this.tlpCredentials.SuspendLayout();
            this.pnlButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titleBar1.CancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleBar1.MinMaxButton)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.AutoSize = true;
            this.pnlBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBackground.Controls.Add(this.tlpCredentials);
            this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlBackground.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(423, 234);
            this.pnlBackground.TabIndex = 1;
            // 
            // tlpCredentials
            // 
            this.tlpCredentials.AutoSize = true;
            this.tlpCredentials.ColumnCount = 1;
            this.tlpCredentials.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCredentials.Controls.Add(this.pnlButton, 0, 3);
            this.tlpCredentials.Controls.Add(this.ucCredentials1, 0, 2);
            this.tlpCredentials.Controls.Add(this.titleBar1, 0, 0);
            this.tlpCredentials.Controls.Add(this.pageHeading1, 0, 1);
            this.tlpCredentials.Controls.Add(this.ucPageFooter, 0, 4);
            this.tlpCredentials.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCredentials.Location = new System.Drawing.Point(0, 0);
            this.tlpCredentials.Margin = new System.Windows.Forms.Padding(0);
            this.tlpCredentials.Name = "tlpCredentials";
            this.tlpCredentials.RowCount = 5;
            this.tlpCredentials.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCredentials.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tlpCredentials.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.tlpCredentials.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCredentials.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpCredentials.Size = new System.Drawing.Size(421, 232);
            this.tlpCredentials.TabIndex = 0;
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.btnWorkOffline);
            this.pnlButton.Controls.Add(this.btnCancel);
            this.pnlButton.Controls.Add(this.btnConnect);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButton.Location = new System.Drawing.Point(0, 163);
            this.pnlButton.Margin = new System.Windows.Forms.Padding(0);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(421, 39);
            this.pnlButton.TabIndex = 1;
            // 
            // btnWorkOffline
            // 
            this.btnWorkOffline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWorkOffline.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnWorkOffline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWorkOffline.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWorkOffline.Image = global::PriteZo.WELVANIX.ILM.Properties.Resources.WorkOffline_16x;
            this.btnWorkOffline.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWorkOffline.Location = new System.Drawing.Point(310, 8);
            this.btnWorkOffline.Margin = new System.Windows.Forms.Padding(0);
            this.btnWorkOffline.Name = "btnWorkOffline";
            this.btnWorkOffline.Size = new System.Drawing.Size(101, 23);
            this.btnWorkOffline.TabIndex = 3;
            this.btnWorkOffline.Text = "Work Offline";
            this.btnWorkOffline.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnWorkOffline.UseVisualStyleBackColor = true;
            this.btnWorkOffline.Click += new System.EventHandler(this.btnWorkOffline_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Image = global::PriteZo.WELVANIX.ILM.Properties.Resources.close_16x16;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(319, 8);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            // 
            // btnConnect
            // 
            this.btnConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConnect.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnConnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConnect.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConnect.Image = global::PriteZo.WELVANIX.ILM.Properties.Resources.Connect_16xMD;
            this.btnConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConnect.Location = new System.Drawing.Point(210, 8);
            this.btnConnect.Margin = new System.Windows.Forms.Padding(0);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(90, 23);
            this.btnConnect.TabIndex = 1;
            this.btnConnect.Text = "Connect";
            this.btnConnect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // ucCredentials1
            // 
            this.ucCredentials1.Location = new System.Drawing.Point(3, 79);
            this.ucCredentials1.Name = "ucCredentials1";
            this.ucCredentials1.Password = "";
            this.ucCredentials1.Size = new System.Drawing.Size(415, 81);
            this.ucCredentials1.TabIndex = 0;
            this.ucCredentials1.Username = "";
            // 
            // titleBar1
            // 
            this.titleBar1.BackColor = System.Drawing.Color.DimGray;
            // 
            // 
            // 
            this.titleBar1.CancelButton.Location = new System.Drawing.Point(400, 3);
            this.titleBar1.CancelButton.Name = "pbnExit";
            this.titleBar1.CancelButton.Size = new System.Drawing.Size(18, 24);
            this.titleBar1.CancelButton.TabIndex = 2;
            this.titleBar1.CancelButton.TabStop = false;
            this.titleBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleBar1.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.titleBar1.Location = new System.Drawing.Point(0, 0);
            this.titleBar1.Margin = new System.Windows.Forms.Padding(0);
            // 
            // 
            // 
            this.titleBar1.MinMaxButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.titleBar1.MinMaxButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleBar1.MinMaxButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.titleBar1.MinMaxButton.Location = new System.Drawing.Point(496, 0);
            this.titleBar1.MinMaxButton.Margin = new System.Windows.Forms.Padding(0);
            this.titleBar1.MinMaxButton.Name = "pbMaxMinWindow";
            this.titleBar1.MinMaxButton.Size = new System.Drawing.Size(20, 24);
            this.titleBar1.MinMaxButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.titleBar1.MinMaxButton.TabIndex = 1;
            this.titleBar1.MinMaxButton.TabStop = false;
            this.titleBar1.MinMaxButton.Visible = false;
            this.titleBar1.Name = "titleBar1";
            this.titleBar1.Size = new System.Drawing.Size(421, 30);
            this.titleBar1.TabIndex = 5;
            this.titleBar1.TabStop = false;
            // 
            // 
            // 
            this.titleBar1.Title.AutoSize = true;
            this.titleBar1.Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleBar1.Title.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.titleBar1.Title.ForeColor = System.Drawing.Color.White;
            this.titleBar1.Title.Location = new System.Drawing.Point(23, 0);
            this.titleBar1.Title.Name = "lblTitle";
            this.titleBar1.Title.Size = new System.Drawing.Size(351, 30);
            this.titleBar1.Title.TabIndex = 0;
            this.titleBar1.Title.Text = "Credentials";
            this.titleBar1.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.titleBar1.TitleMouseMoved += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseMove);
            // 
            // pageHeading1
            // 
            this.pageHeading1.BackColor = System.Drawing.Color.White;
            this.pageHeading1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageHeading1.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.pageHeading1.ForeColor = System.Drawing.Color.SteelBlue;
            this.pageHeading1.LabelName = "";
            this.pageHeading1.LabelValue = "";
            this.pageHeading1.Location = new System.Drawing.Point(0, 30);
            this.pageHeading1.Margin = new System.Windows.Forms.Padding(0);
            this.pageHeading1.Name = "pageHeading1";
            this.pageHeading1.Size = new System.Drawing.Size(421, 46);
            this.pageHeading1.TabIndex = 6;
            this.pageHeading1.TabStop = false;
            // 
            // 
            // 
            this.pageHeading1.Title.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pageHeading1.Title.AutoSize = true;
            this.pageHeading1.Title.Font = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Bold);
            this.pageHeading1.Title.Location = new System.Drawing.Point(42, 4);
            this.pageHeading1.Title.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.pageHeading1.Title.Name = "lblTitle";
            this.pageHeading1.Title.Size = new System.Drawing.Size(154, 26);
            this.pageHeading1.Title.TabIndex = 1;
            this.pageHeading1.Title.Text = "Credentials";
            this.pageHeading1.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucPageFooter
            // 
            this.ucPageFooter.BackColor = System.Drawing.Color.Transparent;
            this.ucPageFooter.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.ucPageFooter.Location = new System.Drawing.Point(0, 202);
            this.ucPageFooter.Margin = new System.Windows.Forms.Padding(0);
            this.ucPageFooter.Name = "ucPageFooter";
            this.ucPageFooter.Size = new System.Drawing.Size(315, 30);
            this.ucPageFooter.TabIndex = 7;
            // 
            // frmCredentials
            // 
            this.AcceptButton = this.btnConnect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(423, 234);
            this.Controls.Add(this.pnlBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCredentials";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmCredentials";
            this.Load += new System.EventHandler(this.frmCredentials_Load);
            this.pnlBackground.ResumeLayout(false);
            this.pnlBackground.PerformLayout();
            this.tlpCredentials.ResumeLayout(false);
            this.pnlButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.titleBar1.CancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleBar1.MinMaxButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlBackground;
        private System.Windows.Forms.TableLayoutPanel tlpCredentials;
        private PriteZo.WELVANIX.SharePointConnector.ucCredentials ucCredentials1;
        private PriteZo.WELVANIX.Framework.ClientControls.TitleBar titleBar1;
        private PriteZo.WELVANIX.Framework.ClientControls.PageHeading pageHeading1;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Button btnWorkOffline;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnConnect;
        private PriteZo.WELVANIX.Framework.ClientControls.PageFooter ucPageFooter;
    }
}
