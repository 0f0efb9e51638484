namespace PriteZo.WELVANIX.Common.Library.Utils
{
    /// <summary>
    /// Level a message is written with by <see cref="Logger"/>; FATAL is the same level as Fatal.
    /// </summary>
    public enum LogLevel
    {
        Debug,
        Error,
        Fatal,
        Info,
        Warn,
        FATAL = Fatal
    }
}
