/*
 * Tests the Logger utility. ConfigureLog4Net clears old files from the log's folder and adds a
 * file appender. Log writes at the level it is given, and with the show flag it also opens the
 * ExceptionManager form. Each instance makes its own temp folder with a "sub" subfolder. Dispose
 * takes this test's appenders off the process-wide root logger and closes them before deleting the
 * folder. Without that, later tests would keep writing to this file and the open file would block
 * the delete.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using log4net;
using log4net.Appender;
using Hierarchy = log4net.Repository.Hierarchy.Hierarchy;
using PriteZo.WELVANIX.Framework.Client.Utils;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P018
{
    public class LoggerTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each instance has a unique
        /// folder.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "P018_" + Guid.NewGuid().ToString("N"));
        private readonly string _logFile;
        private readonly ILog _log = LogManager.GetLogger(typeof(LoggerTests));

        public LoggerTests()
        {
            // The subfolder holds a file that shows cleanup does not reach into nested folders.
            Directory.CreateDirectory(Path.Combine(_folder, "sub"));
            _logFile = Path.Combine(_folder, "icm.log");
        }

        public void Dispose()
        {
            // Only this test's appender leaves the root logger.
            var root = ((Hierarchy)LogManager.GetRepository()).Root;
            // The list is copied with ToList because RemoveAppender changes the collection being
            // read. Close releases the file so Directory.Delete can remove it.
            foreach (var appender in root.Appenders.OfType<FileAppender>().Where(a => a.File == _logFile).ToList())
            {
                root.RemoveAppender(appender);
                appender.Close();
            }
            Directory.Delete(_folder, true);
        }

        private string Touch(string name, int daysOld)
        {
            var path = Path.Combine(_folder, name);
            File.WriteAllText(path, name);
            // Moving the write time back by daysOld is what the cleanup compares. A file 12 days
            // old is past the ten-day limit; one 8 days old is not.
            File.SetLastWriteTimeUtc(path, DateTime.UtcNow.AddDays(-daysOld));
            return path;
        }

        private string LogText()
        {
            // FileShare.ReadWrite is needed because the appender still holds the log open for
            // writing.
            using (var reader = new StreamReader(new FileStream(_logFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                return reader.ReadToEnd();
            }
        }

        [Fact]
        public void ConfigureLog4Net_DeletesOnlyTheFolderFilesOlderThanTenDays_ThenLogsThroughTheRollingAppender()
        {
            var old = Touch("old.log", 12);
            var oldOther = Touch("notes.txt", 12);
            var recent = Touch("recent.log", 8);
            var nested = Touch(Path.Combine("sub", "old.log"), 12);

            Logger.ConfigureLog4Net(_logFile);

            // Old files go whatever their extension. A recent file stays, and so does an old file
            // in the subfolder, so only the top folder is cleaned.
            Assert.False(File.Exists(old));
            Assert.False(File.Exists(oldOther));
            Assert.True(File.Exists(recent));
            Assert.True(File.Exists(nested));

            Logger.Log(_log, "ICM", "Process", "warned", LogLevel.WARN);
            Logger.Log(_log, "ICM", "Process", "informed", LogLevel.Information);
            Logger.Log(_log, "ICM", "Process", "debugged", LogLevel.DEBUG);

            // Splitting on the newline and dropping empty entries leaves one string per log line.
            var lines = LogText().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            // Each upper-case or long name is written at its own level, not as an error.
            Assert.Contains(lines, l => l.Contains(" WARN  ") && l.EndsWith(" - warned"));
            Assert.Contains(lines, l => l.Contains(" INFO  ") && l.EndsWith(" - informed"));
            Assert.Contains(lines, l => l.Contains(" DEBUG ") && l.EndsWith(" - debugged"));
        }

        [Fact]
        public void Log_WithShowError_LogsTheWholeExceptionAndShowsItsMessageAndArea()
        {
            Logger.ConfigureLog4Net(_logFile);
            string shown = null;
            // The test needs the form to be showing while Log runs. This WinForms timer ticks on
            // the test thread's message loop, reads the form and closes it, which lets Log return.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<Framework.Client.ExceptionManager>().FirstOrDefault();
                // Early ticks may come before the form exists or is visible, so the timer keeps
                // polling every 50 ms.
                if (form == null || !form.Visible) return;
                timer.Stop();
                // The expected "Boom|ICM|" means the exception message, the area passed to Log as
                // the add-in name, and an empty correlation id.
                shown = form.ErrorMessage + "|" + form.AddInName + "|" + form.CorrelationID;
                form.Close();
            };
            timer.Start();

            Logger.Log(_log, "ICM", "Process", new InvalidOperationException("Boom"), LogLevel.FATAL, true);

            Assert.Equal("Boom|ICM|", shown);
            Assert.Contains("FATAL", LogText());
            // The log holds the level and the exception's full type with its message, not only the
            // text shown to the user.
            Assert.Contains("System.InvalidOperationException: Boom", LogText());
        }
    }
}
