/*
 * Default command returned by CommandFactory when no override applies; Execute logs through the
 * injected Logger and then returns default(T) via CommandBase.
 */
using System;

namespace PriteZo.WELVANIX.Global.Common.Library.Commands
{
  /// <summary>
  ///   The command template.
  /// </summary>
  public class CommandTemplate : CommandBase
  {
    #region Public and internal properties

    #region Instance Interface

    public override T Execute<T>(object sender, EventArgs e)
    {
      Logger.Log($"{Name}.Process: handling processing");

      return base.Execute<T>(sender, e);
    }

    #endregion

    #endregion
  }
}
