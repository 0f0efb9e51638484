/*
 * Code-behind for a WPF user control based on UserControlBase; its constructor only loads the
 * XAML-defined content.
 */
using PriteZo.WELVANIX.Global.Common.Library.Base;

namespace PriteZo.WELVANIX.Global.Common.Library.Controls
{
    /// <summary>
    /// Interaction logic for GenericContentControl.xaml
    /// </summary>
    public partial class GenericContentControl : UserControlBase
    {
        public GenericContentControl()
        {
            InitializeComponent();
        }
    }
}
