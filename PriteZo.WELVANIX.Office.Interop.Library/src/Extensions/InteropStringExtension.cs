using System.Linq;
using PriteZo.WELVANIX.Global.Common.Library.Base;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
using static PriteZo.WELVANIX.Office.Interop.Library.Constant;

namespace PriteZo.WELVANIX.Office.Interop.Library.Extensions
{
    public static class InteropStringExtension
    {
        private static ILogger _logger;

        public static ILogger Logger
        {
            get { return _logger ?? (_logger = IocContainer.Current.Logger); }
            set { _logger = value; }
        }

        public static string Name => Ms_StringExtension;

        /// <summary>
        /// Replaces the namespace part of the XPath with the default namespace prefix.
        /// </summary>
        /// <param name="xPath">The x path.</param>
        public static string GetUpdatedXPath(this string xPath)
        {
            // Uses ':' as the delimiter and "/ns" as the prefix.
            return GetUpdatedXPath(xPath, ':', Ms__ns);
        }

        /// <summary>
        /// Replaces the namespace part of the XPath with the specified namespace prefix.
        /// </summary>
        /// <param name="xPath">The x path.</param>
        /// <param name="delimiter">delimiter </param>
        /// <param name="namespacePrefix">namespacePrefix </param>
        public static string GetUpdatedXPath(this string xPath, char delimiter, string namespacePrefix)
        {
            Logger?.Log(Ms_GetUpdatedXPath, Name);

            // The segment before the first delimiter includes the leading slash. Every occurrence
            // of it is replaced, e.g. "/ns0:root[1]/ns0:item[1]" becomes "/ns:root[1]/ns:item[1]".
            var xPathNamespace = xPath.Split(delimiter).FirstOrDefault();

            // An empty xPath is returned unchanged; a null xPath throws at Split.
            if (!string.IsNullOrEmpty(xPathNamespace) && xPath.IndexOf(delimiter) >= 0)
            {
                xPath = xPath.Replace(xPathNamespace, namespacePrefix);
            }

            return xPath;
        }
    }
}
