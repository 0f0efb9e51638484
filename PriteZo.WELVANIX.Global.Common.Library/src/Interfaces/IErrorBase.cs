namespace PriteZo.WELVANIX.Global.Common.Library.Interfaces
{
    using Events;
    using System;

    public interface IErrorBase
    {
        /// <summary>
        /// Listeners receive errors through this event.
        /// </summary>
        event EventHandler<ExceptionEventArgs> ErrorEvent;

        /// <summary>
        /// Simply throw an instantiation of &lt;TException&gt; while giving a message and whatever object to string formatting.
        /// </summary>
        /// <typeparam name="TException"></typeparam>
        /// <param name="message"></param>
        /// <param name="para"></param>
        void Throw<TException>(string message, params object[] para) where TException : Exception;


        /// <summary>
        /// Trow an exception of <typeparamref name="TException"/> including <paramref name="message"/> and also include the inner exception <paramref name="ex"/>
        /// </summary>
        /// <typeparam name="TException"></typeparam>
        /// <param name="ex"></param>
        /// <param name="message"></param>
        /// <param name="para"></param>
        void Throw<TException>(Exception ex, string message, params object[] para) where TException : Exception;
    }
}
