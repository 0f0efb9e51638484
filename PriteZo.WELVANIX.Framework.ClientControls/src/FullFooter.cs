/*
 * Footer control with a status label, and UpdateStatus sets that label's text.
 */
using System.Windows.Forms;

namespace PriteZo.WELVANIX.Framework.ClientControls
{
    public partial class FullFooter : UserControl
    {
        public FullFooter()
        {
            InitializeComponent();
        }

        public void UpdateStatus(string PsStatus)
        {
            lblStatus.Text = PsStatus;
            // Update repaints the label at once, so the new status shows even while the UI thread
            // stays busy.
            lblStatus.Update();
        }
    }
}
