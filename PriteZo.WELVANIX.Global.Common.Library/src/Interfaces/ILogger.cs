namespace PriteZo.WELVANIX.Global.Common.Library.Interfaces
{
    using Events;
    using Microsoft.Practices.Unity;
    using System;
    using PriteZo.WELVANIX.Global.Common.Library.Attributes;

    [UseCase("020-020-010-030-120-120")]
    public interface ILogger
    {
        /// <summary>
        /// The <see cref="IUnityContainer"/>
        /// </summary>
        IUnityContainer Container { get; set; }
        /// <summary>
        /// Provides a message to the configured logging entity.
        /// </summary>
        string Log(string message, params object[] para);

        event EventHandler<LoggerEventArgs> LoggerEvent;

        /// <summary>
        /// Provides an exception messaging to the configured logging entity.
        /// </summary>   
        string LogException(string message, params object[] para);
        /// <summary>
        /// Function rather than string, so the prefix can be built at the time of each call.
        /// </summary>
        Func<string> LoggerPrefix { get; set; }
        /// <summary>
        /// Accepts ReportGenerationEventArgs and formats it as logging of <paramref name="e"/> text, 
        /// appends <paramref name="message"/> and formats it per resulting <paramref name="para"/> generated tokens.
        /// </summary>
        /// <param name="e"></param>
        /// <param name="message"></param>
        /// <param name="para"></param>
        string ProcessEventArgs(EventArgs e, string message, params object[] para);
    }
}
