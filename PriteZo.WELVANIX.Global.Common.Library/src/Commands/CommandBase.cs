/*
 * Holds the sender and event args a command was created for, plus the DataEventArgs it is later
 * processed with; the typed properties unwrap EventArgs on demand. The default Execute returns
 * default(T), and Process only records its argument, so derived commands override both.
 */
using System;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Global.Common.Library.Constants;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Types;

namespace PriteZo.WELVANIX.Global.Common.Library.Commands
{
  using Base;
  using Configuration;
  using Interfaces;

  /// <summary>
  ///   Defines the command base.
  /// </summary>
  public class CommandBase : ClassBase, ICommandBase
    {
    #region Constructors and Destructors

    #endregion

    #region Public and internal properties

    public DataEventArgs DataEventArgs { get; set; }

    public object EventSender { get; set; }

    public EventArgs EventArgs { get; set; }

    public ProcessEventArgs ProcessEventArgs
    {
      get
      {
        return EventArgs as ProcessEventArgs;
      }
    }

    public UserControlEventArgs UserControlEventArgs
    {
      get
      {
        // Unwraps two levels: EventArgs must be a ProcessEventArgs whose own EventArgs is a
        // UserControlEventArgs, otherwise the result is null.
        return ProcessEventArgs?.EventArgs as UserControlEventArgs;
      }
    }

    public virtual T Execute<T>(object sender, EventArgs e)
    {
      return default(T);
    }

    public bool IsStandAlone { get; set; }

    public virtual void Process(object sender, DataEventArgs e)
    {
      DataEventArgs = e;
    }

    #endregion
  }
}
