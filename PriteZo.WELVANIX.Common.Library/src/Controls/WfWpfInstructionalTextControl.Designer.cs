using System.Windows.Controls;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces;


namespace PriteZo.WELVANIX.Common.Library.Controls
{
    public class WfWpfInstructionalTextControl : System.Windows.Forms.UserControl, IUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private WpfInstructionalTextControl wpfInstructionalTextControl1;
        private WpfInstructionalTextControl wpfInstructionalTextControl { get; set; }
        public TextBox InstructionalText
        {
            get { return this.wpfInstructionalTextControl1.TxtTextBox; }
            set { this.wpfInstructionalTextControl1.TxtTextBox = value; }
        }

        public bool IsPopOut
        {
            get { return this.wpfInstructionalTextControl1.IsPopOut; }
            set { this.wpfInstructionalTextControl1.IsPopOut = value; }
        }

        public WfWpfInstructionalTextControl()
        {
            InitializeComponent();
        }

        public object DataContext
        {
            get { return this.wpfInstructionalTextControl1.DataContext; }
            set { this.wpfInstructionalTextControl1.DataContext = value; }
        }
        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.wpfInstructionalTextControl1 = new PriteZo.WELVANIX.Common.Library.Controls.WpfInstructionalTextControl();
            this.SuspendLayout();
            // 
            // elementHost1
            // 
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(356, 391);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.wpfInstructionalTextControl1;
            // 
            // WfWpfInstructionaltextControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.elementHost1);
            this.Name = "WfWpfInstructionaltextControl";
            this.Size = new System.Drawing.Size(356, 391);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
