/*
 * Provides a WPF shell layout that exposes its four XAML-named dock panels as properties and
 * implements IView. The IView members are implemented explicitly and forward the Loaded event,
 * DataContext and FindName to the control's own inherited members. Callers holding only an IView
 * can therefore hook loading, bind data and look up named elements without depending on the
 * concrete control type.
 */
using System.Windows;
using System.Windows.Controls;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;

namespace PriteZo.WELVANIX.Global.Common.Library.Controls
{
    /// <summary>
    ///     Interaction logic for GenericMainControl.xaml
    /// </summary>
    public partial class GenericMainControl : UserControlBase, IShell, IView
    {
        public GenericMainControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each Dp property simply reads or assigns the matching named pane.
        /// </summary>
        public DockPanel DpLeft
        {
            get => LeftPane;
            set => LeftPane = value;
        }

        public DockPanel DpRight
        {
            get => RightPane;
            set => RightPane = value;
        }

        public DockPanel DpBottom
        {
            get => BottomPane;
            set => BottomPane = value;
        }

        public DockPanel DpTop
        {
            get => TopPane;
            set => TopPane = value;
        }

        #region IView Members

        /// <summary>
        /// Handlers added here attach to the control's own routed Loaded event, so removing through
        /// IView detaches them too.
        /// </summary>
        event RoutedEventHandler IView.Loaded
        {
            add => Loaded += value;
            remove => Loaded -= value;
        }

        object IView.DataContext
        {
            get => DataContext;
            set => DataContext = value;
        }

        object IView.FindName(string name)
        {
            return FindName(name);
        }

        #endregion
    }
}
