/*
 * Creates commands for an event: GetConcrete<T>(sender, e) records the event and asks the
 * protected GetConcrete<T>() override for a type-specific command. When the override gives
 * nothing, it falls back to a container-resolved CommandTemplate. When the result is a
 * CommandBase, it copies the event sender and args onto it. Container and Logger must be injected
 * first.
 */
using System;
using log4net;
using Microsoft.Practices.Unity;

namespace PriteZo.WELVANIX.Global.Common.Library.Commands
{
  using global::Global.Office.WordAddIn.Library.Interfaces;

  using PriteZo.WELVANIX.Global.Common.Library.Configuration;

  /// <summary>
  ///   The factory command.
  /// </summary>
  public class CommandFactory : Base.ClassBase, IFactoryCommand
  {
    #region Constructors and Destructors

    #endregion

    #region Public and internal properties

    public object EventSender { get; set; }
    public EventArgs EventArgs { get; set; }

    #endregion

    #region Methods

    public T GetConcrete<T>(object sender, EventArgs e)
    {
      EventSender = sender;
      EventArgs = e;

      // The template is resolved on every call, even when an override then supplies the command.
      var command = Container.Resolve<CommandTemplate>() as object;
      var commandType = typeof(T);
      var concreteClass = GetConcrete<T>();
      if (concreteClass != null)
      {
        command = concreteClass;
      }

      Logger.Log($"{Name}.GetConcrete<{commandType.Name}>: returning concrete class [{command.GetType().Name}]");

      var commandBase = command as CommandBase;
      if (commandBase == null)
      {
        // The cast throws InvalidCastException when the object is not a T, e.g. when no override
        // handles T and CommandTemplate does not implement it.
        return (T)command;
      }

      Logger.Log(
          $"{Name}.GetConcrete<{commandType.Name}>: {command.GetType().Name} derives from CommandBase, will set Sender, Args, EventArgs, and EventSender");
      commandBase.EventArgs = EventArgs;
      commandBase.EventSender = EventSender;
      return (T)command;
    }

    protected virtual T GetConcrete<T>()
    {
      // Allows derived classes to expose overrides for types they support
      return default(T);
    }

    #endregion
  }
}
