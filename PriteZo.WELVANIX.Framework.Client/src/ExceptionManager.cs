/*
 * Borderless error dialog showing a message, a log ID, an add-in name and the current Windows
 * user. Logger's Log overloads create it with an object initializer that sets ErrorMessage,
 * CorrelationID, AddInName and a centered start position, then call ShowDialog. Because there is
 * no caption bar, the title label turns left-button drags into caption clicks, and the exit
 * picture or the Escape key closes the form. The background is a vertical gradient in
 * OfficeThemeUtils colors.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using PriteZo.WELVANIX.Framework.Client.Utils;

namespace PriteZo.WELVANIX.Framework.Client
{
    public class ExceptionManager : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with HTCAPTION makes Windows treat a press as one on the title
        /// bar, which starts its normal window drag.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HTCAPTION = 0x2;
        
        public ExceptionManager()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Filled in at load rather than through a property, so callers cannot set it. The name
            // comes from the process's Windows identity.
            lblUserNameValue.Text = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
        }

        #region "Public Properties"

        public string CorrelationID
        {
            // The text box is read-only and borderless, so the ID looks like a label but can still
            // be selected and copied.
            get { return this.txtCorrelationID.Text; }
            set { this.txtCorrelationID.Text = value; }
        }

        public string AddInName
        {
            get { return this.lblAddinNameValue.Text; }
            set { this.lblAddinNameValue.Text = value; }
        }

        public string ErrorMessage
        {
            get { return this.lblErrorMsg.Text; }
            set { this.lblErrorMsg.Text = value; }
        }

        #endregion

        private void pbnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Despite its name, this handler is attached to KeyUp of both the form and the log ID text
        /// box. KeyPreview lets the form see keys first.
        /// </summary>
        private void ExceptionManager_KeyDown(object PobjSender, KeyEventArgs PobjKeyEventArgs)
        {
            if (PobjKeyEventArgs.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void pnlTitle_MouseMove(object PobjSender, MouseEventArgs PobjMouseEventArgs)
        {
            if (PobjMouseEventArgs.Button == MouseButtons.Left)
            {
                // The label holds mouse capture while the button is down. Releasing it first lets
                // the sent caption click start the system move.
                NativeMethods.ReleaseCapture();
                NativeMethods.SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
            }
        }

        /// <summary>
        /// Angle 90 runs the gradient top to bottom, from MobjBackColor to MobjForeColorLight. Any
        /// exception is swallowed, so a paint failure leaves the background unfilled instead of
        /// ending the dialog.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs PobjPointEventArgs)
        {
            try
            {
                using (LinearGradientBrush backgroundBrush = new LinearGradientBrush(
                           this.ClientRectangle,
                           OfficeThemeUtils.Instance.MobjBackColor,
                           OfficeThemeUtils.Instance.MobjForeColorLight,
                           90f))
                {
                    PobjPointEventArgs.Graphics.FillRectangle(backgroundBrush,
                        this.ClientRectangle);
                }
            }
            catch (Exception Pex)
            {
                //Ignore. All we need is a background paint
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.pbErrorImage = new System.Windows.Forms.PictureBox();
            this.tblErrorInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.lblCorrelationID = new System.Windows.Forms.Label();
            this.txtCorrelationID = new System.Windows.Forms.TextBox();
            this.lblAddinName = new System.Windows.Forms.Label();
            this.lblAddinNameValue = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblUserNameValue = new System.Windows.Forms.Label();
            this.pnlBorder = new System.Windows.Forms.Panel();
            this.tlbLayoutPanel.SuspendLayout();
            this.tblContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbnExit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbErrorImage)).BeginInit();
            this.tblErrorInfo.SuspendLayout();
            this.pnlBorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlbLayoutPanel
            // 
            this.tlbLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlbLayoutPanel.ColumnCount = 2;
            this.tlbLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlbLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent,
                100F));
            this.tlbLayoutPanel.Controls.Add(this.tblContainer, 0, 0);
            this.tlbLayoutPanel.Controls.Add(this.lblError, 1, 1);
            this.tlbLayoutPanel.Controls.Add(this.pbErrorImage, 0, 1);
            this.tlbLayoutPanel.Controls.Add(this.tblErrorInfo, 1, 2);
            this.tlbLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlbLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tlbLayoutPanel.Name = "tlbLayoutPanel";
            this.tlbLayoutPanel.RowCount = 4;
            this.tlbLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlbLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlbLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlbLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlbLayoutPanel.Size = new System.Drawing.Size(501, 218);
            this.tlbLayoutPanel.TabIndex = 0;
            // 
            // tblContainer
            // 
            this.tblContainer.BackColor = System.Drawing.Color.DimGray;
            this.tblContainer.ColumnCount = 3;
            this.tlbLayoutPanel.SetColumnSpan(this.tblContainer, 2);
            this.tblContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tblContainer.Controls.Add(this.pbnExit, 2, 0);
            this.tblContainer.Controls.Add(this.lblTitle, 0, 0);
            this.tblContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblContainer.Location = new System.Drawing.Point(1, 1);
            this.tblContainer.Margin = new System.Windows.Forms.Padding(1);
            this.tblContainer.Name = "tblContainer";
            this.tblContainer.RowCount = 1;
            this.tblContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblContainer.Size = new System.Drawing.Size(499, 23);
            this.tblContainer.TabIndex = 1;
            // 
            // pbnExit
            // 
            this.pbnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbnExit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbnExit.Image = global::PriteZo.WELVANIX.Framework.Client.Properties.Resources.close_16x16;
            this.pbnExit.Location = new System.Drawing.Point(475, 0);
            this.pbnExit.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.pbnExit.Name = "pbnExit";
            this.pbnExit.Size = new System.Drawing.Size(20, 23);
            this.pbnExit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbnExit.TabIndex = 2;
            this.pbnExit.TabStop = false;
            this.pbnExit.Click += new System.EventHandler(this.pbnExit_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(449, 23);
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
            this.lblError.Location = new System.Drawing.Point(38, 25);
            this.lblError.Margin = new System.Windows.Forms.Padding(0);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(261, 35);
            this.lblError.TabIndex = 2;
            this.lblError.Text = "WELVANIX Exception Manager";
            this.lblError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbErrorImage
            // 
            this.pbErrorImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbErrorImage.Image = global::PriteZo.WELVANIX.Framework.Client.Properties.Resources.erroricon;
            this.pbErrorImage.Location = new System.Drawing.Point(3, 28);
            this.pbErrorImage.Name = "pbErrorImage";
            this.pbErrorImage.Size = new System.Drawing.Size(32, 29);
            this.pbErrorImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbErrorImage.TabIndex = 3;
            this.pbErrorImage.TabStop = false;
            // 
            // tblErrorInfo
            // 
            this.tblErrorInfo.ColumnCount = 2;
            this.tblErrorInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblErrorInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 373F));
            this.tblErrorInfo.Controls.Add(this.lblErrorMsg, 0, 0);
            this.tblErrorInfo.Controls.Add(this.lblCorrelationID, 0, 2);
            this.tblErrorInfo.Controls.Add(this.txtCorrelationID, 1, 2);
            this.tblErrorInfo.Controls.Add(this.lblAddinName, 0, 1);
            this.tblErrorInfo.Controls.Add(this.lblAddinNameValue, 1, 1);
            this.tblErrorInfo.Controls.Add(this.lblUserName, 0, 3);
            this.tblErrorInfo.Controls.Add(this.lblUserNameValue, 1, 3);
            this.tblErrorInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblErrorInfo.Location = new System.Drawing.Point(41, 63);
            this.tblErrorInfo.Name = "tblErrorInfo";
            this.tblErrorInfo.RowCount = 4;
            this.tblErrorInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tblErrorInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblErrorInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tblErrorInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tblErrorInfo.Size = new System.Drawing.Size(457, 124);
            this.tblErrorInfo.TabIndex = 4;
            // 
            // lblErrorMsg
            // 
            this.lblErrorMsg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblErrorMsg.AutoSize = true;
            this.tblErrorInfo.SetColumnSpan(this.lblErrorMsg, 2);
            this.lblErrorMsg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorMsg.Location = new System.Drawing.Point(3, 24);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new System.Drawing.Size(198, 13);
            this.lblErrorMsg.TabIndex = 0;
            this.lblErrorMsg.Text = "An unexpected error has occured";
            this.lblErrorMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCorrelationID
            // 
            this.lblCorrelationID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCorrelationID.AutoSize = true;
            this.lblCorrelationID.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCorrelationID.Location = new System.Drawing.Point(38, 82);
            this.lblCorrelationID.Name = "lblCorrelationID";
            this.lblCorrelationID.Size = new System.Drawing.Size(43, 12);
            this.lblCorrelationID.TabIndex = 1;
            this.lblCorrelationID.Text = "Log ID:";
            this.lblCorrelationID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCorrelationID
            // 
            this.txtCorrelationID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCorrelationID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCorrelationID.Location = new System.Drawing.Point(87, 85);
            this.txtCorrelationID.Name = "txtCorrelationID";
            this.txtCorrelationID.ReadOnly = true;
            this.txtCorrelationID.Size = new System.Drawing.Size(367, 11);
            this.txtCorrelationID.TabIndex = 2;
            this.txtCorrelationID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ExceptionManager_KeyDown);
            // 
            // lblAddinName
            // 
            this.lblAddinName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAddinName.AutoSize = true;
            this.lblAddinName.Location = new System.Drawing.Point(4, 62);
            this.lblAddinName.Name = "lblAddinName";
            this.lblAddinName.Size = new System.Drawing.Size(77, 12);
            this.lblAddinName.TabIndex = 0;
            this.lblAddinName.Text = "Add-In Name:";
            // 
            // lblAddinNameValue
            // 
            this.lblAddinNameValue.AutoSize = true;
            this.lblAddinNameValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAddinNameValue.Location = new System.Drawing.Point(87, 62);
            this.lblAddinNameValue.Name = "lblAddinNameValue";
            this.lblAddinNameValue.Size = new System.Drawing.Size(367, 20);
            this.lblAddinNameValue.TabIndex = 3;
            this.lblAddinNameValue.Text = "-";
            // 
            // lblUserName
            // 
            this.lblUserName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(48, 103);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(33, 12);
            this.lblUserName.TabIndex = 4;
            this.lblUserName.Text = "User:";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUserNameValue
            // 
            this.lblUserNameValue.AutoSize = true;
            this.lblUserNameValue.Location = new System.Drawing.Point(87, 103);
            this.lblUserNameValue.Name = "lblUserNameValue";
            this.lblUserNameValue.Size = new System.Drawing.Size(10, 12);
            this.lblUserNameValue.TabIndex = 4;
            this.lblUserNameValue.Text = "-";
            this.lblUserNameValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.pnlBorder.Size = new System.Drawing.Size(503, 220);
            this.pnlBorder.TabIndex = 1;
            // 
            // ExceptionManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(503, 220);
            this.Controls.Add(this.pnlBorder);
            this.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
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
            this.pnlBorder.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tlbLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel tblContainer;
        private System.Windows.Forms.PictureBox pbnExit;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.PictureBox pbErrorImage;
        private System.Windows.Forms.TableLayoutPanel tblErrorInfo;
        private System.Windows.Forms.Label lblErrorMsg;
        private System.Windows.Forms.Panel pnlBorder;
        private System.Windows.Forms.Label lblAddinName;
        private System.Windows.Forms.Label lblAddinNameValue;
        private System.Windows.Forms.Label lblCorrelationID;
        private System.Windows.Forms.TextBox txtCorrelationID;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblUserNameValue;
    }
}
