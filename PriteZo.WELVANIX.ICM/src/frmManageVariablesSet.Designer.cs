#pragma warning disable CS1591

namespace PriteZo.WELVANIX.ICM
{
    partial class frmManageVariablesSet
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripMenuItem tsmiMarkAsActive;
        private System.Windows.Forms.Label lblVariables;
        private System.Windows.Forms.LinkLabel lnkAddNew;
        private System.Windows.Forms.Panel pnlClose;
        private System.Windows.Forms.Button btnClose;
        public Framework.ClientControls.TitleBar ucTitleBar;
        private Framework.ClientControls.PageFooter ucPageFooter;
        private System.Windows.Forms.ContextMenuStrip cmManageVariables;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddNew;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmiMarkAsInactive;
        public Framework.ClientControls.PageHeading ucPageHead;
        private System.Windows.Forms.Panel pnlBackground;
        private System.Windows.Forms.TableLayoutPanel tlpManageVariables;
        private System.Windows.Forms.Panel pnlVariables;
        private System.Windows.Forms.TableLayoutPanel tlpMiddlePane;
        private System.Windows.Forms.DataGridView dgvVariableSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn DisplayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn VariableName;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsActive;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void pnlTitle_MouseMove(object PobjSender, System.Windows.Forms.MouseEventArgs PobjMouseEventArgs)
        {
            if (PobjMouseEventArgs.Button == System.Windows.Forms.MouseButtons.Left)
            {
                NativeClass.NativeMethods.ReleaseCapture();
                NativeClass.NativeMethods.SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManageVariablesSet));
            this.tsmiMarkAsActive = new System.Windows.Forms.ToolStripMenuItem();
            this.lblVariables = new System.Windows.Forms.Label();
            this.lnkAddNew = new System.Windows.Forms.LinkLabel();
            this.pnlClose = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.ucTitleBar = new Framework.ClientControls.TitleBar();
            this.ucPageFooter = new Framework.ClientControls.PageFooter();
            this.cmManageVariables = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAddNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMarkAsInactive = new System.Windows.Forms.ToolStripMenuItem();
            this.ucPageHead = new Framework.ClientControls.PageHeading();
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.tlpManageVariables = new System.Windows.Forms.TableLayoutPanel();
            this.pnlVariables = new System.Windows.Forms.Panel();
            this.tlpMiddlePane = new System.Windows.Forms.TableLayoutPanel();
            this.dgvVariableSet = new System.Windows.Forms.DataGridView();
            this.DisplayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VariableName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsActive = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlClose.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.CancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.MinMaxButton)).BeginInit();
            this.cmManageVariables.SuspendLayout();
            this.pnlBackground.SuspendLayout();
            this.tlpManageVariables.SuspendLayout();
            this.pnlVariables.SuspendLayout();
            this.tlpMiddlePane.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVariableSet)).BeginInit();
            this.SuspendLayout();
            // 
            // tsmiMarkAsActive
            // 
            this.tsmiMarkAsActive.Image = Properties.Resources.Active_16xMD;
            this.tsmiMarkAsActive.Name = "tsmiMarkAsActive";
            this.tsmiMarkAsActive.Size = new System.Drawing.Size(161, 22);
            this.tsmiMarkAsActive.Text = "Mark As Active";
            this.tsmiMarkAsActive.Click += new System.EventHandler(this.tsmiMarkAsActive_Click);
            // 
            // lblVariables
            // 
            this.lblVariables.AutoSize = true;
            this.lblVariables.Location = new System.Drawing.Point(3, 5);
            this.lblVariables.Name = "lblVariables";
            this.lblVariables.Size = new System.Drawing.Size(76, 13);
            this.lblVariables.TabIndex = 0;
            this.lblVariables.Text = "Variable Sets:";
            // 
            // lnkAddNew
            // 
            this.lnkAddNew.AutoSize = true;
            this.lnkAddNew.Dock = System.Windows.Forms.DockStyle.Right;
            this.lnkAddNew.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.lnkAddNew.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkAddNew.Location = new System.Drawing.Point(750, 5);
            this.lnkAddNew.Name = "lnkAddNew";
            this.lnkAddNew.Size = new System.Drawing.Size(56, 19);
            this.lnkAddNew.TabIndex = 1;
            this.lnkAddNew.TabStop = true;
            this.lnkAddNew.Text = "&Add New";
            this.lnkAddNew.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAddNew_LinkClicked);
            // 
            // pnlClose
            // 
            this.pnlClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlClose.Controls.Add(this.btnClose);
            this.pnlClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClose.Location = new System.Drawing.Point(3, 328);
            this.pnlClose.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.pnlClose.Name = "pnlClose";
            this.pnlClose.Size = new System.Drawing.Size(809, 28);
            this.pnlClose.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClose.Image = global::PriteZo.WELVANIX.ICM.Properties.Resources.close_16x16;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(736, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 25);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ucTitleBar
            // 
            this.ucTitleBar.BackColor = System.Drawing.Color.DimGray;
            // 
            // ucTitleBar.CancelButton
            // 
            this.ucTitleBar.CancelButton.Location = new System.Drawing.Point(794, 3);
            this.ucTitleBar.CancelButton.Name = "pbnExit";
            this.ucTitleBar.CancelButton.Size = new System.Drawing.Size(18, 19);
            this.ucTitleBar.CancelButton.TabIndex = 2;
            this.ucTitleBar.CancelButton.TabStop = false;
            this.ucTitleBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTitleBar.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.ucTitleBar.Location = new System.Drawing.Point(0, 0);
            this.ucTitleBar.Margin = new System.Windows.Forms.Padding(0);
            // 
            // ucTitleBar.MinMaxButton
            // 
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
            this.ucTitleBar.Size = new System.Drawing.Size(815, 25);
            this.ucTitleBar.TabIndex = 3;
            // 
            // ucTitleBar.Title
            // 
            this.ucTitleBar.Title.AutoSize = true;
            this.ucTitleBar.Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTitleBar.Title.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.ucTitleBar.Title.ForeColor = System.Drawing.Color.White;
            this.ucTitleBar.Title.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ucTitleBar.Title.Location = new System.Drawing.Point(23, 0);
            this.ucTitleBar.Title.Name = "lblTitle";
            this.ucTitleBar.Title.Size = new System.Drawing.Size(745, 25);
            this.ucTitleBar.Title.TabIndex = 0;
            this.ucTitleBar.Title.Text = "Manage Variable Set";
            this.ucTitleBar.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ucTitleBar.TitleMouseMoved += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseMove);
            // 
            // ucPageFooter
            // 
            this.ucPageFooter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucPageFooter.BackColor = System.Drawing.Color.Transparent;
            this.ucPageFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPageFooter.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.ucPageFooter.Location = new System.Drawing.Point(3, 356);
            this.ucPageFooter.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ucPageFooter.Name = "ucPageFooter";
            this.ucPageFooter.Size = new System.Drawing.Size(809, 32);
            this.ucPageFooter.TabIndex = 5;
            // 
            // cmManageVariables
            // 
            this.cmManageVariables.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddNew,
            this.tsmiEdit,
            this.tsmiDelete,
            this.tsmiMarkAsActive,
            this.tsmiMarkAsInactive});
            this.cmManageVariables.Name = "cmManageVariables";
            this.cmManageVariables.Size = new System.Drawing.Size(162, 114);
            this.cmManageVariables.TabStop = true;
            // 
            // tsmiAddNew
            // 
            this.tsmiAddNew.Image = Properties.Resources.add_16xMD;
            this.tsmiAddNew.Name = "tsmiAddNew";
            this.tsmiAddNew.Size = new System.Drawing.Size(161, 22);
            this.tsmiAddNew.Text = "Add New";
            this.tsmiAddNew.Click += new System.EventHandler(this.tsmiAddNew_Click);
            // 
            // tsmiEdit
            // 
            this.tsmiEdit.Image = Properties.Resources.edit_16xMD;
            this.tsmiEdit.Name = "tsmiEdit";
            this.tsmiEdit.Size = new System.Drawing.Size(161, 22);
            this.tsmiEdit.Text = "Edit";
            this.tsmiEdit.Click += new System.EventHandler(this.tsmiEdit_Click);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Image = Properties.Resources.Delete_16xMD;
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size(161, 22);
            this.tsmiDelete.Text = "Delete";
            this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // tsmiMarkAsInactive
            // 
            this.tsmiMarkAsInactive.Image = Properties.Resources.InActiveMark;
            this.tsmiMarkAsInactive.Name = "tsmiMarkAsInactive";
            this.tsmiMarkAsInactive.Size = new System.Drawing.Size(161, 22);
            this.tsmiMarkAsInactive.Text = "Mark As Inactive";
            this.tsmiMarkAsInactive.Click += new System.EventHandler(this.tsmiMarkAsInactive_Click);
            // 
            // ucPageHead
            // 
            this.ucPageHead.BackColor = System.Drawing.Color.White;
            this.ucPageHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPageHead.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.ucPageHead.ForeColor = System.Drawing.Color.SteelBlue;
            this.ucPageHead.LabelName = "";
            this.ucPageHead.LabelValue = "";
            this.ucPageHead.Location = new System.Drawing.Point(0, 25);
            this.ucPageHead.Margin = new System.Windows.Forms.Padding(0);
            this.ucPageHead.Name = "ucPageHead";
            this.ucPageHead.Size = new System.Drawing.Size(815, 50);
            this.ucPageHead.TabIndex = 4;
            // 
            // ucPageHead.Title
            // 
            this.ucPageHead.Title.AutoSize = true;
            this.ucPageHead.Title.Font = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Bold);
            this.ucPageHead.Title.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ucPageHead.Title.Location = new System.Drawing.Point(42, 4);
            this.ucPageHead.Title.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.ucPageHead.Title.Name = "lblTitle";
            this.ucPageHead.Title.Size = new System.Drawing.Size(270, 26);
            this.ucPageHead.Title.TabIndex = 1;
            this.ucPageHead.Title.Text = "Manage Variable Set";
            this.ucPageHead.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlBackground
            // 
            this.pnlBackground.AutoSize = true;
            this.pnlBackground.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlBackground.BackColor = System.Drawing.Color.Transparent;
            this.pnlBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBackground.Controls.Add(this.tlpManageVariables);
            this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground.Location = new System.Drawing.Point(1, 1);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(815, 392);
            this.pnlBackground.TabIndex = 1;
            // 
            // tlpManageVariables
            // 
            this.tlpManageVariables.AutoSize = true;
            this.tlpManageVariables.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpManageVariables.ColumnCount = 1;
            this.tlpManageVariables.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpManageVariables.Controls.Add(this.pnlVariables, 0, 3);
            this.tlpManageVariables.Controls.Add(this.pnlClose, 0, 4);
            this.tlpManageVariables.Controls.Add(this.ucTitleBar, 0, 0);
            this.tlpManageVariables.Controls.Add(this.ucPageHead, 0, 1);
            this.tlpManageVariables.Controls.Add(this.ucPageFooter, 0, 5);
            this.tlpManageVariables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpManageVariables.Location = new System.Drawing.Point(0, 0);
            this.tlpManageVariables.Name = "tlpManageVariables";
            this.tlpManageVariables.RowCount = 6;
            this.tlpManageVariables.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpManageVariables.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpManageVariables.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpManageVariables.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tlpManageVariables.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpManageVariables.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpManageVariables.Size = new System.Drawing.Size(813, 390);
            this.tlpManageVariables.TabIndex = 0;
            // 
            // pnlVariables
            // 
            this.pnlVariables.AutoSize = true;
            this.pnlVariables.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlVariables.Controls.Add(this.tlpMiddlePane);
            this.pnlVariables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVariables.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.pnlVariables.Location = new System.Drawing.Point(3, 78);
            this.pnlVariables.Name = "pnlVariables";
            this.pnlVariables.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.pnlVariables.Size = new System.Drawing.Size(809, 244);
            this.pnlVariables.TabIndex = 1;
            // 
            // tlpMiddlePane
            // 
            this.tlpMiddlePane.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMiddlePane.ColumnCount = 2;
            this.tlpMiddlePane.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMiddlePane.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMiddlePane.Controls.Add(this.dgvVariableSet, 0, 1);
            this.tlpMiddlePane.Controls.Add(this.lblVariables, 0, 0);
            this.tlpMiddlePane.Controls.Add(this.lnkAddNew, 1, 0);
            this.tlpMiddlePane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMiddlePane.Location = new System.Drawing.Point(0, 5);
            this.tlpMiddlePane.Name = "tlpMiddlePane";
            this.tlpMiddlePane.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.tlpMiddlePane.RowCount = 2;
            this.tlpMiddlePane.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.196721F));
            this.tlpMiddlePane.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 91.80328F));
            this.tlpMiddlePane.Size = new System.Drawing.Size(809, 239);
            this.tlpMiddlePane.TabIndex = 1;
            // 
            // dgvVariableSet
            // 
            this.dgvVariableSet.AllowUserToAddRows = false;
            this.dgvVariableSet.AllowUserToDeleteRows = false;
            this.dgvVariableSet.AllowUserToResizeColumns = false;
            this.dgvVariableSet.AllowUserToResizeRows = false;
            this.dgvVariableSet.BackgroundColor = System.Drawing.Color.White;
            this.dgvVariableSet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DisplayName,
            this.VariableName,
            this.IsActive});
            this.tlpMiddlePane.SetColumnSpan(this.dgvVariableSet, 2);
            this.dgvVariableSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvVariableSet.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvVariableSet.Location = new System.Drawing.Point(3, 27);
            this.dgvVariableSet.MultiSelect = false;
            this.dgvVariableSet.Name = "dgvVariableSet";
            this.dgvVariableSet.RowHeadersVisible = false;
            this.dgvVariableSet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVariableSet.Size = new System.Drawing.Size(803, 209);
            this.dgvVariableSet.TabIndex = 2;
            this.dgvVariableSet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvVariableSet_KeyDown);
            this.dgvVariableSet.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvVariableSet_MouseDoubleClick);
            this.dgvVariableSet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvVariableSet_MouseDown);
            // 
            // DisplayName
            // 
            this.DisplayName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DisplayName.DataPropertyName = "DisplayName";
            this.DisplayName.HeaderText = "Display Name";
            this.DisplayName.MinimumWidth = 100;
            this.DisplayName.Name = "DisplayName";
            // 
            // VariableName
            // 
            this.VariableName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.VariableName.DataPropertyName = "VariableName";
            this.VariableName.HeaderText = "Name";
            this.VariableName.MinimumWidth = 100;
            this.VariableName.Name = "VariableName";
            // 
            // IsActive
            // 
            this.IsActive.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.IsActive.DataPropertyName = "IsActive";
            this.IsActive.FillWeight = 70F;
            this.IsActive.HeaderText = "Is Active";
            this.IsActive.MinimumWidth = 70;
            this.IsActive.Name = "IsActive";
            // 
            // frmManageVariablesSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(817, 394);
            this.Controls.Add(this.pnlBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmManageVariablesSet";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Load += new System.EventHandler(this.frmManageVariablesSet_Load);
            this.pnlClose.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.CancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucTitleBar.MinMaxButton)).EndInit();
            this.cmManageVariables.ResumeLayout(false);
            this.pnlBackground.ResumeLayout(false);
            this.pnlBackground.PerformLayout();
            this.tlpManageVariables.ResumeLayout(false);
            this.tlpManageVariables.PerformLayout();
            this.pnlVariables.ResumeLayout(false);
            this.tlpMiddlePane.ResumeLayout(false);
            this.tlpMiddlePane.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVariableSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

#pragma warning restore CS1591
