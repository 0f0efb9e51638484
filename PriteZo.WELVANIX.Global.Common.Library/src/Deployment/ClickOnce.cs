/*
 * Reads the file version from the version resource of the assembly that contains this code, using
 * that assembly's file on disk.
 */
using System.Diagnostics;
using System.Reflection;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Global.Common.Library.Deployment
{
    public class ClickOnce
    {
        public static string GetVersionNumber()
        {
            return FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
        }
    }
}
