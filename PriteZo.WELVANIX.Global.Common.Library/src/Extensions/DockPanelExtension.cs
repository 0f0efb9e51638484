using System;
using System.Windows.Controls;
using log4net;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Types;

namespace PriteZo.WELVANIX.Global.Common.Library.Extensions
{
    public static class DockPanelExtension
    {
        private static readonly ILog _log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Adds UserControl to panel control
        /// Uses container to resolve instances along with IEventAggregator to publish a processevent
        /// Emits Processevent containing item offset in parent dock panel control
        /// </summary>
        /// <typeparam name="T">Type of user control to instantiate</typeparam>
        /// <param name="panel">DockPanel control</param>
        /// <param name="container">Service locator</param>
        /// <returns>Zero based offset to where control was nested.</returns>
        public static int Add<T>(this Panel panel, IUnityContainer container) where T : UserControl
        {
            // -1 is returned when resolving fails before the control is added.
            int offset = -1;
            try
            {
                // Resolving through the container lets T receive its injected dependencies.
                UserControl userControl = container.Resolve<T>();
                IEventAggregator eventAggregator = container.Resolve<IEventAggregator>();

                offset = panel.Children.Add(userControl); // adds control to the DOM of parent Panel

                ProcessEventArgs args = new ProcessEventArgs
                {
                    ProcessEventType = ProcessEventType.ResolvedControl,
                    EventArgs = new UserControlEventArgs
                    {
                        Data = offset,
                        DeveloperMessage = "Data holds child control offset in parent",
                        Name = userControl.GetType().Name,
                        Parent = panel,
                        UserControl = userControl
                    }
                };
                // Published only after Children.Add, so handlers find the control in the panel and
                // Data equals its index.
                eventAggregator.GetEvent<ProcessEvent>().Publish(args);
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed. If publishing fails after the add, the
                // control stays in the panel and its index is still returned. ILogger is resolved
                // here, so a failure to resolve it escapes.
                ExceptionEventArgs args = new ExceptionEventArgs(ex)
                {
                    FriendlyMessage = "DockPanelExtension.Add<" + typeof(T).Name + ">: Could not add control"
                };
                container.Resolve<ILogger>().Log((args.FriendlyMessage + " " + args).ToString());
                _log.Error(args);
            }

            return offset;
        }
    }
}
