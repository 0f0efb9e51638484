/*
 * Base for command processors: the default Execute ignores its arguments and returns null, so
 * derived classes override it to produce a ProcessorResult, and the protected Name gives the
 * runtime type name for messages.
 */
using System;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Results;

namespace PriteZo.WELVANIX.Global.Common.Library.Base
{
  public class CommandProcessorBase : ICommandProcessor
  {
    #region Constructors and Destructors

    #endregion

    #region Public and internal properties

    protected string Name =>
        GetType().Name;

    #endregion

    #region Methods

    public virtual ProcessorResult Execute(object sender, EventArgs e)
    {
      return null;
    }

    #endregion
  }
}
