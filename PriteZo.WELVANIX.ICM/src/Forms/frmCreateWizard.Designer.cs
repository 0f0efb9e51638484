using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PriteZo.WELVANIX.ICM.Properties;

namespace PriteZo.WELVANIX.ICM.Forms
{
    partial class frmCreateWizard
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmCreateWizard));
            this.pnlBackground = new Panel();
            this.tblMain = new TableLayoutPanel();
            this.ucTitleBar = new PriteZo.WELVANIX.Framework.ClientControls.TitleBar();
            this.ucPageHeading = new PriteZo.WELVANIX.Framework.ClientControls.PageHeading();
            this.tlpBasicInformation = new TableLayoutPanel();
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.lblDescription = new Label();
            this.txtDescription = new TextBox();
            this.lblIsActive = new Label();
            this.cbIsActive = new CheckBox();
            this.lblWizardName = new Label();
            this.txtWizardName = new TextBox();
            this.lblWizardDescription = new Label();
            this.txtWizardDescription = new TextBox();
            this.lblWizardFilter = new Label();
            this.cbWizardFilter = new CheckBox();
            this.lblWizardFilterText = new Label();
            this.txtWizardFilterText = new TextBox();
            this.lblLinkedWizardName = new Label();
            this.txtLinkedWizardName = new TextBox();
            this.lblLinkedWizardDescription = new Label();
            this.txtLinkedWizardDescription = new TextBox();
            this.lblLinkedFilter = new Label();
            this.cbLinkedFilter = new CheckBox();
            this.lblLinkedFilterText = new Label();
            this.pnlVariables = new Panel();
            this.clbVariableList = new CheckedListBox();
            this.lblVariables = new Label();
            this.txtLinkedFilterText = new TextBox();
            this.pnlButtons = new Panel();
            this.btnSave = new Button();
            this.btnExit = new Button();
            this.ucPageFooter = new PriteZo.WELVANIX.Framework.ClientControls.PageFooter();
            this.pnlBackground.SuspendLayout();
            this.tblMain.SuspendLayout();
            ((ISupportInitialize)(this.ucTitleBar.CancelButton)).BeginInit();
            ((ISupportInitialize)(this.ucTitleBar.MinMaxButton)).BeginInit();
            this.tlpBasicInformation.SuspendLayout();
            this.pnlVariables.SuspendLayout();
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
            this.tblMain.Controls.Add(this.tlpBasicInformation, 0, 2);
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
            this.ucTitleBar.Title.Text = "Add Wizard";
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
            this.ucPageHeading.Title.Text = "Add Wizard";
            this.ucPageHeading.Title.TextAlign = ContentAlignment.MiddleLeft;
            this.ucPageHeading.Name = "ucPageHeading";
            this.ucPageHeading.TabIndex = 3;
            // 
            // tlpBasicInformation
            // 
            this.tlpBasicInformation.ColumnCount = 3;
            this.tlpBasicInformation.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170F));
            this.tlpBasicInformation.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpBasicInformation.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tlpBasicInformation.Controls.Add(this.lblName, 0, 0);
            this.tlpBasicInformation.Controls.Add(this.txtName, 1, 0);
            this.tlpBasicInformation.Controls.Add(this.lblDescription, 0, 1);
            this.tlpBasicInformation.Controls.Add(this.txtDescription, 1, 1);
            this.tlpBasicInformation.Controls.Add(this.lblIsActive, 0, 2);
            this.tlpBasicInformation.Controls.Add(this.cbIsActive, 1, 2);
            this.tlpBasicInformation.Controls.Add(this.lblWizardName, 0, 3);
            this.tlpBasicInformation.Controls.Add(this.txtWizardName, 1, 3);
            this.tlpBasicInformation.Controls.Add(this.lblWizardDescription, 0, 4);
            this.tlpBasicInformation.Controls.Add(this.txtWizardDescription, 1, 4);
            this.tlpBasicInformation.Controls.Add(this.lblWizardFilter, 0, 5);
            this.tlpBasicInformation.Controls.Add(this.cbWizardFilter, 1, 5);
            this.tlpBasicInformation.Controls.Add(this.lblWizardFilterText, 0, 6);
            this.tlpBasicInformation.Controls.Add(this.txtWizardFilterText, 1, 6);
            this.tlpBasicInformation.Controls.Add(this.lblLinkedWizardName, 0, 7);
            this.tlpBasicInformation.Controls.Add(this.txtLinkedWizardName, 1, 7);
            this.tlpBasicInformation.Controls.Add(this.lblLinkedWizardDescription, 0, 8);
            this.tlpBasicInformation.Controls.Add(this.txtLinkedWizardDescription, 1, 8);
            this.tlpBasicInformation.Controls.Add(this.lblLinkedFilter, 0, 9);
            this.tlpBasicInformation.Controls.Add(this.cbLinkedFilter, 1, 9);
            this.tlpBasicInformation.Controls.Add(this.lblLinkedFilterText, 0, 10);
            this.tlpBasicInformation.Controls.Add(this.pnlVariables, 1, 10);
            this.tlpBasicInformation.RowCount = 11;
            this.tlpBasicInformation.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tlpBasicInformation.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tlpBasicInformation.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tlpBasicInformation.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tlpBasicInformation.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tlpBasicInformation.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tlpBasicInformation.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tlpBasicInformation.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tlpBasicInformation.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tlpBasicInformation.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tlpBasicInformation.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpBasicInformation.Dock = DockStyle.Fill;
            this.tlpBasicInformation.Name = "tlpBasicInformation";
            this.tlpBasicInformation.TabIndex = 4;
            // 
            // lblName
            // 
            this.lblName.Anchor = AnchorStyles.Right;
            this.lblName.AutoSize = true;
            this.lblName.Font = new Font("Segoe UI", 8.25F);
            this.lblName.Text = "&Name*:";
            this.lblName.Name = "lblName";
            this.lblName.TabIndex = 5;
            // 
            // txtName
            // 
            this.txtName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtName.BorderStyle = BorderStyle.FixedSingle;
            this.txtName.Font = new Font("Segoe UI", 8.25F);
            this.txtName.MaxLength = 64;
            this.txtName.Name = "txtName";
            this.txtName.TabIndex = 6;
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = AnchorStyles.Right;
            this.lblDescription.AutoSize = true;
            this.lblDescription.Font = new Font("Segoe UI", 8.25F);
            this.lblDescription.Text = "&Description:";
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.TabIndex = 7;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtDescription.BorderStyle = BorderStyle.FixedSingle;
            this.txtDescription.Font = new Font("Segoe UI", 8.25F);
            this.txtDescription.MaxLength = 1024;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.TabIndex = 8;
            // 
            // lblIsActive
            // 
            this.lblIsActive.Anchor = AnchorStyles.Right;
            this.lblIsActive.AutoSize = true;
            this.lblIsActive.Font = new Font("Segoe UI", 8.25F);
            this.lblIsActive.Text = "Is Active:";
            this.lblIsActive.Name = "lblIsActive";
            this.lblIsActive.TabIndex = 9;
            // 
            // cbIsActive
            // 
            this.cbIsActive.Anchor = AnchorStyles.Left;
            this.cbIsActive.AutoSize = true;
            this.cbIsActive.CheckState = CheckState.Checked;
            this.cbIsActive.Checked = true;
            this.cbIsActive.Font = new Font("Segoe UI", 8.25F);
            this.cbIsActive.Text = "&Active";
            this.cbIsActive.Name = "cbIsActive";
            this.cbIsActive.TabIndex = 10;
            // 
            // lblWizardName
            // 
            this.lblWizardName.Anchor = AnchorStyles.Right;
            this.lblWizardName.AutoSize = true;
            this.lblWizardName.Font = new Font("Segoe UI", 8.25F);
            this.lblWizardName.Text = "&Wizard Name*:";
            this.lblWizardName.Name = "lblWizardName";
            this.lblWizardName.TabIndex = 11;
            // 
            // txtWizardName
            // 
            this.txtWizardName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtWizardName.BorderStyle = BorderStyle.FixedSingle;
            this.txtWizardName.Font = new Font("Segoe UI", 8.25F);
            this.txtWizardName.MaxLength = 64;
            this.txtWizardName.Name = "txtWizardName";
            this.txtWizardName.TabIndex = 12;
            // 
            // lblWizardDescription
            // 
            this.lblWizardDescription.Anchor = AnchorStyles.Right;
            this.lblWizardDescription.AutoSize = true;
            this.lblWizardDescription.Font = new Font("Segoe UI", 8.25F);
            this.lblWizardDescription.Text = "Wizard D&escription:";
            this.lblWizardDescription.Name = "lblWizardDescription";
            this.lblWizardDescription.TabIndex = 13;
            // 
            // txtWizardDescription
            // 
            this.txtWizardDescription.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtWizardDescription.BorderStyle = BorderStyle.FixedSingle;
            this.txtWizardDescription.Font = new Font("Segoe UI", 8.25F);
            this.txtWizardDescription.MaxLength = 1024;
            this.txtWizardDescription.Name = "txtWizardDescription";
            this.txtWizardDescription.TabIndex = 14;
            // 
            // lblWizardFilter
            // 
            this.lblWizardFilter.Anchor = AnchorStyles.Right;
            this.lblWizardFilter.AutoSize = true;
            this.lblWizardFilter.Font = new Font("Segoe UI", 8.25F);
            this.lblWizardFilter.Text = "Wizard Filter:";
            this.lblWizardFilter.Name = "lblWizardFilter";
            this.lblWizardFilter.TabIndex = 15;
            // 
            // cbWizardFilter
            // 
            this.cbWizardFilter.Anchor = AnchorStyles.Left;
            this.cbWizardFilter.AutoSize = true;
            this.cbWizardFilter.Font = new Font("Segoe UI", 8.25F);
            this.cbWizardFilter.Text = "Filter";
            this.cbWizardFilter.Name = "cbWizardFilter";
            this.cbWizardFilter.TabIndex = 16;
            // 
            // lblWizardFilterText
            // 
            this.lblWizardFilterText.Anchor = AnchorStyles.Right;
            this.lblWizardFilterText.AutoSize = true;
            this.lblWizardFilterText.Font = new Font("Segoe UI", 8.25F);
            this.lblWizardFilterText.Text = "Wizard &Filter Text:";
            this.lblWizardFilterText.Name = "lblWizardFilterText";
            this.lblWizardFilterText.TabIndex = 17;
            // 
            // txtWizardFilterText
            // 
            this.txtWizardFilterText.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtWizardFilterText.BorderStyle = BorderStyle.FixedSingle;
            this.txtWizardFilterText.Font = new Font("Segoe UI", 8.25F);
            this.txtWizardFilterText.MaxLength = 64;
            this.txtWizardFilterText.Name = "txtWizardFilterText";
            this.txtWizardFilterText.TabIndex = 18;
            // 
            // lblLinkedWizardName
            // 
            this.lblLinkedWizardName.Anchor = AnchorStyles.Right;
            this.lblLinkedWizardName.AutoSize = true;
            this.lblLinkedWizardName.Font = new Font("Segoe UI", 8.25F);
            this.lblLinkedWizardName.Text = "&Linked Wizard Name:";
            this.lblLinkedWizardName.Name = "lblLinkedWizardName";
            this.lblLinkedWizardName.TabIndex = 19;
            // 
            // txtLinkedWizardName
            // 
            this.txtLinkedWizardName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtLinkedWizardName.BorderStyle = BorderStyle.FixedSingle;
            this.txtLinkedWizardName.Font = new Font("Segoe UI", 8.25F);
            this.txtLinkedWizardName.MaxLength = 64;
            this.txtLinkedWizardName.Name = "txtLinkedWizardName";
            this.txtLinkedWizardName.TabIndex = 20;
            // 
            // lblLinkedWizardDescription
            // 
            this.lblLinkedWizardDescription.Anchor = AnchorStyles.Right;
            this.lblLinkedWizardDescription.AutoSize = true;
            this.lblLinkedWizardDescription.Font = new Font("Segoe UI", 8.25F);
            this.lblLinkedWizardDescription.Text = "Linked Wizard Des&cription:";
            this.lblLinkedWizardDescription.Name = "lblLinkedWizardDescription";
            this.lblLinkedWizardDescription.TabIndex = 21;
            // 
            // txtLinkedWizardDescription
            // 
            this.txtLinkedWizardDescription.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtLinkedWizardDescription.BorderStyle = BorderStyle.FixedSingle;
            this.txtLinkedWizardDescription.Font = new Font("Segoe UI", 8.25F);
            this.txtLinkedWizardDescription.MaxLength = 1024;
            this.txtLinkedWizardDescription.Name = "txtLinkedWizardDescription";
            this.txtLinkedWizardDescription.TabIndex = 22;
            // 
            // lblLinkedFilter
            // 
            this.lblLinkedFilter.Anchor = AnchorStyles.Right;
            this.lblLinkedFilter.AutoSize = true;
            this.lblLinkedFilter.Font = new Font("Segoe UI", 8.25F);
            this.lblLinkedFilter.Text = "Linked Filter:";
            this.lblLinkedFilter.Name = "lblLinkedFilter";
            this.lblLinkedFilter.TabIndex = 23;
            // 
            // cbLinkedFilter
            // 
            this.cbLinkedFilter.Anchor = AnchorStyles.Left;
            this.cbLinkedFilter.AutoSize = true;
            this.cbLinkedFilter.Font = new Font("Segoe UI", 8.25F);
            this.cbLinkedFilter.Text = "Filter";
            this.cbLinkedFilter.Name = "cbLinkedFilter";
            this.cbLinkedFilter.TabIndex = 24;
            // 
            // lblLinkedFilterText
            // 
            this.lblLinkedFilterText.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblLinkedFilterText.AutoSize = true;
            this.lblLinkedFilterText.Font = new Font("Segoe UI", 8.25F);
            this.lblLinkedFilterText.Text = "Linked Filter Te&xt:";
            this.lblLinkedFilterText.Name = "lblLinkedFilterText";
            this.lblLinkedFilterText.TabIndex = 25;
            // 
            // pnlVariables
            // 
            this.pnlVariables.Controls.Add(this.clbVariableList);
            this.pnlVariables.Controls.Add(this.lblVariables);
            this.pnlVariables.Controls.Add(this.txtLinkedFilterText);
            this.pnlVariables.Dock = DockStyle.Fill;
            this.pnlVariables.Margin = new Padding(0);
            this.pnlVariables.Name = "pnlVariables";
            this.pnlVariables.TabIndex = 26;
            // 
            // clbVariableList
            // 
            this.clbVariableList.BorderStyle = BorderStyle.FixedSingle;
            this.clbVariableList.CheckOnClick = true;
            this.clbVariableList.Dock = DockStyle.Fill;
            this.clbVariableList.Font = new Font("Segoe UI", 8.25F);
            this.clbVariableList.FormattingEnabled = true;
            this.clbVariableList.HorizontalScrollbar = true;
            this.clbVariableList.Name = "clbVariableList";
            this.clbVariableList.TabIndex = 27;
            // 
            // lblVariables
            // 
            this.lblVariables.Dock = DockStyle.Top;
            this.lblVariables.Font = new Font("Segoe UI", 8.25F);
            this.lblVariables.Size = new Size(300, 20);
            this.lblVariables.Text = "&Variable (s)*:";
            this.lblVariables.TextAlign = ContentAlignment.BottomLeft;
            this.lblVariables.Name = "lblVariables";
            this.lblVariables.TabIndex = 28;
            // 
            // txtLinkedFilterText
            // 
            this.txtLinkedFilterText.BorderStyle = BorderStyle.FixedSingle;
            this.txtLinkedFilterText.Dock = DockStyle.Top;
            this.txtLinkedFilterText.Font = new Font("Segoe UI", 8.25F);
            this.txtLinkedFilterText.MaxLength = 64;
            this.txtLinkedFilterText.Name = "txtLinkedFilterText";
            this.txtLinkedFilterText.TabIndex = 29;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Controls.Add(this.btnExit);
            this.pnlButtons.Dock = DockStyle.Fill;
            this.pnlButtons.Margin = new Padding(0);
            this.pnlButtons.Size = new Size(600, 35);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.TabIndex = 30;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSave.BackColor = Color.Transparent;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = new Font("Segoe UI", 8.25F);
            this.btnSave.Image = Resources.save_16xLG;
            this.btnSave.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSave.Location = new Point(437, 5);
            this.btnSave.Size = new Size(75, 25);
            this.btnSave.Text = "&Save";
            this.btnSave.TextAlign = ContentAlignment.MiddleRight;
            this.btnSave.Name = "btnSave";
            this.btnSave.TabIndex = 31;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExit.BackColor = Color.Transparent;
            this.btnExit.DialogResult = DialogResult.Cancel;
            this.btnExit.FlatStyle = FlatStyle.Flat;
            this.btnExit.Font = new Font("Segoe UI", 8.25F);
            this.btnExit.Image = Resources.close_16x16;
            this.btnExit.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnExit.Location = new Point(518, 5);
            this.btnExit.Size = new Size(75, 25);
            this.btnExit.Text = "E&xit";
            this.btnExit.TextAlign = ContentAlignment.MiddleRight;
            this.btnExit.Name = "btnExit";
            this.btnExit.TabIndex = 32;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // ucPageFooter
            // 
            this.ucPageFooter.BackColor = Color.Transparent;
            this.ucPageFooter.Dock = DockStyle.Fill;
            this.ucPageFooter.Font = new Font("Verdana", 6.75F);
            this.ucPageFooter.TabStop = false;
            this.ucPageFooter.Name = "ucPageFooter";
            this.ucPageFooter.TabIndex = 33;
            // 
            // frmCreateWizard
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlBackground);
            this.CancelButton = this.btnExit;
            this.ClientSize = new Size(600, 560);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Add Wizard";
            this.Name = "frmCreateWizard";
            this.Load += new System.EventHandler(this.frmCreateWizard_Load);
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.pnlVariables.ResumeLayout(false);
            this.pnlVariables.PerformLayout();
            this.tlpBasicInformation.ResumeLayout(false);
            this.tlpBasicInformation.PerformLayout();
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
        private System.Windows.Forms.TableLayoutPanel tlpBasicInformation;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblIsActive;
        private System.Windows.Forms.CheckBox cbIsActive;
        private System.Windows.Forms.Label lblWizardName;
        private System.Windows.Forms.TextBox txtWizardName;
        private System.Windows.Forms.Label lblWizardDescription;
        private System.Windows.Forms.TextBox txtWizardDescription;
        private System.Windows.Forms.Label lblWizardFilter;
        private System.Windows.Forms.CheckBox cbWizardFilter;
        private System.Windows.Forms.Label lblWizardFilterText;
        private System.Windows.Forms.TextBox txtWizardFilterText;
        private System.Windows.Forms.Label lblLinkedWizardName;
        private System.Windows.Forms.TextBox txtLinkedWizardName;
        private System.Windows.Forms.Label lblLinkedWizardDescription;
        private System.Windows.Forms.TextBox txtLinkedWizardDescription;
        private System.Windows.Forms.Label lblLinkedFilter;
        private System.Windows.Forms.CheckBox cbLinkedFilter;
        private System.Windows.Forms.Label lblLinkedFilterText;
        private System.Windows.Forms.Panel pnlVariables;
        private System.Windows.Forms.CheckedListBox clbVariableList;
        private System.Windows.Forms.Label lblVariables;
        private System.Windows.Forms.TextBox txtLinkedFilterText;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
        public PriteZo.WELVANIX.Framework.ClientControls.PageFooter ucPageFooter;
    }
}
