/*
 * Reads manifest resources in two ways: from this library under its Libraries folder, or from the
 * calling assembly by full name compared case-insensitively.
 */
using System;
using System.IO;
using System.Reflection;
using log4net;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Base;

namespace PriteZo.WELVANIX.Global.Common.Library.Helpers
{
    [UseCase("020-020-010-030-090-010")]
    public class EmbeddedResourceHelper : ClassBase
    {
        public Stream GetLibraryResource(string fileName, string folder = "Embedded")
        {
            Assembly assembly = GetType().Assembly;
            string libraryName = assembly.GetName().Name.Replace(".dll", "");

            // For assembly Lib, file a.txt and the default folder, the name is
            // Lib.Libraries.Embedded.a.txt; null is returned when it is absent, and the caller
            // disposes the stream.
            var resourceName = $"{libraryName}.Libraries.{folder}.{fileName}";

            return assembly.GetManifestResourceStream(resourceName);
        }

        public string GetResourceText(string resourceName)
        {
            // This is the assembly of the method that called GetResourceText, not this library.
            var assembly = Assembly.GetCallingAssembly();
            var names = assembly.GetManifestResourceNames();
            for (int i = 0; i < names.Length; ++i)
            {
                // The whole manifest name must match, ignoring case; if nothing matches, the
                // method returns null.
                if (string.Compare(resourceName, names[i], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(names[i])))
                    {
                        if (reader != null)
                        {
                            return reader.ReadToEnd();
                        }
                    }
                }
            }
            return null;
        }
    }
}
