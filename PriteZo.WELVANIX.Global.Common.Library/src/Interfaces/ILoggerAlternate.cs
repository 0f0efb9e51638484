/*
 * Declares ILogger's container, Log, LoggerEvent and LoggerPrefix members as a separate interface.
 * It does not derive from ILogger and has no LogException or ProcessEventArgs.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Interfaces
{
    using Events;
    using System;
    using Microsoft.Practices.Unity;

    using PriteZo.WELVANIX.Global.Common.Library.Attributes;

    [UseCase("020-020-010-030-120-130")]
    public interface ILoggerAlternate
    {
        event EventHandler<LoggerEventArgs> LoggerEvent;

        IUnityContainer Container { get; set; }
        string Log(string message, params object[] para);
        Func<string> LoggerPrefix { get; set; }

    }
}
