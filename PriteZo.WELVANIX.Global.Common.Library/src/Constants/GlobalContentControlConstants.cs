namespace PriteZo.WELVANIX.Global.Common.Library.Constants
{
  /// <summary>
  ///   Defines the constants that are used for handling content control activity, especially for handling research personnel
  ///   selection in the Clinical Protocol Template (CPT).
  /// </summary>
  public class GlobalContentControlConstants
  {
    #region Public and internal properties

    /// <summary>
    ///   Entering content control.
    /// </summary>
    public const string EnteringContentControl = "ENTERING CONTENT CONTROL";

    /// <summary>
    ///   Exiting content control.
    /// </summary>
    public const string ExitingContentControl = "EXITING CONTENT CONTROL";

    /// <summary>
    ///   The plain text.
    /// </summary>
    public const string PlainText = ":PlainText";

    /// <summary>
    ///   The prefix header.
    /// </summary>
    public const string PrefixHeader = ":";

    /// <summary>
    ///   The prefix input field.
    /// </summary>
    public const string PrefixInputField = "#";

    /// <summary>
    ///   The CPT.
    /// </summary>
    public const string PrefixCpt = "CPT" + PrefixHeader;

    #endregion
  }
}
