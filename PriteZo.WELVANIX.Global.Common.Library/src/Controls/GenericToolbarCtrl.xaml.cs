/*
 * Code-behind for a WPF toolbar control based on UserControlBase; its constructor only loads the
 * XAML content.
 */
using PriteZo.WELVANIX.Global.Common.Library.Base;

namespace PriteZo.WELVANIX.Global.Common.Library.Controls
{
    /// <summary>
    /// Interaction logic for GenericToolbarCtrl.xaml
    /// </summary>
    public partial class GenericToolbarCtrl : UserControlBase
    {
        public GenericToolbarCtrl()
        {
            InitializeComponent();
        }
    }
}
