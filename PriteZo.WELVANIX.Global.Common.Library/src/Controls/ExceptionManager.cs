/*
 * Shows an unexpected error in a borderless WinForms dialog: callers set ErrorMessage, AddInName,
 * CorrelationId and the public txtDeveloperMessage box, and OnLoad fills in the current Windows
 * user. The window opens short so that only the summary shows. The details button first enlarges
 * it to reveal the details box and then copies that text to the clipboard. Escape closes the
 * window, as does the exit image, and dragging the title label moves it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Windows.Forms;

namespace PriteZo.WELVANIX.Global.Common.Library.Controls
{
    public class ExceptionManager : System.Windows.Forms.Form
    {
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HTCAPTION = 0x2;
        private IContainer components;
        private TableLayoutPanel tlbLayoutPanel;
        private TableLayoutPanel tblContainer;
        private PictureBox pbnExit;
        private Label lblError;
        private PictureBox pbErrorImage;
        private TableLayoutPanel tblErrorInfo;
        private Label lblErrorMsg;
        private Panel pnlBorder;
        private Label lblAddinName;
        private Label lblAddinNameValue;
        private Label lblCorrelationID;
        private TextBox txtCorrelationID;
        private Label lblUserName;
        private Label lblUserNameValue;
        public Label lblTitle;
        private GroupBox groupBox1;
        private Button btnDetails;
        public TextBox txtDeveloperMessage;

        public ExceptionManager()
        {
            InitializeComponent();
            // The details group box sits at y=265 in the layout, so this height cuts it off until
            // btnDetails_Click sets the height to 505.
            this.Height = 265;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lblUserNameValue.Text = WindowsIdentity.GetCurrent().Name;
        }

        public string CorrelationId
        {
            get { return txtCorrelationID.Text; }
            set { txtCorrelationID.Text = value; }
        }

        public string AddInName
        {
            get { return lblAddinNameValue.Text; }
            set { lblAddinNameValue.Text = value; }
        }

        public string ErrorMessage
        {
            get { return lblErrorMsg.Text; }
            set { lblErrorMsg.Text = value; }
        }

        private void Exit_Click(Object sender, EventArgs e)
        {
            this.Close();
        }

        private void ExceptionManager_KeyDown(object sender, KeyEventArgs e)
        {
            // Despite its name, this handler is wired to KeyUp on both the form and the log ID
            // box. KeyPreview lets the form see keys typed into any child control.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void pnlTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // The form has no border or caption. Releasing the mouse capture and then sending a
            // non-client button-down with HTCAPTION makes Windows move the window as if its title
            // bar were being dragged.
            NativeMethods.ReleaseCapture();
            NativeMethods.SendMessage(Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
        }

        private void btnDetails_Click(object sender, EventArgs e)
        {
            const string expandText = @"Copy to Clipboard";
            // The button starts as "See details", which is not a substring of "Copy to
            // Clipboard.COPIED", so the first click expands the window. After that, both "Copy to
            // Clipboard" and "COPIED" match, so each later click copies the text.
            if ((expandText + ".COPIED").Contains(btnDetails.Text))
            {
                Clipboard.SetText(txtDeveloperMessage.Text);
                btnDetails.Text = @"COPIED";
            }
            else
            {
                btnDetails.Text = expandText;
                Height = 505;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tlbLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tblContainer = new System.Windows.Forms.TableLayoutPanel();
            this.pbnExit = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.btnDetails = new System.Windows.Forms.Button();
            this.pbErrorImage = new System.Windows.Forms.PictureBox();
            this.tblErrorInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.lblCorrelationID = new System.Windows.Forms.Label();
            this.txtCorrelationID = new System.Windows.Forms.TextBox();
            this.lblAddinName = new System.Windows.Forms.Label();
            this.lblAddinNameValue = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtDeveloperMessage = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblUserNameValue = new System.Windows.Forms.Label();
            this.pnlBorder = new System.Windows.Forms.Panel();
            this.tlbLayoutPanel.SuspendLayout();
            this.tblContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbnExit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbErrorImage)).BeginInit();
            this.tblErrorInfo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlBorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlbLayoutPanel
            // 
            this.tlbLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlbLayoutPanel.ColumnCount = 2;
            this.tlbLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tlbLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlbLayoutPanel.Controls.Add(this.tblContainer, 0, 0);
            this.tlbLayoutPanel.Controls.Add(this.lblError, 1, 1);
            this.tlbLayoutPanel.Controls.Add(this.pbErrorImage, 0, 1);
            this.tlbLayoutPanel.Controls.Add(this.tblErrorInfo, 1, 2);
            this.tlbLayoutPanel.Controls.Add(this.groupBox1, 1, 3);
            this.tlbLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlbLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tlbLayoutPanel.Margin = new System.Windows.Forms.Padding(4);
            this.tlbLayoutPanel.Name = "tlbLayoutPanel";
            this.tlbLayoutPanel.RowCount = 4;
            this.tlbLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlbLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tlbLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 187F));
            this.tlbLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlbLayoutPanel.Size = new System.Drawing.Size(627, 503);
            this.tlbLayoutPanel.TabIndex = 0;
            // 
            // tblContainer
            // 
            this.tblContainer.BackColor = System.Drawing.Color.DimGray;
            this.tblContainer.ColumnCount = 3;
            this.tlbLayoutPanel.SetColumnSpan(this.tblContainer, 2);
            this.tblContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tblContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblContainer.Controls.Add(this.pbnExit, 2, 0);
            this.tblContainer.Controls.Add(this.lblTitle, 0, 0);
            this.tblContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblContainer.Location = new System.Drawing.Point(1, 1);
            this.tblContainer.Margin = new System.Windows.Forms.Padding(1);
            this.tblContainer.Name = "tblContainer";
            this.tblContainer.RowCount = 1;
            this.tblContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblContainer.Size = new System.Drawing.Size(625, 29);
            this.tblContainer.TabIndex = 1;
            // 
            // pbnExit
            // 
            this.pbnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbnExit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbnExit.Image = global::PriteZo.WELVANIX.Global.Common.Library.Properties.Resources.close_16x16;
            this.pbnExit.Location = new System.Drawing.Point(595, 0);
            this.pbnExit.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.pbnExit.Name = "pbnExit";
            this.pbnExit.Size = new System.Drawing.Size(25, 29);
            this.pbnExit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbnExit.TabIndex = 2;
            this.pbnExit.TabStop = false;
            this.pbnExit.Click += new System.EventHandler(this.Exit_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(4, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(562, 29);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "WELVANIX Exception Manager";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseMove);
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblError.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblError.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblError.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblError.Location = new System.Drawing.Point(48, 31);
            this.lblError.Margin = new System.Windows.Forms.Padding(0);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(335, 44);
            this.lblError.TabIndex = 2;
            this.lblError.Text = "WELVANIX Exception Manager";
            this.lblError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
           
            // 
            // btnDetails
            // 
            this.btnDetails.Font = new System.Drawing.Font("Verdana", 5F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDetails.Location = new System.Drawing.Point(3, 155);
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.Size = new System.Drawing.Size(98, 20);
            this.btnDetails.TabIndex = 6;
            this.btnDetails.Text = "See details";
            this.btnDetails.UseVisualStyleBackColor = true;
            this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // pbErrorImage
            // 
            this.pbErrorImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbErrorImage.Image = global::PriteZo.WELVANIX.Global.Common.Library.Properties.Resources.erroricon;
            this.pbErrorImage.Location = new System.Drawing.Point(4, 35);
            this.pbErrorImage.Margin = new System.Windows.Forms.Padding(4);
            this.pbErrorImage.Name = "pbErrorImage";
            this.pbErrorImage.Size = new System.Drawing.Size(40, 36);
            this.pbErrorImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbErrorImage.TabIndex = 3;
            this.pbErrorImage.TabStop = false;
            // 
            // tblErrorInfo
            // 
            this.tblErrorInfo.ColumnCount = 2;
            this.tblErrorInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblErrorInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 466F));
            this.tblErrorInfo.Controls.Add(this.lblErrorMsg, 0, 0);
            this.tblErrorInfo.Controls.Add(this.lblCorrelationID, 0, 2);
            this.tblErrorInfo.Controls.Add(this.txtCorrelationID, 1, 2);
            this.tblErrorInfo.Controls.Add(this.lblAddinName, 0, 1);
            this.tblErrorInfo.Controls.Add(this.lblAddinNameValue, 1, 1);
            this.tblErrorInfo.Controls.Add(this.btnDetails,0,4);
            this.tblErrorInfo.Controls.Add(this.lblUserName, 0, 3);
            this.tblErrorInfo.Controls.Add(this.lblUserNameValue, 1, 3);
            this.tblErrorInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblErrorInfo.Location = new System.Drawing.Point(52, 79);
            this.tblErrorInfo.Margin = new System.Windows.Forms.Padding(4);
            this.tblErrorInfo.Name = "tblErrorInfo";
            this.tblErrorInfo.RowCount = 5;
            this.tblErrorInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tblErrorInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tblErrorInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblErrorInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tblErrorInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tblErrorInfo.Size = new System.Drawing.Size(571, 179);
            this.tblErrorInfo.TabIndex = 4;
            // 
            // lblErrorMsg
            // 
            this.lblErrorMsg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblErrorMsg.AutoSize = true;
            this.tblErrorInfo.SetColumnSpan(this.lblErrorMsg, 2);
            this.lblErrorMsg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorMsg.Location = new System.Drawing.Point(4, 30);
            this.lblErrorMsg.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new System.Drawing.Size(244, 17);
            this.lblErrorMsg.TabIndex = 0;
            this.lblErrorMsg.Text = "An unexpected error has occured";
            this.lblErrorMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCorrelationID
            // 
            this.lblCorrelationID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCorrelationID.AutoSize = true;
            this.lblCorrelationID.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCorrelationID.Location = new System.Drawing.Point(48, 103);
            this.lblCorrelationID.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCorrelationID.Name = "lblCorrelationID";
            this.lblCorrelationID.Size = new System.Drawing.Size(53, 14);
            this.lblCorrelationID.TabIndex = 1;
            this.lblCorrelationID.Text = "Log ID:";
            this.lblCorrelationID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCorrelationID
            // 
            this.txtCorrelationID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCorrelationID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCorrelationID.Location = new System.Drawing.Point(109, 107);
            this.txtCorrelationID.Margin = new System.Windows.Forms.Padding(4);
            this.txtCorrelationID.Name = "txtCorrelationID";
            this.txtCorrelationID.ReadOnly = true;
            this.txtCorrelationID.Size = new System.Drawing.Size(458, 14);
            this.txtCorrelationID.TabIndex = 2;
            this.txtCorrelationID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ExceptionManager_KeyDown);
            // 
            // lblAddinName
            // 
            this.lblAddinName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAddinName.AutoSize = true;
            this.lblAddinName.Location = new System.Drawing.Point(7, 78);
            this.lblAddinName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAddinName.Name = "lblAddinName";
            this.lblAddinName.Size = new System.Drawing.Size(94, 14);
            this.lblAddinName.TabIndex = 0;
            this.lblAddinName.Text = "Add-In Name:";
            // 
            // lblAddinNameValue
            // 
            this.lblAddinNameValue.AutoSize = true;
            this.lblAddinNameValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAddinNameValue.Location = new System.Drawing.Point(109, 78);
            this.lblAddinNameValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAddinNameValue.Name = "lblAddinNameValue";
            this.lblAddinNameValue.Size = new System.Drawing.Size(458, 25);
            this.lblAddinNameValue.TabIndex = 3;
            this.lblAddinNameValue.Text = "-";

            // 
            // lblUserName
            // 
            this.lblUserName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(60, 129);
            this.lblUserName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(41, 14);
            this.lblUserName.TabIndex = 4;
            this.lblUserName.Text = "User:";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUserNameValue
            // 
            this.lblUserNameValue.AutoSize = true;
            this.lblUserNameValue.Location = new System.Drawing.Point(109, 129);
            this.lblUserNameValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUserNameValue.Name = "lblUserNameValue";
            this.lblUserNameValue.Size = new System.Drawing.Size(12, 14);
            this.lblUserNameValue.TabIndex = 4;
            this.lblUserNameValue.Text = "-";
            this.lblUserNameValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.txtDeveloperMessage);
            this.groupBox1.Location = new System.Drawing.Point(51, 265);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(565, 221);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = @"Exception Details (logged)";
            // 
            // txtDeveloperMessage
            // 
            this.txtDeveloperMessage.AcceptsReturn = true;
            this.txtDeveloperMessage.AcceptsTab = true;
            this.txtDeveloperMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDeveloperMessage.Location = new System.Drawing.Point(3, 17);
            this.txtDeveloperMessage.Multiline = true;
            this.txtDeveloperMessage.Name = "txtDeveloperMessage";
            this.txtDeveloperMessage.ReadOnly = true;
            this.txtDeveloperMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDeveloperMessage.Size = new System.Drawing.Size(559, 201);
            this.txtDeveloperMessage.TabIndex = 0;
            // 
            // pnlBorder
            // 
            this.pnlBorder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBorder.Controls.Add(this.tlbLayoutPanel);
            this.pnlBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBorder.Location = new System.Drawing.Point(0, 0);
            this.pnlBorder.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBorder.Name = "pnlBorder";
            this.pnlBorder.Size = new System.Drawing.Size(629, 505);
            this.pnlBorder.TabIndex = 1;
            // 
            // ExceptionManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(629, 505);
            this.Controls.Add(this.pnlBorder);
            this.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ExceptionManager";
            this.Text = "ExceptionManager";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ExceptionManager_KeyDown);
            this.tlbLayoutPanel.ResumeLayout(false);
            this.tlbLayoutPanel.PerformLayout();
            this.tblContainer.ResumeLayout(false);
            this.tblContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbnExit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbErrorImage)).EndInit();
            this.tblErrorInfo.ResumeLayout(false);
            this.tblErrorInfo.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlBorder.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
