using System;
using System.Windows;
using log4net;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Unity;

using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;

namespace PriteZo.WELVANIX.Global.Common.Library.Extensions
{
    public static class ApplicationExtension
    {
        /// <summary>
        /// Executes action on UI thread and blocks caller until task is complete
        /// </summary>
        /// <param name="frameworkElement">Element whose dispatcher is used</param>
        /// <param name="action">Action to invoke on UI thread.  Usually an anonymous method</param>
        public static void InvokeOnUi(this FrameworkElement frameworkElement, Action<FrameworkElement> action)
        {
            var dispatcher = frameworkElement.Dispatcher;
            // Off the UI thread, Invoke blocks until the action finishes and rethrows its
            // exceptions. On the UI thread, or without a dispatcher, the action runs directly.
            if ((dispatcher != null) && (!dispatcher.CheckAccess()))
            {
                dispatcher.Invoke(action, frameworkElement);  
            }
            else
            {
                action(frameworkElement);
            }
        }
    }
}
