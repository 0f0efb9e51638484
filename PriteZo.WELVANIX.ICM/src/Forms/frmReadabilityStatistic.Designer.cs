namespace PriteZo.WELVANIX.ICM.Forms
{
    partial class frmReadabilityStatistic
    {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReadabilityStatistic));
            this.tblReadabilityStatistic = new System.Windows.Forms.TableLayoutPanel();
            this.ucTitleBar = new PriteZo.WELVANIX.Framework.ClientControls.TitleBar();
            this.ucPageHead = new PriteZo.WELVANIX.Framework.ClientControls.PageHeading();
            this.lstView = new System.Windows.Forms.ListView();
            this.colTitle = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.btnExit = new System.Windows.Forms.Button();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.ttip = new System.Windows.Forms.ToolTip(this.components);
            this.tblReadabilityStatistic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.CancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.MinMaxButton)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblReadabilityStatistic
            // 
            this.tblReadabilityStatistic.ColumnCount = 3;
            this.tblReadabilityStatistic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblReadabilityStatistic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblReadabilityStatistic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblReadabilityStatistic.Controls.Add(this.ucTitleBar, 0, 0);
            this.tblReadabilityStatistic.Controls.Add(this.ucPageHead, 0, 1);
            this.tblReadabilityStatistic.Controls.Add(this.lstView, 1, 3);
            this.tblReadabilityStatistic.Controls.Add(this.btnExit, 1, 5);
            this.tblReadabilityStatistic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblReadabilityStatistic.Location = new System.Drawing.Point(0, 0);
            this.tblReadabilityStatistic.Name = "tblReadabilityStatistic";
            this.tblReadabilityStatistic.RowCount = 7;
            this.tblReadabilityStatistic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tblReadabilityStatistic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tblReadabilityStatistic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblReadabilityStatistic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 286F));
            this.tblReadabilityStatistic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tblReadabilityStatistic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tblReadabilityStatistic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tblReadabilityStatistic.Size = new System.Drawing.Size(292, 411);
            this.tblReadabilityStatistic.TabIndex = 0;
            // 
            // ucTitleBar
            // 
            this.ucTitleBar.BackColor = System.Drawing.Color.DimGray;
            // 
            // 
            // 
            this.ucTitleBar.CancelButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucTitleBar.CancelButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTitleBar.CancelButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.ucTitleBar.CancelButton.Location = new System.Drawing.Point(268, 0);
            this.ucTitleBar.CancelButton.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.ucTitleBar.CancelButton.Name = "pbnExit";
            this.ucTitleBar.CancelButton.Size = new System.Drawing.Size(20, 24);
            this.ucTitleBar.CancelButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ucTitleBar.CancelButton.TabIndex = 2;
            this.ucTitleBar.CancelButton.TabStop = false;
            this.tblReadabilityStatistic.SetColumnSpan(this.ucTitleBar, 3);
            this.ucTitleBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTitleBar.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.ucTitleBar.Location = new System.Drawing.Point(0, 0);
            this.ucTitleBar.Margin = new System.Windows.Forms.Padding(0);
            // 
            // 
            // 
            this.ucTitleBar.MinMaxButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucTitleBar.MinMaxButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTitleBar.MinMaxButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image1")));
            this.ucTitleBar.MinMaxButton.Location = new System.Drawing.Point(496, 0);
            this.ucTitleBar.MinMaxButton.Margin = new System.Windows.Forms.Padding(0);
            this.ucTitleBar.MinMaxButton.Name = "pbMaxMinWindow";
            this.ucTitleBar.MinMaxButton.Size = new System.Drawing.Size(20, 24);
            this.ucTitleBar.MinMaxButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ucTitleBar.MinMaxButton.TabIndex = 1;
            this.ucTitleBar.MinMaxButton.TabStop = false;
            this.ucTitleBar.MinMaxButton.Visible = false;
            this.ucTitleBar.Name = "ucTitleBar";
            this.ucTitleBar.Size = new System.Drawing.Size(292, 24);
            this.ucTitleBar.TabIndex = 0;
            // 
            // 
            // 
            this.ucTitleBar.Title.AutoSize = true;
            this.ucTitleBar.Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTitleBar.Title.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.ucTitleBar.Title.ForeColor = System.Drawing.Color.White;
            this.ucTitleBar.Title.Location = new System.Drawing.Point(23, 0);
            this.ucTitleBar.Title.Name = "lblTitle";
            this.ucTitleBar.Title.Size = new System.Drawing.Size(222, 24);
            this.ucTitleBar.Title.TabIndex = 0;
            this.ucTitleBar.Title.Text = "WELVANIX Readability Statistics";
            this.ucTitleBar.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucTitleBar.TitleMouseMoved += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseMove);
            // 
            // ucPageHead
            // 
            this.ucPageHead.BackColor = System.Drawing.Color.White;
            this.tblReadabilityStatistic.SetColumnSpan(this.ucPageHead, 3);
            this.ucPageHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPageHead.Font = new System.Drawing.Font("Verdana", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucPageHead.ForeColor = System.Drawing.Color.SteelBlue;
            this.ucPageHead.LabelName = "";
            this.ucPageHead.LabelValue = "";
            this.ucPageHead.Location = new System.Drawing.Point(0, 24);
            this.ucPageHead.Margin = new System.Windows.Forms.Padding(0);
            this.ucPageHead.Name = "ucPageHead";
            this.ucPageHead.Size = new System.Drawing.Size(292, 51);
            this.ucPageHead.TabIndex = 1;
            // 
            // 
            // 
            this.ucPageHead.Title.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ucPageHead.Title.AutoSize = true;
            this.ucPageHead.Title.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucPageHead.Title.Location = new System.Drawing.Point(42, 11);
            this.ucPageHead.Title.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.ucPageHead.Title.Name = "lblTitle";
            this.ucPageHead.Title.Size = new System.Drawing.Size(105, 18);
            this.ucPageHead.Title.TabIndex = 1;
            this.ucPageHead.Title.Text = "Readability";
            this.ucPageHead.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lstView
            // 
            this.lstView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTitle,
            this.colValue});
            this.lstView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstView.FullRowSelect = true;
            this.lstView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstView.Location = new System.Drawing.Point(10, 85);
            this.lstView.Margin = new System.Windows.Forms.Padding(0);
            this.lstView.MultiSelect = false;
            this.lstView.Name = "lstView";
            this.lstView.Scrollable = false;
            this.lstView.ShowItemToolTips = true;
            this.lstView.Size = new System.Drawing.Size(272, 286);
            this.lstView.TabIndex = 2;
            this.lstView.UseCompatibleStateImageBehavior = false;
            this.lstView.View = System.Windows.Forms.View.Details;
            this.lstView.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lstView_ColumnWidthChanging);
            this.lstView.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.lstView_ItemMouseHover);
            // 
            // colTitle
            // 
            this.colTitle.Tag = "1";
            this.colTitle.Text = "Title";
            this.colTitle.Width = 189;
            // 
            // colValue
            // 
            this.colValue.Text = "Value";
            this.colValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colValue.Width = 91;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnExit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExit.Image = global::PriteZo.WELVANIX.ICM.Properties.Resources.close_16x16;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnExit.Location = new System.Drawing.Point(212, 379);
            this.btnExit.Margin = new System.Windows.Forms.Padding(0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(70, 25);
            this.btnExit.TabIndex = 10;
            this.btnExit.Text = "&Close";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.AutoSize = true;
            this.pnlMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMain.Controls.Add(this.tblReadabilityStatistic);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(294, 413);
            this.pnlMain.TabIndex = 11;
            // 
            // frmReadabilityStatistic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(294, 413);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmReadabilityStatistic";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmReadabilityStatistic";
            this.Load += new System.EventHandler(this.frmReadabilityStatistic_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReadabilityStatistic_KeyDown);
            this.tblReadabilityStatistic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.CancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.MinMaxButton)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblReadabilityStatistic;
        public Framework.ClientControls.TitleBar ucTitleBar;
        public Framework.ClientControls.PageHeading ucPageHead;
        private System.Windows.Forms.ListView lstView;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.ColumnHeader colTitle;
        private System.Windows.Forms.ColumnHeader colValue;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.ToolTip ttip;
    }
}
