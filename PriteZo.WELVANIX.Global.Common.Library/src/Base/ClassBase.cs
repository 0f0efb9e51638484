/*
 * Provides injected services and shared helpers for derived classes. Unity fills the four
 * [Dependency] properties, and each setter stores its value, runs its own hook, then checks
 * whether all four are now present. Once Logger, AppSettings, Container and EventAggregator are
 * all non-null, OnSettersSet runs, and it runs again on every later assignment of any of them, so
 * overrides should tolerate repeat calls. The logging helpers send level-tagged LoggerEventArgs to
 * the injected logger, and the publish helpers forward logging and exception event data through
 * the event aggregator.
 */
using System;
using System.Reflection;
using System.Threading.Tasks;
using log4net;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using PriteZo.WELVANIX.Global.Common.Library.Types;

namespace PriteZo.WELVANIX.Global.Common.Library.Base
{
  /// <summary>
  ///   The class base.
  /// </summary>
  public class ClassBase
  {
    #region Constructors and Destructors

    #endregion

    #region Public and internal properties

    /// <summary>
    ///   Gets or sets the logger.
    /// </summary>
    [Dependency]
    public ILogger Logger
    {
      get
      {
        return _logger;
      }

      set
      {
        _logger = value;
        // The hook runs before SetterCheck, so an override already sees the new logger stored, and
        // when the logger is the last of the four to arrive, OnLoggerSet runs before OnSettersSet.
        OnLoggerSet();
        SetterCheck();
      }
    }

    [Dependency]
    public IAppSettings AppSettings
    {
      get
      {
        return _appSettings;
      }

      set
      {
        // Unlike the other three services, AppSettings has no dedicated hook; only SetterCheck
        // runs.
        _appSettings = value;
        SetterCheck();
      }
    }

    [Dependency]
    public IUnityContainer Container
    {
      get
      {
        return _container;
      }

      set
      {
        _container = value;
        OnContainerSet();
        SetterCheck();
      }
    }

    [Dependency]
    public IEventAggregator EventAggregator
    {
      get
      {
        return _eventAggregator;
      }

      set
      {
        _eventAggregator = value;
        OnEventAggregatorSet();
        SetterCheck();
      }
    }

    private void SetterCheck()
    {
      if (Logger != null && AppSettings != null && Container != null && EventAggregator != null)
      {
        OnSettersSet();
      }
    }

    /// <summary>
    ///   Gets the name.
    /// </summary>
    public string Name
    {
      get
      {
        // Strips the arity suffix of a generic type with one type parameter, so "Repository`1"
        // gives "Repository"; a type with two parameters keeps its "`2".
        return GetType().Name.Replace("`1", "");
      }
    }

    /// <summary>
    ///   Gets the full name.
    /// </summary>
    public string FullName
    {
      get
      {
        return GetType().FullName;
      }
    }

    #endregion

    #region Methods

    public Task AsyncTask<T>(Func<Task<T>> func, Action<T> action)
    {
      // The continuation invokes action with the result; if func's task faults, reading
      // task.Result throws inside the continuation, so action is skipped and the returned task
      // faults too.
      return func.Invoke().ContinueWith(task => action.Invoke(task.Result));
    }

    public Task AsyncTask<T>(Func<EventArgs, Task<T>> func, EventArgs e, Action<T> action)
    {
      // Same pattern, with e forwarded to func.
      return func.Invoke(e).ContinueWith(task => action.Invoke(task.Result));
    }

    public Task AsyncTask<T>(Func<object, EventArgs, Task<T>> func, object sender, EventArgs e, Action<T> action)
    {
      return func.Invoke(sender, e).ContinueWith(task => action.Invoke(task.Result));
    }

    #region Log using defined LoggerEventArgs
    protected void LogMethod(string message, params object[] parameters)
    {
    }

    protected void LogMethod(object sender, EventArgs e, string message = "", params object[] parameters)
    {
    }

    /// <summary>
    ///   Sends a Log request to the logger to publish a log item at an Error level.
    /// </summary>
    /// <param name="message">The message.</param>
    /// <param name="parameters">The parameters.</param>
    public void LogError(string message, params object[] parameters)
    {
      // Requires Logger to be injected; each level method differs only in the LoggerLevel placed
      // on the new event args.
      Logger.ProcessEventArgs(new LoggerEventArgs(LoggerLevel.Error) { }, message, parameters);
    }

    public void LogWarning(string message, params object[] parameters)
    {
      Logger.ProcessEventArgs(new LoggerEventArgs(LoggerLevel.Warn) { }, message, parameters);
    }

    public void LogInfo(string message, params object[] parameters)
    {
      Logger.ProcessEventArgs(new LoggerEventArgs(LoggerLevel.Info) { }, message, parameters);
    }

    public void LogVerbose(string message, params object[] parameters)
    {
      Logger.ProcessEventArgs(new LoggerEventArgs(LoggerLevel.Verbose) { }, message, parameters);
    }

    public void LogDebug(string message, params object[] parameters)
    {
      Logger.ProcessEventArgs(new LoggerEventArgs(LoggerLevel.Debug) { }, message, parameters);
    }
    #endregion

    protected virtual void OnContainerSet()
    {
    }

    protected virtual void OnEventAggregatorSet()
    {
    }

    protected virtual void OnLoggerSet()
    {
    }

    protected virtual void OnSettersSet()
    {
    }

    #region Publish

    public void PublishLog4NetException(object sender, EventArgs e)
    {
      // Only Log4NetEventArgs are handled; any other event args are ignored silently.
      var eventArgs = e as Log4NetEventArgs;
      if (eventArgs == null)
      {
        return;
      }

      // Qualifies the method name with this instance's Name, e.g. "CommandFactory.GetConcrete",
      // and hands over _log.
      eventArgs.SetLog4NetEventArgs(_log, $"{Name}.{eventArgs.MethodName}", eventArgs.Message, eventArgs.Exception);
      EventAggregator.GetEvent<Log4NetEvent>().Publish(eventArgs);
    }

    public void PublishException(object sender, EventArgs e)
    {
      var exceptionEvent = e as ExceptionEventArgs;
      if (exceptionEvent != null)
      {
        Logger.Log($"EXCEPTION: {Name}.PublishException: PUBLISH<ExceptionEvent> : for {exceptionEvent.DeveloperMessage}");

        EventAggregator.GetEvent<ExceptionEvent>().Publish(exceptionEvent);
        return;
      }

      // A null e reaches this line and throws on e.GetType().
      Logger.Log($"EXCEPTION: {Name}.PublishException: BYPASS - could not handle type {e.GetType().Name}");
    }

    #endregion

    #endregion

    #region Constants

    #endregion

    #region Fields

    /// <summary>
    /// The field initializer runs inside ClassBase's constructor, so DeclaringType is always
    /// ClassBase, not the derived class, and every instance logs under that one logger name.
    /// </summary>
    private readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

    private IEventAggregator _eventAggregator;

    private IUnityContainer _container;

    private IAppSettings _appSettings;

    private ILogger _logger;
    #endregion
  }
}
