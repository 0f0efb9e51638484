/*
 * Carries a WPF UserControl together with its name, a parent element, the shell interface,
 * arbitrary data and a developer message.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;

namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    public class UserControlEventArgs : EventArgs
    {
        public object Data { get; set; }
        public string DeveloperMessage { get; set; }
        public string Name { get; set; }
        public UserControl UserControl { get; set; }
        public IShell Shell { get; set; }
        public FrameworkElement Parent { get; set; }
    }
}
