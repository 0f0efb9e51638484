namespace PriteZo.WELVANIX.Global.Common.Library.Types
{
    /// <summary>
    /// This system refers to the configurations.maps."Log Level" entry
    /// </summary>
    public enum LoggerLevel
    {
        /// <summary>
        /// NotDefined is -1, so default(LoggerLevel) is Fatal, not NotDefined. Lower numbers are
        /// more severe.
        /// </summary>
        NotDefined = -1,
        Fatal = 0,
        Error = 1,
        Warn = 2,
        Info = 3,
        Verbose = 4,
        Debug = 5
    }
}
