using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Global.Common.Library.Constants
{
  /// <summary>
  ///   The global logger constants.
  /// </summary>
  [UseCase("020-020-010-030-040-030")]
  public class GlobalLoggerConstants
  {
    #region Public and internal properties

    /// <summary>
    ///   Gets or sets the logging fail errormsg.
    ///   This is used for setting the error message that is sent to the exception event.
    /// </summary>
    public const string LoggingFailErrormsg = "Unable to configure logging ";

    /// <summary>
    ///   Gets or sets the detail conversion pattern.
    /// </summary>
    public const string DetailConversionPattern = "%d [%thread] %level %logger - %message%newline";

    /// <summary>
    ///   Gets or sets the log config error.
    /// </summary>
    public const string LogConfigError = "Unable to configure logging ";

    /// <summary>
    ///   Failed Logging messages.
    /// </summary>
    public const string FailedToLog = "Failed to log message: {0}";

    /// <summary>
    ///   Gets or sets the max filesize.
    ///   Max size of a Welvanix.log file in bytes.
    /// </summary>
    public const int MaxFilesize = 5242880;

    /// <summary>
    ///   Gets or sets the max size rollbackups.
    ///   Maximum number of previous log files that will be maintained.
    /// </summary>
    public const int MaxSizeRollbackups = 10;

    #endregion
  }
}
