namespace PriteZo.WELVANIX.Framework.Client.Utils
{
    /// <summary>
    /// Level a message is written with by <see cref="Logger"/>. The upper-case names and Information
    /// are the same levels as Debug, Error, Fatal, Warn and Info.
    /// </summary>
    public enum LogLevel
    {
        Debug,
        Error,
        Fatal,
        Info,
        Warn,
        DEBUG = Debug,
        ERROR = Error,
        FATAL = Fatal,
        Information = Info,
        WARN = Warn
    }
}
