namespace PriteZo.WELVANIX.Global.Common.Library.Constants
{
  /// <summary>
  ///   Defines constants that are specific to user controls; so which divider has been dragged, and which behaviors must be
  ///   applied for each drag.
  /// </summary>
  public class GlobalUserControlConstants
  {
    #region Constants

    /// <summary>
    ///   The top pane.
    /// </summary>
    public const string TopPane = "TopPane";

    /// <summary>
    ///   The left pane.
    /// </summary>
    public const string LeftPane = "LeftPane";

    /// <summary>
    ///   The right pane.
    /// </summary>
    public const string RightPane = "RightPane";

    /// <summary>
    ///   The bottom pane.
    /// </summary>
    public const string BottomPane = "BottomPane";
    #endregion
  }
}
