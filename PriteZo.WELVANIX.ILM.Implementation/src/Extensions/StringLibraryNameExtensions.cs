/*
 * Reads parts of dash-separated library names such as "CPTLIB-V003-PT", where the second segment
 * is the version and the third the library type.
 */
using System;

namespace PriteZo.WELVANIX.ILM.Implementation.Extensions
{
    public static class StringLibraryNameExtensions
    {
        public static string GetLibraryType(this string libraryName)
        {
            //CPTLIB-[Version],A30-70,[PT,TA,SC,MD]-[Version][WI-Protocol-4.0;CR-Protocol-4.0]
            //CPTLIB-[Version], A30 - 70,[PT, TA, SC, MD]-[ Nxx - nn ]
            //CMPLIB - [Version], [ Namespace], [PT, TA, SC, MD]– [Nxx - nn]
            var splitLibraryName = libraryName.Split('-');
            // Fewer than three segments returns the whole name, so "CPTLIB-V003" comes back
            // unchanged.
            return splitLibraryName.Length < 3 ? libraryName : splitLibraryName[2];
        }

        public static bool IsLibrary(this string libraryName, string libAbbrev)
        {
            // Null names, names not starting with CPTLIB or CMPLIB, and names with fewer than
            // three segments match any abbreviation; libAbbrev is compared as given, so it must be
            // upper case.
            if (libraryName == null || (!libraryName.StartsWith("CPTLIB") && !libraryName.StartsWith("CMPLIB"))) return true;
            var splitLibraryName = libraryName.Split('-');
            return (splitLibraryName.Length < 3) || splitLibraryName[2].ToUpper().Equals(libAbbrev);
        }

        public static bool IsPtLibrary(this string libraryName)
        {
            return libraryName.IsLibrary("PT");
        }

        public static bool IsTaLibrary(this string libraryName)
        {
            return libraryName.IsLibrary("TA");
        }

        public static bool IsVersion(this string libraryName, string version)
        {
            if (libraryName == null || (!libraryName.StartsWith("CPTLIB") && !libraryName.StartsWith("CMPLIB"))) return false;
            var splitLibraryName = libraryName.Split('-');
            // Prefix match on the upper-cased second segment: "CPTLIB-v4.0-PT" with version "V4"
            // is true; null or unprefixed names match no version.
            return (splitLibraryName.Length >= 2) && splitLibraryName[1].ToUpper().StartsWith(version);
        }
    }
}
