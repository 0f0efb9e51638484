/*
 * Payload for logger events: message, title, arbitrary data and a severity level.
 */
using System;
using PriteZo.WELVANIX.Global.Common.Library.Types;
namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    public class LoggerEventArgs : EventArgs
    {
        #region Public Constructor

        public LoggerEventArgs()
        {
        }

        /// <summary>
        /// Sets only the level. The parameterless constructor leaves TraceSwitchLevel at the enum's
        /// zero value.
        /// </summary>
        public LoggerEventArgs(LoggerLevel traceLevel)
            : this()
        {
            TraceSwitchLevel = traceLevel;
        }

        #endregion // Public Constructor

        #region Public Properties

        public object Data { get; set; }
        public string Message { get; set; }
        public string Title { get; set; }

        /// <summary>
        ///     Get or Set trace switch level for logger event.
        /// </summary>
        public LoggerLevel TraceSwitchLevel { get; set; }

        #endregion // Public Properties
    }
}
