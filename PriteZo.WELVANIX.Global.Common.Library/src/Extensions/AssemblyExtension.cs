/*
 * Locates embedded resources in assemblies and reads them as streams or text. Resource names are
 * built as a prefix, a folder and a file name joined by dots. The prefix comes either from folder
 * event arguments or from the assembly's simple name. The EventArgs-based pair first looks for a
 * loaded assembly whose full name matches and otherwise uses the assembly carried in the
 * arguments. The Assembly-based methods default the folder to Embedded, or to Mocks for the mock
 * variants. Methods that return text dispose their streams, while methods that return streams
 * leave disposal to the caller.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using PriteZo.WELVANIX.Global.Common.Library.Events;

namespace PriteZo.WELVANIX.Global.Common.Library.Extensions
{
    public static class AssemblyExtension
    {
        /// <summary>
        /// 020-020-010-030-030-020
        /// Returns assembly by assemblies array based on folder event args.AssemblyName
        /// </summary>
        /// <param name="assemblies">Assemblies to search</param>
        /// <param name="e">Arguments holding the assembly name</param>
        /// <returns>Assembly instance or null</returns>
        public static Assembly GetAssembly(this Assembly[] assemblies, FolderEventArgs e)
        {
            // The parameter is already typed as FolderEventArgs, so this check throws only when e
            // is null.
            FolderEventArgs args = e as FolderEventArgs;
            if (args == null)
            {
                throw new ArgumentException("was expecting type FolderEventArgs");
            }

            if (args.AssemblyName == null)
            {
                return null;
            }

            // Compares against FullName exactly, so a simple name such as Foo.Lib does not match
            // an assembly whose full name also carries version and culture.
            return assemblies.FirstOrDefault(a => a.FullName == args.AssemblyName);
        }

        public static string GetAssemblyName(this Assembly assembly)
        {
            // Strips every .dll from the manifest module's file name, so Foo.Lib.dll gives
            // Foo.Lib.
            return assembly.ManifestModule.Name.Replace(".dll", "");
        }

        /// <summary>
        /// 020-020-010-030-030-010
        /// Returns the embedded resource as a stream if resource exists
        /// </summary>
        /// <param name="e">EventArgs defining the folder and file for lookup</param>
        /// <returns>Stream instance or NULL</returns>
        public static Stream GetEmbeddedResource(this EventArgs e)
        {
            FolderEventArgs args = e as FolderEventArgs;
            if (args == null)
            {
                throw new ArgumentException("was expecting type FolderEventArgs");
            }

            // A loaded assembly with a matching full name takes precedence over args.Assembly.
            Assembly assembly = AppDomain.CurrentDomain.GetAssemblies().GetAssembly(args) ?? args.Assembly;
            // With AssemblyName Lib, FolderName Embedded and Filename a.txt, the name looked up is
            // Lib.Embedded.a.txt.
            string embeddedResourceName = string.Format("{0}.{1}.{2}", args.AssemblyName, args.FolderName, args.Filename);
            // Returns null when neither assembly is found or the manifest has no such resource; a
            // returned stream belongs to the caller.
            return assembly == null ? null : assembly.GetManifestResourceStream(embeddedResourceName);
        }

        /// <summary>
        /// 020-020-010-030-030-040
        /// <see cref="FolderEventArgs"/> defining the folder and file
        /// </summary>
        /// <param name="e">EventArgs defining the folder and file for lookup</param>
        /// <returns>Embedded resource as a string or exception if not found</returns>
        public static string GetEmbeddedResourceText(this EventArgs e)
        {
            FolderEventArgs args = e as FolderEventArgs;
            if (args == null)
            {
                throw new ArgumentException("was expecting type FolderEventArgs");
            }

            // The using block disposes the resource stream after reading, and also when the
            // not-found exception below is thrown.
            using (Stream stream = e.GetEmbeddedResource())
            {
                if (stream == null)
                {
                    throw new Exception("Could not find embedded file [" + args.Filename + "] in " + args.FolderName + " folder");
                }

                using (StreamReader reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        public static string GetEmbeddedResource(this Assembly assembly, string fileName, string folder = "Embedded")
        {
            // Uses the assembly's simple name, so the prefix is the same for every version; a
            // missing resource yields null rather than an exception.
            string libraryName = assembly.GetName().Name.Replace(".dll", "");

            string embededFolder = folder;
            string resourceName = string.Format("{0}.{1}.{2}", libraryName, embededFolder, fileName);

            using (Stream resourceStream = assembly.GetManifestResourceStream(resourceName))
            {
                if (resourceStream != null)
                {
                    using (StreamReader reader = new StreamReader(resourceStream))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// Returns the stream of the embedded resource stream
        /// </summary>
        /// <param name="assembly">Assembly holding the resource</param>
        /// <param name="fileName">Resource file name</param>
        /// <param name="folder">Resource folder</param>
        /// <returns>returns stream if resource and assembly is found otherwise null</returns>
        public static Stream GetEmbeddedResourceAsStream(this Assembly assembly, string fileName, string folder = "Embedded")
        {
            string libraryName = assembly.GetName().Name.Replace(".dll", "");

            string embededFolder = folder;
            string resourceName = string.Format("{0}.{1}.{2}", libraryName, embededFolder, fileName);

            // The caller owns the returned stream and must dispose it; null means there is no
            // resource with that name.
            return assembly.GetManifestResourceStream(resourceName);
        }

        /// <summary>
        /// Works the same way as GetEmbeddedResource on an assembly, but defaults to the Mocks
        /// folder.
        /// </summary>
        public static string GetEmbeddedMockResource(this Assembly assembly, string fileName, string folder = "Mocks")
        {
            string libraryName = assembly.GetName().Name.Replace(".dll", "");

            string embededFolder = folder;
            string resourceName = string.Format("{0}.{1}.{2}", libraryName, embededFolder, fileName);

            using (Stream resourceStream = assembly.GetManifestResourceStream(resourceName))
            {
                if (resourceStream != null)
                {
                    using (StreamReader reader = new StreamReader(resourceStream))
                    {
                        return reader.ReadToEnd(); ;
                    }
                }
            }

            return null;
        }
        public static Stream GetEmbeddedMockResourceStream(this Assembly assembly, string fileName, string folder = "Mocks")
        {
            string libraryName = assembly.GetName().Name.Replace(".dll", "");

            string embededFolder = folder;
            string resourceName = string.Format("{0}.{1}.{2}", libraryName, embededFolder, fileName);

            return assembly.GetManifestResourceStream(resourceName);
        }
        /// <summary>
        /// The folder is always Mocks and the destination is joined with a backslash, so out and
        /// a.json give out\a.json; the result is whatever CopyStreamToFile returns.
        /// </summary>
        public static bool CopyEmbeddedMockResource(this Assembly assembly, string destFolder, string fileName)
        {
            string libraryName = assembly.GetName().Name.Replace(".dll", "");
            string resourceName = string.Format("{0}.{1}.{2}", libraryName, "Mocks", fileName);
            Stream resourceStream = assembly.GetManifestResourceStream(resourceName);
            string dest = string.Format("{0}\\{1}", destFolder, fileName);
            Peltavan.Global.Common.Streams.CopyStream copyStream = new Peltavan.Global.Common.Streams.CopyStream();
            return copyStream.CopyStreamToFile(resourceStream, dest);
        }
    }
}
