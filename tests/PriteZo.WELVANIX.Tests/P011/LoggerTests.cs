/*
 * Checks that configuring the logger prunes old log files from the log's folder and that both
 * logging calls write lines tagged with their level. Each test writes into its own temporary
 * folder. Dispose takes the rolling file appenders pointing into that folder off log4net's root
 * and closes them before deleting the folder, because an open appender still holds its file.
 */
using System;
using System.IO;
using System.Linq;
using log4net;
using log4net.Appender;
using log4net.Repository.Hierarchy;
using PriteZo.WELVANIX.Common.Library.Utils;
using Xunit;
using Logger = PriteZo.WELVANIX.Common.Library.Utils.Logger;

namespace PriteZo.WELVANIX.Tests.P011
{
    public class LoggerTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "p011-log-" + Guid.NewGuid().ToString("N"));

        public LoggerTests() => Directory.CreateDirectory(_folder);

        public void Dispose()
        {
            var root = ((Hierarchy)LogManager.GetRepository()).Root;
            // ToList copies the matches first, since appenders are removed from the collection
            // being searched.
            foreach (var appender in root.Appenders.OfType<RollingFileAppender>().Where(a => a.File.StartsWith(_folder)).ToList())
            {
                root.RemoveAppender(appender);
                appender.Close();
            }
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void ConfigureLog4Net_RemovesLogsOlderThanTenDaysAndWritesEachLevelToTheFile()
        {
            var old = Path.Combine(_folder, "Library.2000-01-01.log");
            var recent = Path.Combine(_folder, "Library.recent.log");
            File.WriteAllText(old, "old");
            File.WriteAllText(recent, "recent");
            // Eleven days back is past the ten days the test name gives; the recent file keeps its
            // current write time and must survive.
            File.SetLastWriteTimeUtc(old, DateTime.UtcNow.AddDays(-11));
            var file = Path.Combine(_folder, "Library.log");

            Logger.ConfigureLog4Net(file);
            var log = LogManager.GetLogger(typeof(LoggerTests));
            Logger.Log(log, "Area", "Process", "first message", LogLevel.Warn);
            Logger.LogMessage(log, "Area", "Process", "second message", LogLevel.FATAL);

            Assert.False(File.Exists(old));
            Assert.True(File.Exists(recent));
            // FileShare.ReadWrite is needed because the appender still has the log open for
            // writing.
            using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                var lines = reader.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                // The spaces around the level match it as a separate token in the line.
                Assert.Contains(lines, l => l.Contains(" WARN ") && l.Contains("first message"));
                Assert.Contains(lines, l => l.Contains(" FATAL ") && l.Contains("second message"));
            }
        }
    }
}
