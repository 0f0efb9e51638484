using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;



namespace PriteZo.WELVANIX.Common.Library.Controls
{
    public class ucTechTipControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Panel pnlTechTip;
        public System.Windows.Forms.WebBrowser wbTechTips;
        private string url = "";

        public ucTechTipControl()
        {
            InitializeComponent();
        }

        #region Component Designer generated code

        private void wbTechTips_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (wbTechTips != null && wbTechTips.Document != null && wbTechTips.Document.Links != null)
            {
                foreach (HtmlElement link in wbTechTips.Document.Links)
                {
                    link.DetachEventHandler("onclick", LinkClicked);
                    link.AttachEventHandler("onclick", LinkClicked);
                }
            }
        }

        private void LinkClicked(Object sender, EventArgs e)
        {
            HtmlElement hrefElement = wbTechTips.Document.ActiveElement;
            url = hrefElement.GetAttribute("href");

            Uri webUri;
            if (url.ToLower().Contains("http") && TryGetWebUri(url, out webUri))
            {
                Process.Start(webUri.AbsoluteUri);
            }
        }

        private static bool TryGetWebUri(string value, out Uri uri)
        {
            return Uri.TryCreate(value, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        private void wbTechTips_NewWindow(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (url.ToLower().Contains("http"))
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = true;
                wbTechTips.Navigate(url);
            }
        }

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
            this.pnlTechTip = new System.Windows.Forms.Panel();
            this.wbTechTips = new System.Windows.Forms.WebBrowser();
            this.pnlTechTip.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTechTip
            // 
            this.pnlTechTip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTechTip.Controls.Add(this.wbTechTips);
            this.pnlTechTip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTechTip.Location = new System.Drawing.Point(0, 0);
            this.pnlTechTip.Name = "pnlTechTip";
            this.pnlTechTip.Size = new System.Drawing.Size(150, 150);
            this.pnlTechTip.TabIndex = 0;

            // 
            // wbTechTips
            // 

            this.wbTechTips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbTechTips.Location = new System.Drawing.Point(0, 0);
            this.wbTechTips.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbTechTips.Name = "wbTechTips";
            this.wbTechTips.Size = new System.Drawing.Size(148, 148);
            this.wbTechTips.TabIndex = 0;
            this.wbTechTips.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.wbTechTips_DocumentCompleted);
            this.wbTechTips.NewWindow += new System.ComponentModel.CancelEventHandler(this.wbTechTips_NewWindow);

            // 
            // ucTechTipControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlTechTip);
            this.Name = "ucTechTipControl";
            this.pnlTechTip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
