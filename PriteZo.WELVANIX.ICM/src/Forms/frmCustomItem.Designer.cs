using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PriteZo.WELVANIX.ICM.Properties;

namespace PriteZo.WELVANIX.ICM.Forms
{
    partial class frmCustomItem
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmCustomItem));
            this.pnlBackground = new Panel();
            this.tblMain = new TableLayoutPanel();
            this.ucTitleBar = new PriteZo.WELVANIX.Framework.ClientControls.TitleBar();
            this.ucHeadingBar = new PriteZo.WELVANIX.Framework.ClientControls.PageHeading();
            this.dgvCutomItems = new DataGridView();
            this.ItemTitle = new DataGridViewTextBoxColumn();
            this.ItemContent = new DataGridViewTextBoxColumn();
            this.pnlButtons = new Panel();
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.ucPageFooter = new PriteZo.WELVANIX.Framework.ClientControls.PageFooter();
            this.ttCustomItem = new ToolTip(this.components);
            this.pnlBackground.SuspendLayout();
            this.tblMain.SuspendLayout();
            ((ISupportInitialize)(this.ucTitleBar.CancelButton)).BeginInit();
            ((ISupportInitialize)(this.ucTitleBar.MinMaxButton)).BeginInit();
            ((ISupportInitialize)(this.dgvCutomItems)).BeginInit();
            this.pnlButtons.SuspendLayout();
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
            this.tblMain.Controls.Add(this.ucHeadingBar, 0, 1);
            this.tblMain.Controls.Add(this.dgvCutomItems, 0, 2);
            this.tblMain.Controls.Add(this.pnlButtons, 0, 3);
            this.tblMain.Controls.Add(this.ucPageFooter, 0, 4);
            this.tblMain.RowCount = 5;
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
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
            this.ucTitleBar.MinMaxButton.Visible = false;
            this.ucTitleBar.TabStop = false;
            this.ucTitleBar.Title.AutoSize = true;
            this.ucTitleBar.Title.Dock = DockStyle.Fill;
            this.ucTitleBar.Title.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
            this.ucTitleBar.Title.ForeColor = Color.White;
            this.ucTitleBar.Title.Name = "lblTitle";
            this.ucTitleBar.Title.TabIndex = 0;
            this.ucTitleBar.Title.Text = "Add Custom Item";
            this.ucTitleBar.Title.TextAlign = ContentAlignment.MiddleLeft;
            this.ucTitleBar.TitleMouseMoved += new MouseEventHandler(this.pnlTitle_MouseMove);
            this.ucTitleBar.Name = "ucTitleBar";
            this.ucTitleBar.TabIndex = 2;
            // 
            // ucHeadingBar
            // 
            this.ucHeadingBar.BackColor = Color.White;
            this.ucHeadingBar.Dock = DockStyle.Fill;
            this.ucHeadingBar.Font = new Font("Verdana", 6.75F);
            this.ucHeadingBar.ForeColor = Color.SteelBlue;
            this.ucHeadingBar.LabelName = "";
            this.ucHeadingBar.LabelValue = "";
            this.ucHeadingBar.Margin = new Padding(0);
            this.ucHeadingBar.TabStop = false;
            this.ucHeadingBar.Title.Anchor = AnchorStyles.Left;
            this.ucHeadingBar.Title.AutoSize = true;
            this.ucHeadingBar.Title.Font = new Font("Verdana", 12F, FontStyle.Bold);
            this.ucHeadingBar.Title.Margin = new Padding(0, 4, 0, 0);
            this.ucHeadingBar.Title.Name = "lblTitle";
            this.ucHeadingBar.Title.TabIndex = 1;
            this.ucHeadingBar.Title.Text = "Add Custom Item";
            this.ucHeadingBar.Title.TextAlign = ContentAlignment.MiddleLeft;
            this.ucHeadingBar.Name = "ucHeadingBar";
            this.ucHeadingBar.TabIndex = 3;
            // 
            // dgvCutomItems
            // 
            this.dgvCutomItems.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCutomItems.Columns.AddRange(new DataGridViewColumn[] {this.ItemTitle, this.ItemContent});
            this.dgvCutomItems.BackgroundColor = Color.White;
            this.dgvCutomItems.Dock = DockStyle.Fill;
            this.dgvCutomItems.Name = "dgvCutomItems";
            this.dgvCutomItems.TabIndex = 4;
            // 
            // ItemTitle
            // 
            this.ItemTitle.HeaderText = "Name";
            this.ItemTitle.Width = 180;
            this.ItemTitle.Name = "ItemTitle";
            // 
            // ItemContent
            // 
            this.ItemContent.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ItemContent.HeaderText = "Content";
            this.ItemContent.Name = "ItemContent";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = DockStyle.Fill;
            this.pnlButtons.Margin = new Padding(0);
            this.pnlButtons.Size = new Size(700, 35);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSave.BackColor = Color.Transparent;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = new Font("Segoe UI", 8.25F);
            this.btnSave.Image = Resources.add_16xMD;
            this.btnSave.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSave.Location = new Point(537, 5);
            this.btnSave.Size = new Size(75, 25);
            this.btnSave.Text = "&Add";
            this.btnSave.TextAlign = ContentAlignment.MiddleRight;
            this.btnSave.Name = "btnSave";
            this.btnSave.TabIndex = 6;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Segoe UI", 8.25F);
            this.btnClose.Image = Resources.close_16x16;
            this.btnClose.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnClose.Location = new Point(618, 5);
            this.btnClose.Size = new Size(75, 25);
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = ContentAlignment.MiddleRight;
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 7;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ucPageFooter
            // 
            this.ucPageFooter.BackColor = Color.Transparent;
            this.ucPageFooter.Dock = DockStyle.Fill;
            this.ucPageFooter.Font = new Font("Verdana", 6.75F);
            this.ucPageFooter.TabStop = false;
            this.ucPageFooter.Name = "ucPageFooter";
            this.ucPageFooter.TabIndex = 8;
            // 
            // ttCustomItem
            // 
            // 
            // frmCustomItem
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlBackground);
            this.ClientSize = new Size(700, 420);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Add Custom Item";
            this.Name = "frmCustomItem";
            this.Load += new System.EventHandler(this.frmCustomItem_Load);
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            ((ISupportInitialize)(this.dgvCutomItems)).EndInit();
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
        public PriteZo.WELVANIX.Framework.ClientControls.PageHeading ucHeadingBar;
        private System.Windows.Forms.DataGridView dgvCutomItems;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemContent;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        public PriteZo.WELVANIX.Framework.ClientControls.PageFooter ucPageFooter;
        private System.Windows.Forms.ToolTip ttCustomItem;
    }
}
