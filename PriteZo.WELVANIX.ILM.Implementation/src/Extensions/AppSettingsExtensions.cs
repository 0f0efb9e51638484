/*
 * Decides whether a library name, or a list of names, refers to a legacy library: a V001-, V002-
 * or V002.1- marker makes a name legacy unless a registered LibrariesManifest file appears in it
 * or it contains CMPLIB.
 */
using System;
using System.Linq;
using Microsoft.Practices.Unity;
using PriteZo.WELVANIX.Global.Common.Library.Configuration;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;
using PriteZo.WELVANIX.ILM.Implementation.ViewModels;

namespace PriteZo.WELVANIX.ILM.Implementation.Extensions
{
    public static class AppSettingsExtensions
    {
        public static bool IsLegacyLibrary(this IAppSettings appSettings, string libraryName, IUnityContainer PobjContainer = null)
        {
            // Pipes and commas both separate names; one legacy name makes the list legacy, e.g.
            // "CPTLIB-V002-PT | CPTLIB-V003-PT" is true.
            if (libraryName.Contains("|"))
            {
                var libNames = libraryName.Replace("|", ",").Split(',');
                foreach (var lib in libNames)
                {
                    var lib1 = lib.Trim();
                    if (String.IsNullOrEmpty(lib1)) continue;

                    if (appSettings.IsLegacyLibrary(lib1, PobjContainer))
                        return true;
                }

                return false;
            }

            var legacy = libraryName.Contains("V001-") || libraryName.Contains("V002-") || libraryName.Contains("V002.1-");
            // The manifest override applies only when a container is passed and has
            // LibrariesManifest registered.
            if (legacy && PobjContainer != null && PobjContainer.IsRegistered<LibrariesManifest>())
            {
                var libraries = PobjContainer.Resolve<LibrariesManifest>().Libraries.Select(x => x.File).ToList();
                foreach (var library in libraries)
                {
                    if (libraryName.Contains(library)) return false;
                }
            }

            // Symbolic customer library should not qualify as a legacy library
            if (libraryName.Contains("CMPLIB")) return false;

            return legacy;
        }
    }
}
