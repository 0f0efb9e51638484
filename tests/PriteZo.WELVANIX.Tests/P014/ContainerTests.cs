/*
 * Sets up the IoC container from a configuration file that maps IUser to ConfiguredUser through a
 * Unity section. It then reports, as strings, the resolved user's type and login, the logger type,
 * the Environment setting and whether a unique id was issued. The work runs through
 * AppSettingsTests.ReadInDomain in a separate application domain with that configuration file, so
 * the results come back through AppDomain data under the key "values".
 */
using System;
using System.IO;
using Peltavan.Global.Common.Security;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P014
{
    /// <summary>
    /// The type the Unity section maps IUser to, as a singleton; its only member is Login.
    /// </summary>
    public class ConfiguredUser : IUser
    {
        public string Login { get; set; }
    }

    public class ContainerTests
    {
        /// <summary>
        /// Static, because it runs in the domain ReadInDomain sets up and can return its findings
        /// only through AppDomain data.
        /// </summary>
        private static void InitializeContainer()
        {
            var container = IocContainer.Current.Initialize();
            var user = container.Resolve<IUser>();
            AppDomain.CurrentDomain.SetData("values", new[]
            {
                user.GetType().Name, user.Login, container.Resolve<ILogger>().GetType().Name,
                container.Resolve<IAppSettings>().GetSetting("Environment"),
                (container.GetUniqueId() != Guid.Empty).ToString()
            });
        }

        [Fact]
        public void Initialize_RegistersDefaultsThenLetsTheUnitySectionReplaceThem()
        {
            var config = Path.Combine(Path.GetTempPath(), "p014-" + Guid.NewGuid().ToString("N") + ".config");
            AppSettingsTests.UnitySectionXml =
                "<configSections><section name='unity' type='Microsoft.Practices.Unity.Configuration.UnityConfigurationSection, Microsoft.Practices.Unity.Compat' /></configSections>" +
                "<unity xmlns='http://schemas.microsoft.com/practices/2010/unity'><container>" +
                "<register type='Peltavan.Global.Common.Security.IUser, PriteZo.WELVANIX.Global.Common.Library' mapTo='PriteZo.WELVANIX.Tests.P014.ConfiguredUser, PriteZo.WELVANIX.Tests'>" +
                "<lifetime type='singleton' /></register></container></unity>";
            try
            {
                File.WriteAllText(config, AppSettingsTests.AppSettingsXml("Environment=ENV"));
                var values = AppSettingsTests.ReadInDomain(config, InitializeContainer);
                // Besides the mapped user, the test expects the login "Container", the default
                // DebugLogger, the setting ENV from appSettings, and a unique id that is not
                // Guid.Empty.
                Assert.Equal(new[] { "ConfiguredUser", "Container", "DebugLogger", "ENV", "True" }, values);
            }
            finally
            {
                // The shared static XML is reset in finally, so later tests do not get the Unity
                // section even after a failure.
                AppSettingsTests.UnitySectionXml = "";
                File.Delete(config);
            }
        }
    }
}
