/*
 * Attaches to a ListBox and turns its focus, double-click and drop events into ControlEvent
 * publications through the ViewModelBase found in the list box's DataContext. Focus and
 * double-click go through PublishEvent, which does nothing when the sender is not a ListBox or the
 * DataContext is not a ViewModelBase. The drop handler instead resolves a logger from the view
 * model's container and uses LogAndPublish. The remaining helpers find the data item under a mouse
 * point, start a move drag for it, and move a dropped string between list boxes.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;
using System.Windows.Media;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Types;

namespace PriteZo.WELVANIX.Global.Common.Library.Behaviors
{
  public class ListBoxBehavior : Behavior<ListBox>
  {
    #region Constructors and Destructors

    public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
        "HelloWorld",
        typeof(string),
        typeof(ListBoxBehavior));

    #endregion

    #region Fields

    private ListBox dragSource;

    #endregion

    #region Methods

    /// <summary>
    /// Static handler, so OnDetaching removes the same delegate that OnAttached added.
    /// </summary>
    private static void GotFocus(object sender, RoutedEventArgs e)
    {
      PublishEvent(new ControlEventArgs(sender, e)
      {
        DeveloperMessage = $"ListBoxBehavior.GotFocus: processing control",
        ControlEvent = ControlEventType.GotFocus,
        ControlType = ControlType.ListBox
      });
    }

    private void MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
      // Double-clicks whose original source's ToString contains "Scroll", such as a ScrollViewer,
      // are dropped so scrolling does not count as an item double-click.
      if (e.OriginalSource.ToString().Contains("Scroll"))
      {
        return;
      }

      PublishEvent(new ControlEventArgs(sender, e)
      {
        DeveloperMessage = $"ListBoxBehavior.GotFocus: processing control",
        ControlEvent = ControlEventType.DoubleClick,
        ControlType = ControlType.ListBox
      });
    }

    protected override void OnAttached()
    {
      base.OnAttached();
      AssociatedObject.GotFocus += GotFocus;
      AssociatedObject.MouseDoubleClick += MouseDoubleClick;

      AssociatedObject.DragEnter += AssociatedObjectOnDragEnter;
      AssociatedObject.Drop += DragDrop;
    }

    /// <summary>
    /// Assumes sender is a ListBox whose DataContext is a ViewModelBase with a container that
    /// resolves ILogger; the published args carry the behavior, not the list box, as sender.
    /// </summary>
    private void DragDrop(object sender, DragEventArgs e)
    {
      var listBox = sender as ListBox;
      var viewModelBase = listBox.DataContext as ViewModelBase;
      var logger = viewModelBase.Container.Resolve<ILogger>();

      viewModelBase.EventAggregator.GetEvent<ControlEvent>().LogAndPublish(logger, this, nameof(DragDrop),
          new ControlEventArgs(this, e)
          {
            ControlType = ControlType.ListBox,
            ControlEvent = ControlEventType.DragDrop
          });
    }

    private void AssociatedObjectOnDragEnter(object sender, DragEventArgs e)
    {
      // Accepts every entering drag as a copy, whatever its data format.
      e.Effects = DragDropEffects.Copy;
    }

    private void PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      var listBox = (ListBox)sender;
      // Remembers the list box the drag started in; ListBox_Drop later removes the item from its
      // ItemsSource.
      dragSource = listBox;
      var data = GetDataFromListBox(dragSource, e.GetPosition(listBox));

      if (data != null)
      {
        // DoDragDrop blocks until the drag operation ends.
        System.Windows.DragDrop.DoDragDrop(listBox, data, DragDropEffects.Move);
      }
    }

    protected override void OnDetaching()
    {
      base.OnDetaching();
      AssociatedObject.GotFocus -= GotFocus;
      AssociatedObject.MouseDoubleClick -= MouseDoubleClick;
      AssociatedObject.PreviewMouseLeftButtonDown -= PreviewMouseLeftButtonDown;
    }

    private static void PublishEvent(ControlEventArgs e)
    {
      if (!(e.Sender is ListBox lBox))
      {
        return;
      }

      if (!(lBox.DataContext is ViewModelBase vmBase))
      {
        return;
      }

      vmBase.LogDebug($"ListBoxBehavior.OnAttached: PUBLISH <ControlEvent> for ListBox.{e.ControlEvent}");
      vmBase.EventAggregator.GetEvent<ControlEvent>().Publish(e);
    }

    /// <summary>
    /// Hit-tests the point, then climbs the visual tree from the hit element until
    /// ItemFromContainer maps an element to its data item; e.g. a click on a TextBlock inside a
    /// ListBoxItem climbs to that ListBoxItem and returns its item. Reaching the list box itself,
    /// as with a click on empty space, returns null.
    /// </summary>
    private static object GetDataFromListBox(ListBox source, Point point)
    {
      if (!(source.InputHitTest(point) is UIElement element))
      {
        return null;
      }

      object data;
      while ((data = source.ItemContainerGenerator.ItemFromContainer(element)) == DependencyProperty.UnsetValue)
      {
        element = VisualTreeHelper.GetParent(element) as UIElement;
        if (element == source)
        {
          return null;
        }
      }

      if (data != DependencyProperty.UnsetValue)
      {
        return data;
      }

      return null;
    }

    private void ListBox_Drop(object sender, DragEventArgs e)
    {
      var parent = (ListBox)sender;
      // Expects the dragged data in string format, and needs dragSource set by an earlier
      // mouse-down in a list box whose ItemsSource is an IList.
      var data = e.Data.GetData(typeof(string));
      ((IList)dragSource.ItemsSource).Remove(data);
      parent.Items.Add(data);
    }

    #endregion
  }
}
