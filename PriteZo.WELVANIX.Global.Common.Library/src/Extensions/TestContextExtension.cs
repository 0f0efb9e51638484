using System;
using System.Diagnostics;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace PriteZo.WELVANIX.Global.Common.Library.Extensions
{
    /// <summary>
    /// Starts IIS Express for tests and keeps the started process in a static field, so at most one
    /// server is started per test process.
    /// </summary>
    public static class TestContextExtension
    {
        /// <summary>
        /// Start Web Application
        /// </summary>
        /// <param name="testContext">test context</param>
        /// <param name="appName">application name</param>
        /// <param name="port">port as string</param>
        /// <param name="fullAppPath">full application part</param>
        /// <returns>string args or null</returns>
        public static string StartWebApplication(this TestContext testContext, string appName, string port, string fullAppPath)
        {
            // A second call returns null instead of starting another server.
            if (_currentProcess != null) return null;
            // should not have this running
            if (Process.GetProcesses().Any(process => process.ProcessName.Contains("iisexpress"))) return null;
            // args for backslash
            string args = "/port:" + port + " /path:\"" + GetRootPath(testContext) + fullAppPath + "\" ";
            _currentProcess = Process.Start(new ProcessStartInfo(WebDevWebServerExe, args));
            return args;
        }
        /// <summary>
        /// TestDir must contain "TestResults" or Substring throws; "C:\src\Sln\TestResults\Run1"
        /// gives "C:\src\Sln\", so fullAppPath should not begin with a backslash.
        /// </summary>
        public static string GetRootPath(this TestContext testContext)
        {
            int i = testContext.TestDir.IndexOf("TestResults", StringComparison.Ordinal);
            return testContext.TestDir.Substring(0, i);
        }
        /// <summary>
        /// Web Dev Web Server Exe
        /// </summary>
        public const string WebDevWebServerExe =  @"C:\Program Files (x86)\IIS Express\iisexpress.exe";
        /// <summary>
        /// Current Process
        /// </summary>
        private static Process _currentProcess = null;
    }

}
