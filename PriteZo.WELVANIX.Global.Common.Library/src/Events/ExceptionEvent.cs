using Microsoft.Practices.Prism.PubSubEvents;
using log4net;
using PriteZo.WELVANIX.Global.Common.Library.Types;
using System;

namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    /// <summary>
    /// ExceptionEvent is used to handle global expections using the Prism framework
    /// </summary>
    public class ExceptionEvent : PubSubEvent<ExceptionEventArgs> { }

    /// <summary>
    /// The EventArg required for the ExceptionEvent
    /// </summary>
    public class ExceptionEventArgs : EventArgs
    {
        /// <summary>
        /// Use this to store the Exception
        /// </summary>
        private Exception _exception;

        /// <summary>
        /// Use this to add a developer message to
        /// </summary>
        public string DeveloperMessage { get; set; }

        /// <summary>
        /// Sets the exception as well as the Friendly and Developer messages if not already set
        /// </summary>
        public Exception Exception
        {
            get { return _exception; }
            // A null value adds no message text. FriendlyMessage is filled only when still null.
            // Each assignment appends another stack trace to DeveloperMessage.
            set
            {
                _exception = value;
                if (FriendlyMessage == null)
                {
                    FriendlyMessage = _exception?.Message;
                }
                DeveloperMessage += _exception?.StackTrace;
            }
        }
        /// <summary>
        /// Use this to add a friendly message 
        /// </summary>
        public string FriendlyMessage { get; set; }
        /// <summary>
        /// The Log4Net logger instance
        /// </summary>
        public ILog Log4NetLogger { get; set; }
        /// <summary>
        /// LoggerLevel
        /// </summary>
        public LoggerLevel LogLevel { get; set; }
        /// <summary>
        /// The module name where the error has occured used for logging purposes
        /// </summary>
        public string ModuleName { get; set; }
        /// <summary>
        /// The method name where the error has occured used for logging purposes
        /// </summary>
        public string MethodName { get; set; }
        /// <summary>
        /// Logger message
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// Custom MessageBox Show
        /// </summary>
        public bool IsErrorShown { get; set; }
        /// <summary>
        /// Empty constructor
        /// </summary>
        public ExceptionEventArgs()
        {
        }
        /// <summary>
        /// Builds Exception event args
        /// </summary>
        /// <param name="ex">Exception</param>
        public ExceptionEventArgs(Exception ex)
        {
            // The setter runs first, and the next lines then overwrite both messages. A
            // constructed instance ends with DeveloperMessage = message + stack trace, appearing
            // once.
            Exception = ex;
            Message = "EXCEPTION in";
            FriendlyMessage = ex.Message;
            DeveloperMessage = ex.Message + ex.StackTrace;
        }

        /// <summary>
        /// Returns the string representation of the EventArgs
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            if (DeveloperMessage == null)
            {
                // Keeps Contains below from throwing on a null DeveloperMessage. A null
                // FriendlyMessage is left out of the result below.
                DeveloperMessage = "";
            }
            // Avoids repeating text already inside DeveloperMessage. Message "EXCEPTION in",
            // FriendlyMessage "Disk full" and DeveloperMessage "at X" give "EXCEPTION in Disk full
            // || at X".
            if (FriendlyMessage != null && !DeveloperMessage.Contains(FriendlyMessage))
            {
                return Message + " " + FriendlyMessage + " || " + DeveloperMessage;
            }
            return Message + " " + DeveloperMessage;
        }
    }
}
