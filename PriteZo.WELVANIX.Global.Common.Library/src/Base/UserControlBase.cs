/*
 * WPF user control base that merges shared style dictionaries into its resources. It implements
 * IView by forwarding to the UserControl's own members.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Base
{
    using System.Windows;
    using System.Windows.Controls;
    using Interfaces;

    public class UserControlBase : UserControl, IView
    {
        public UserControlBase() : base()
        {
            ResourceDictionary resource1 = new ResourceDictionary();
            // Setting Source loads the dictionary at once, so a missing resource or assembly makes
            // the constructor throw.
            resource1.Source = new System.Uri("/PriteZo.WELVANIX.Global.Common.Library;component/ResourceFiles/ButtonStyle.Generic.xaml", System.UriKind.Relative);
            ResourceDictionary resource2 = new ResourceDictionary();
            resource2.Source = new System.Uri("/PriteZo.WELVANIX.Global.Common.Library;component/ResourceFiles/ComponentStyle.Generic.xaml", System.UriKind.Relative);

            this.Resources.MergedDictionaries.Add(resource1);
            this.Resources.MergedDictionaries.Add(resource2);

            // This dictionary is added last, so its entries take precedence over the two style
            // dictionaries when keys are duplicated.
            ResourceDictionary resource3 = new ResourceDictionary();
            resource3.Source = new System.Uri("/Peltavan.SdtmTdmPoC.Implementation;component/ResourceFiles/Templates.Generic.xaml", System.UriKind.Relative);
            this.Resources.MergedDictionaries.Add(resource3);
        }

        public IPresenter Presenter { get; set; }

        #region IView

        /// <summary>
        /// Explicit implementation that forwards IView's Loaded to the control's routed Loaded
        /// event. Name is satisfied implicitly by FrameworkElement.
        /// </summary>
        event RoutedEventHandler IView.Loaded
        {
            add { this.Loaded += value; }
            remove { this.Loaded -= value; }
        }
        object IView.DataContext
        {
            get { return this.DataContext; }
            set { this.DataContext = value; }
        }
        object IView.FindName(string name)
        {
            return this.FindName(name);
        }
        #endregion IView
    }
}
