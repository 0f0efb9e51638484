/*
 * Keeps application settings in an in-memory dictionary that Initialize fills from the running
 * app.config, optionally topped up from a second app.config in the folder named by
 * LibraryLocation. Reads fall back from a plain key to one prefixed with the configured
 * environment, and both reads and writes pass values through EnvironmentVariable translation. Keys
 * that also exist with a "PERSIST:" prefix are tied to SettingEvent: writes publish the new value,
 * and GetValue publishes a request whose Value a subscriber may fill. Initialize must run before
 * GetConnectionString, which reads a collection assigned only there.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Constants;
using PriteZo.WELVANIX.Global.Common.Library.Entities;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;

namespace PriteZo.WELVANIX.Global.Common.Library.Configuration
{
  /// <summary>
  ///   The default application settings.
  /// </summary>
  [UseCase("020-020-010-030-030-010")]
  public class DefaultAppSettings : IAppSettings
  {
    #region Constructors and Destructors

    #endregion

    #region Public and internal properties

    #region Instance Interface

    [Dependency]
    public IUnityContainer Container { get; set; }

    [Dependency]
    public IEventAggregator EventAggregator { get; set; }

    public bool IsInitialized { get; set; }

    public bool IsDevelopment
    {
      get
      {
        // A missing key yields "" and so false; the setter writes bool.ToString(), "True" or
        // "False", which this lower-cased comparison accepts.
        return GetSetting(GlobalConfigConstants.ConfigIsDevelopment).ToLower() == "true";
      }
      set
      {
        SetSetting(GlobalConfigConstants.ConfigIsDevelopment, value.ToString());
      }
    }

    public string Environment
    {
      get
      {
        return GetSetting(GlobalConfigConstants.ConfigEnvironment);
      }
      set
      {
        SetSetting(GlobalConfigConstants.ConfigEnvironment, value);
      }
    }

    public string DocPropertyName
    {
      get
      {
        // The document property name and value live in plain fields and are not part of the
        // settings dictionary.
        return MsName;
      }

      set
      {
        MsName = value;
      }
    }

    public string DocPropertyValue
    {
      get
      {
        return MsValue;
      }

      set
      {
        MsValue = value;
      }
    }

    public IAppSettings Initialize()
    {
      if (IsInitialized)
      {
        // Repeat calls return without reloading, so later edits to either config file are not
        // picked up.
        return this;
      }

      foreach (string key in System.Configuration.ConfigurationManager.AppSettings)
      {
        if (_appSettings.ContainsKey(key))
        {
          _appSettings[key] = System.Configuration.ConfigurationManager.AppSettings[key];
        }
        else
        {
          _appSettings.Add(key, System.Configuration.ConfigurationManager.AppSettings[key]);
        }
      }

      _connectionStrings = System.Configuration.ConfigurationManager.ConnectionStrings;

      // If loading the override file below throws, a later Initialize call still returns early
      // because the flag is already set.
      IsInitialized = true;

      var configFile = this.GetSetting(GlobalConfigConstants.ConfigLibraryLocation);

      // If the setting is null return
      if (string.IsNullOrEmpty(configFile))
      {
        return this;
      }

      // Plain concatenation, so LibraryLocation must end with a path separator: "C:\Lib\" gives
      // "C:\Lib\app.config", while "C:\Lib" gives "C:\Libapp.config".
      configFile += "app.config";

      // Verify that the file exists
      if (!File.Exists(configFile))
      {
        return this;
      }

      _appSettings.Add(GlobalConfigConstants.ConfigOverrideAppConfigFile, configFile);

      var keyValueSet =
        from appSetting in XElement.Load(configFile).Elements("appSettings").Elements()
        select new KeyValue { Key = appSetting.Attribute("key")?.Value, Value = appSetting.Attribute("value")?.Value };

      foreach (var value in keyValueSet)
      {
        // Keys already loaded from the running app.config win; the override file only adds keys
        // that are missing.
        if (!_appSettings.ContainsKey(value.Key))
        {
          _appSettings.Add(value.Key, value.Value);
        }
      }

      return this;
    }

    #endregion

    #endregion

    #region Methods

    /// <summary>
    /// Without a filter, all settings come back with full keys; with one, only keys starting with
    /// it are returned and Replace removes the filter text, e.g. filter "MAP:" turns "MAP:Title"
    /// into "Title".
    /// </summary>
    public IEnumerable<KeyValue> GetAllSettings(string filteredStartsWith = null)
    {
      var settings = new List<KeyValue>();
      foreach (var key in _appSettings.Keys)
      {
        if (filteredStartsWith == null)
        {
          settings.Add(new KeyValue { Key = key, Value = Translate(_appSettings[key]) });
        }
        else if (key.StartsWith(filteredStartsWith))
        {
          settings.Add(new KeyValue { Key = key.Replace(filteredStartsWith, ""), Value = Translate(_appSettings[key]) });
        }
      }

      return settings;
    }

    /// <summary>
    /// Tries the exact key first, then "&lt;Environment&gt;:&lt;key&gt;"; e.g. with Environment
    /// "DEV" and no "Url" entry, GetSetting("Url") returns the translated "DEV:Url" value, and ""
    /// when that is missing too.
    /// </summary>
    public string GetSetting(string key)
    {
      if (!_appSettings.ContainsKey(key))
      {
        if (!_appSettings.ContainsKey(GlobalConfigConstants.ConfigEnvironment))
        {
          return "";
        }

        var newKey = _appSettings[GlobalConfigConstants.ConfigEnvironment] + ":" + key;
        if (_appSettings.ContainsKey(newKey))
        {
          key = newKey;
        }
        else
        {
          return "";
        }
      }

      return Translate(_appSettings[key]);
    }

    public T GetValue<T>(string name)
    {
      var settingsSourceKey = name;

      // A persisted setting is first requested from SettingEvent subscribers; a non-null Value
      // they supply wins over the dictionary, with Boolean results parsed by Convert.ToBoolean and
      // other types cast directly.
      if (_appSettings.ContainsKey("PERSIST:" + settingsSourceKey))
      {
        var settingEventArgs = new SettingEventArgs(settingsSourceKey, null);
        EventAggregator.GetEvent<SettingEvent>().Publish(settingEventArgs);

        if (settingEventArgs.Value != null)
        {
          if (typeof(T).Name == "Boolean")
          {
            return (T)(object)Convert.ToBoolean(settingEventArgs.Value);
          }

          return (T)settingEventArgs.Value;
        }
      }

      // Unlike GetSetting, the environment-prefixed key is used without checking that it exists;
      // what a missing key yields is left to the dictionary GetValue extension.
      if (!_appSettings.ContainsKey(name))
      {
        // Was not found as is, prefix it with env
        var env = _appSettings.GetValue<string>(GlobalConfigConstants.ConfigEnvironment);
        if (!string.IsNullOrEmpty(env))
        {
          settingsSourceKey = env + ":" + name;
        }
      }

      return _appSettings.GetValue<T>(settingsSourceKey);
    }

    public string GetMap(string key)
    {
      // E.g. GetMap("Title") reads "MAP:Title", with the same environment fallback as GetSetting.
      return GetSetting("MAP:" + key);
    }

    public ConnectionStringSettings GetConnectionString(string key)
    {
      return _connectionStrings[key];
    }

    public IAppSettings SetSetting(string key, string value)
    {
      if (_appSettings.ContainsKey(key))
      {
        // The stored value is translated, but the untranslated value is what gets published for
        // persistence below.
        _appSettings[key] = Translate(value);
      }
      else
      {
        _appSettings.Add(key, Translate(value));
      }

      // Check if the incoming key (not name) is set to persist.  Use the "SettingEvent" to request to persist the value.
      if (_appSettings.ContainsKey("PERSIST:" + key))
      {
        // EventAggregator must be injected for any key marked for persistence.
        EventAggregator.GetEvent<SettingEvent>().Publish(new SettingEventArgs(key, value));
      }

      return this;
    }

    private string Translate(string stringToTranslate)
    {
      var environmentVariable = new EnvironmentVariable(stringToTranslate);

      return environmentVariable.GetTranslatedString();
    }
    #endregion
    #region Fields

    private readonly Dictionary<string, string> _appSettings = new Dictionary<string, string>();

    private ConnectionStringSettingsCollection _connectionStrings;

    private string MsName = string.Empty;

    private string MsValue = string.Empty;

    #endregion
  }
}
