/*
 * Code-behind for a WPF status bar control based on UserControlBase; its constructor only loads
 * the XAML content.
 */
using PriteZo.WELVANIX.Global.Common.Library.Base;

namespace PriteZo.WELVANIX.Global.Common.Library.Controls
{
    /// <summary>
    /// Interaction logic for GenericStatusBarCtrl.xaml
    /// </summary>
    public partial class GenericStatusBarCtrl : UserControlBase
    {
        public GenericStatusBarCtrl()
        {
            InitializeComponent();
        }
    }
}
