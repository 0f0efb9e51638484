namespace PriteZo.WELVANIX.Global.Common.Library.Configuration
{
    using System.Collections.Generic;
    using Microsoft.Practices.Unity;
    using Interfaces;
    using Events;
    using System.Configuration;
    using Entities;
    using PriteZo.WELVANIX.Global.Common.Library.Attributes;

    /// <summary>
    /// IocContainer calls Initialize right after configuration loads and before the logger is
    /// resolved, so implementations should not depend on the container's logger then.
    /// </summary>
    [UseCase("020-020-010-030-030-020")]
    public interface IAppSettings
    {
        /// <summary>
        /// Initialize may run more than once on one singleton instance, since both GetNewContainer
        /// and Initialize call it.
        /// </summary>
        bool IsInitialized { get; set; }
        /// <summary>
        /// IUnityContainer has already been added and visible from Single Object
        /// </summary>
        IUnityContainer Container { get; set; }
        /// <summary>
        /// True if needed extra diagnostics are required
        /// </summary>
        bool IsDevelopment { get; set; }
        /// <summary>
        /// UAT, Prod, Preview, etc.
        /// </summary>
        string Environment { get; set; }
        /// <summary>
        /// Populates variables and should only infrequently be changed if not at all
        /// </summary>
        /// <returns></returns>
        IAppSettings Initialize();
        /// <summary>
        /// Returns <value>configurations.key</value> if no <paramref name="key"/> is found from filters
        /// This is whats in the configurations table from the database.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        string GetSetting(string key);
        /// <summary>
        /// Returns the type of <paramref name="key"/>
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        /// <returns></returns>
        T GetValue<T>(string key);
        /// <summary>
        /// Returns ReportName value from configurations.maps
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        string GetMap(string key);
        /// <summary>
        /// Returns from entities in ConfigurationManager.ConnectionStrings.
        /// Generally this is only useful when IAppSettings.Connections property is Ef
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        ConnectionStringSettings GetConnectionString(string key);
        /// <summary>
        /// Used to add a custom setting, not sure if anyone uses this
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        IAppSettings SetSetting(string key, string value);
        /// <summary>
        /// All configurations settings, in the form of a KeyValue entity of course
        /// </summary>
        /// <param name="filteredStartsWith"></param>
        /// <returns></returns>
        IEnumerable<KeyValue> GetAllSettings(string filteredStartsWith = null);
        /// <summary>
        /// The Context.ThisDocument.ReportNumber or ReportName of the Word document, used to locate the data mapping needed to output.
        /// </summary>
        string DocPropertyName { get; set; }
        /// <summary>
        /// The <paramref name="DocPropertyName"/> value
        /// </summary>
        string DocPropertyValue { get; set; }
    }
}
