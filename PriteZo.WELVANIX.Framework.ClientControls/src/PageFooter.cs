/*
 * Footer holding a progress bar, a status label and a logo.
 */
using System.Windows.Forms;

namespace PriteZo.WELVANIX.Framework.ClientControls
{
    public partial class PageFooter : UserControl
    {
        public PageFooter()
        {
            InitializeComponent();
        }
    }
}
