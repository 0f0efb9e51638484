/*
 * Builds a two-by-two table of labels and text boxes and exposes the boxes' text through Username
 * and Password, so callers read and set the credentials without reaching into the controls.
 */
using System.Windows.Forms;

namespace PriteZo.WELVANIX.SharePointConnector
{
    /// <summary>
    /// User name and password boxes of the SharePoint configuration and credentials forms.
    /// </summary>
    public class ucCredentials : UserControl
    {
        private readonly TextBox txtUsername = new TextBox { Dock = DockStyle.Fill, Name = "txtUsername" };
        /// <summary>
        /// The password box masks its characters on screen, but Password still returns the text as
        /// typed.
        /// </summary>
        private readonly TextBox txtPassword = new TextBox { Dock = DockStyle.Fill, Name = "txtPassword", UseSystemPasswordChar = true };

        public ucCredentials()
        {
            var tlpCredentials = new TableLayoutPanel { ColumnCount = 2, RowCount = 2, Dock = DockStyle.Fill, AutoSize = true };
            // The first column sizes to its labels and the second takes all remaining width, so
            // the boxes stretch with the control.
            tlpCredentials.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlpCredentials.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpCredentials.Controls.Add(new Label { Text = "User Name:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            tlpCredentials.Controls.Add(txtUsername, 1, 0);
            tlpCredentials.Controls.Add(new Label { Text = "Password:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            tlpCredentials.Controls.Add(txtPassword, 1, 1);
            Controls.Add(tlpCredentials);
        }

        public string Username
        {
            get => txtUsername.Text;
            set => txtUsername.Text = value;
        }

        public string Password
        {
            get => txtPassword.Text;
            set => txtPassword.Text = value;
        }
    }
}
