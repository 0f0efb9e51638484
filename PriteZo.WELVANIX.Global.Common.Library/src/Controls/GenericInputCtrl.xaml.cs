/*
 * Code-behind for a WPF input control based on UserControlBase; its constructor only loads the
 * XAML content.
 */
using PriteZo.WELVANIX.Global.Common.Library.Base;

namespace PriteZo.WELVANIX.Global.Common.Library.Controls
{
    /// <summary>
    /// Interaction logic for GenericInputCtrl.xaml
    /// </summary>
    public partial class GenericInputCtrl : UserControlBase
    {
        public GenericInputCtrl()
        {
            InitializeComponent();
        }

    }
}
