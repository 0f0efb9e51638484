/*
 * Tests the settings layer and one logging event-args class. The tests that read an app.config run
 * in a child AppDomain whose configuration file is a temporary file: keys go in through the
 * domain's "keys" data slot and answers come back through "values". The remaining tests build
 * settings in memory with chained SetSetting calls. They check environment-variable expansion, the
 * environment-prefix fallback, map lookups, typed reads, and PERSIST-marked keys that are routed
 * through an event aggregator. Every test gets its own temporary folder, which is created in the
 * constructor and deleted in Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Practices.Prism.PubSubEvents;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Events;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P014
{
    public class AppSettingsTests : IDisposable
    {
        /// <summary>
        /// xUnit constructs a new instance for every test, so each test gets a fresh folder with a
        /// unique name.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "p014-" + Guid.NewGuid().ToString("N"));

        /// <summary>Filled in by a test that needs a unity section in the app.config.</summary>
        internal static string UnitySectionXml = "";

        public AppSettingsTests() => Directory.CreateDirectory(_folder);

        public void Dispose() => Directory.Delete(_folder, true);

        /// <summary>
        /// Each argument is split at its first '=' only, so a value may contain '=' but every
        /// argument must contain one. For example, "Shared=main" becomes an add element with key
        /// "Shared" and value "main".
        /// </summary>
        internal static string AppSettingsXml(params string[] keyValues) =>
            "<configuration>" + UnitySectionXml + "<appSettings>" + string.Concat(keyValues.Select(kv => kv.Split(new[] { '=' }, 2))
                .Select(kv => $"<add key=\"{kv[0]}\" value=\"{kv[1]}\" />")) + "</appSettings></configuration>";

        /// <summary>Runs read in an AppDomain whose app.config is the given file; read leaves its answer in the domain's "values".</summary>
        internal static string[] ReadInDomain(string configFile, CrossAppDomainDelegate read, params string[] keys)
        {
            // ApplicationBase is the folder of this test assembly, so the child domain can load
            // this assembly to run the callback.
            var setup = new AppDomainSetup
            {
                ApplicationBase = Path.GetDirectoryName(new Uri(typeof(AppSettingsTests).Assembly.CodeBase).LocalPath),
                ConfigurationFile = configFile
            };
            var domain = AppDomain.CreateDomain("p014-appsettings", null, setup);
            try
            {
                // The string[] is serializable, so it is copied into the child domain rather than
                // shared with it.
                domain.SetData("keys", keys);
                domain.DoCallBack(read);
                // This is null if the callback never stored "values".
                return (string[])domain.GetData("values");
            }
            finally
            {
                // Unloading in finally discards the domain even when the callback throws.
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// This runs inside the child domain, so Initialize sees that domain's app.config. The
        /// answers keep the order of the keys.
        /// </summary>
        private static void ReadSettings()
        {
            var settings = new DefaultAppSettings().Initialize();
            var keys = (string[])AppDomain.CurrentDomain.GetData("keys");
            AppDomain.CurrentDomain.SetData("values", keys.Select(settings.GetSetting).ToArray());
        }

        [Fact]
        public void Initialize_ReadsAppConfigThenOnlyMissingKeysFromTheLibraryLocationOverride()
        {
            // The trailing separator matters because the test appends "app.config" directly, and
            // it also expects LibraryLocation to come back with the separator.
            var library = Path.Combine(_folder, "lib") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(library);
            File.WriteAllText(library + "app.config", AppSettingsXml("Shared=override", "OnlyOverride=extra"));
            var config = Path.Combine(_folder, "test.config");
            // Environment=ENV lets the plain key LibraryLocation resolve through
            // "ENV:LibraryLocation".
            File.WriteAllText(config, AppSettingsXml("Environment=ENV", "ENV:LibraryLocation=" + library, "Shared=main"));

            var values = ReadInDomain(config, ReadSettings, "Shared", "OnlyOverride", "OverrideAppConfigFile", "LibraryLocation");

            // "Shared" keeps the main config's value over the override file. "OnlyOverride" exists
            // only in the override file, so it is taken from there.
            Assert.Equal(new[] { "main", "extra", library + "app.config", library }, values);
        }

        [Fact]
        public void GetSetting_ExpandsEnvironmentVariablesAndLeavesUnsetOnesAsWritten()
        {
            // This sets a process-wide variable, and it stays set after the test ends.
            Environment.SetEnvironmentVariable("P014_TEST_ROOT", _folder);
            var settings = new DefaultAppSettings()
                .SetSetting("Data", "%P014_TEST_ROOT%" + Path.DirectorySeparatorChar + "data")
                .SetSetting("Unset", "%P014_NOT_SET_ANYWHERE%/data");

            Assert.Equal(Path.Combine(_folder, "data"), settings.GetSetting("Data"));
            Assert.Equal("%P014_NOT_SET_ANYWHERE%/data", settings.GetSetting("Unset"));
            // GetAllSettings is expected to return the expanded value as well, not the raw %...%
            // text.
            Assert.Contains(settings.GetAllSettings(), kv => kv.Key == "Data" && kv.Value == Path.Combine(_folder, "data"));
        }

        [Fact]
        public void GetSetting_ExpandsEachOfTwoEnvironmentVariables()
        {
            Environment.SetEnvironmentVariable("P014_TEST_DRIVE", _folder);
            Environment.SetEnvironmentVariable("P014_TEST_PATH", "/data");
            var settings = new DefaultAppSettings().SetSetting("Data", "%P014_TEST_DRIVE%%P014_TEST_PATH%");

            Assert.Equal(_folder + "/data", settings.GetSetting("Data"));
        }

        [Fact]
        public void Settings_FallBackToTheKeyPrefixedWithTheEnvironment()
        {
            var settings = new DefaultAppSettings()
                .SetSetting("Environment", "ENV")
                .SetSetting("ENV:TempFolder", "env-temp")
                .SetSetting("ENV:UseWpfPanel", "True")
                .SetSetting("ENV:Retries", "3")
                .SetSetting("Plain", "plain")
                .SetSetting("ENV:Plain", "env-plain")
                .SetSetting("ENV:MAP:Report", "mapped");

            // TempFolder has no plain entry, so it falls back to "ENV:TempFolder". Plain has both
            // entries, and the plain one wins. An absent key yields "" rather than null.
            Assert.Equal("env-temp", settings.GetSetting("TempFolder"));
            Assert.Equal("plain", settings.GetSetting("Plain"));
            Assert.Equal("", settings.GetSetting("Missing"));
            // GetMap("Report") resolves through the "ENV:MAP:Report" entry.
            Assert.Equal("mapped", settings.GetMap("Report"));
            Assert.True(settings.GetValue<bool>("UseWpfPanel"));
            Assert.Equal(3, settings.GetValue<int>("Retries"));
            Assert.Equal("ENV", settings.Environment);
            // The prefix is stripped from each key, and the keys come back in the order they were
            // set.
            Assert.Equal(new[] { "TempFolder", "UseWpfPanel", "Retries", "Plain", "MAP:Report" },
                settings.GetAllSettings("ENV:").Select(kv => kv.Key));
        }

        [Fact]
        public void PersistKeys_PublishSetsAndLetSubscribersAnswerReads()
        {
            var aggregator = new EventAggregator();
            var published = new List<string>();
            // A null Value marks a read. The subscriber answers it with "true" for Flag and
            // "stored-" plus the name for other keys.
            aggregator.GetEvent<SettingEvent>().Subscribe(e =>
            {
                published.Add(e.Setting + ":" + e.Value);
                if (e.Value == null) e.Value = e.Setting == "Flag" ? "true" : "stored-" + e.Setting;
            });
            var settings = new DefaultAppSettings { EventAggregator = aggregator }
                .SetSetting("PERSIST:Color", "1")
                .SetSetting("PERSIST:Flag", "1")
                .SetSetting("Plain", "x")
                .SetSetting("Color", "red");

            // Only the set of the PERSIST-marked Color is published. The marker entries and the
            // set of Plain are not published.
            Assert.Equal(new[] { "Color:red" }, published);
            // The subscriber's answer replaces the locally set "red".
            Assert.Equal("stored-Color", settings.GetValue<string>("Color"));
            Assert.True(settings.GetValue<bool>("Flag"));
            Assert.Equal("x", settings.GetValue<string>("Plain"));
            // Reads of persisted keys publish with a null value, which the concatenation renders
            // as "Color:". Reading Plain publishes nothing.
            Assert.Equal(new[] { "Color:red", "Color:", "Flag:" }, published);
        }

        [Fact]
        public void SetLog4NetEventArgs_WithoutAnExceptionStoresTheMessage()
        {
            var args = new Log4NetEventArgs();

            args.SetLog4NetEventArgs(null, "Load", "loaded");

            Assert.Equal("loaded", args.Message);
            Assert.Null(args.Exception);
            Assert.False(args.IsErrorShown);
        }
    }
}
