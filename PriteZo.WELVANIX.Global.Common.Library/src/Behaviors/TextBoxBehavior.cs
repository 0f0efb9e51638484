/*
 * Attaches to a TextBox and, each time it gains focus, publishes a GotFocus ControlEvent through
 * the ViewModelBase in the text box's DataContext, logging the current text at debug level first.
 * Nothing is published when the DataContext is not a ViewModelBase. OnDetaching removes the
 * handler added in OnAttached.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Types;

namespace PriteZo.WELVANIX.Global.Common.Library.Behaviors
{
  public class TextBoxBehavior : Behavior<TextBox>
  {
    #region Constructors and Destructors

    public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
        "HelloWorld",
        typeof(string),
        typeof(TextBoxBehavior));

    #endregion

    #region Methods

    protected override void OnAttached()
    {
      base.OnAttached();
      AssociatedObject.GotFocus += GotFocus;
    }

    /// <summary>
    /// Static, so the delegate removed in OnDetaching matches the one added in OnAttached.
    /// </summary>
    private static void GotFocus(object sender, RoutedEventArgs e)
    {
      PublishEvent(new ControlEventArgs(sender, e)
      {
        DeveloperMessage = $"TextBoxBehavior.GotFocus: processing control",
        ControlEvent = ControlEventType.GotFocus,
        ControlType = ControlType.TextBox
      });
    }

    private static void PublishEvent(ControlEventArgs e)
    {
      //// This needs to be done this way to find the ViewModel and use it to publish the event

      if (!(e.Sender is TextBox textBox))
      {
        return;
      }

      // The view model is reached only through DataContext, so a text box that inherits another
      // element's DataContext publishes on that view model's aggregator.
      if (!(textBox.DataContext is ViewModelBase vmBase))
      {
        return;
      }

      vmBase.LogDebug($"TextBoxBehavior.OnAttached: PUBLISH <ControlEvent> for TextBox [{textBox.Text}]");
      vmBase.EventAggregator.GetEvent<ControlEvent>().Publish(e);
    }

    protected override void OnDetaching()
    {
      base.OnDetaching();
      AssociatedObject.GotFocus -= GotFocus;
    }

    #endregion
  }
}
