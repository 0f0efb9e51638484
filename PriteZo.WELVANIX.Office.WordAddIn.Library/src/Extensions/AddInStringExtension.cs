using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Extensions
{
    /// <summary>
    /// <para>Extension <see cref="AddInStringExtension"/> of <see cref="string"/> add a folder files to list.</para>
    /// <para>Contains extensions specific to the Libraries Add In.</para>
    /// </summary>
    [UseCaseAttribute("020-020-010-030-080-050")]
    public static class AddInStringExtension
    {
        /// <summary>
        /// <para>Adds files that meet filter to <see cref="List{T}"/>&lt;<see cref="string"/>&gt;. </para>
        /// </summary>
        /// <param name="folder">The path to target folder.</param>
        /// <param name="filter">The <see cref="FileInfo" /> filter e.g. "*.xml".</param>
        /// <param name="destinationList">The destination <see cref="List{T}" />  collection.</param>
        /// <example>
        /// string theLibraryFolder = "ConfigSettings().LibraryFolder;
        /// List&lt;string&gt;(){}.AddFolderFilesToList(theLibraryFolder"*.xls");
        /// </example>
        public static void AddFolderFilesToList(this string folder,string filter, List<string> destinationList)
        {
            // Directory.GetFiles throws DirectoryNotFoundException for a missing folder. It
            // returns paths prefixed with the folder exactly as given.
            List<string> fileList = Directory.GetFiles(folder, filter).ToList();

            // The duplicate check is an exact, case-sensitive string comparison. The same file
            // spelled with different case is added twice.
            foreach (var file in fileList.Where(file => destinationList.Contains(file) == false))
            {
                destinationList.Add(file);
            }
        }

        /// <summary>
        /// <para>Returns string prior to nominated delimiter.</para>
        /// </summary>
        /// <param name="srchIn">The source <see cref="string"/>.</param>
        /// <param name="delimiter">The desired ending <see cref="string"/> prefix.</param>
        /// <returns>The <see cref="string"/>.</returns>
        public static string TextUpToDelimiter(this string srchIn, string delimiter)
        {
            // Null passes through as null.
            if (srchIn == null)
                return null;

            int pos = srchIn.IndexOf(delimiter, StringComparison.Ordinal);
            // Only a delimiter after position 0 cuts the string. "abc;def" with ";" gives "abc".
            // ";abc", a missing delimiter and an empty delimiter all return the input unchanged.
            return pos > 0 
                ? srchIn.Substring(0, pos) 
                : srchIn;
        }


        /// <summary>
        /// <para>
        /// Adds guid to a filename so unable to be overwritten.
        /// </para>
        /// <para>NOTE: Ensure file without guid if needed to be open is stripped before TryGetQueryTable as this will fail
        /// with guid str.IndexOf(".") fails and not verified prior to failure.
        /// </para>
        /// </summary>
        /// <remarks>Used for templates and filter files i.e.
        /// [InstalledFolder]\Data\StudyProgram_123d4567_d890_12g3_45f6_hij78k901l23.dotx
        /// </remarks>
        /// <param name="fullFilePath">The full file path to the file, not a directory</param>
        /// <returns>The full file path with GUID with file extension intact. MUST exist in a folder.</returns>
        public static string AddGuid(this string fullFilePath)
        {
            // Only the last dot, before the extension, gets the guid. "C:\Data\T.dotx" becomes
            // "C:\Data\T~{guid}~.dotx". The default Guid format has hyphens only, no dots or
            // tildes. A path with no dot comes back unchanged.
            int dot = fullFilePath.LastIndexOf('.');
            return dot < 0 ? fullFilePath : fullFilePath.Insert(dot, $"~{Guid.NewGuid()}~");
        }

        /// <summary>Strips the guid.</summary>
        /// <param name="fullFilePath">The full file path.</param>
        /// <returns>The path to file without guid.</returns>
        /// <example>
        /// string indesignPath = theLibraryFolder + @"\IndesignTemplate\Indesgin_Template_ExecSummaryV1_1.indd";
        /// indesignPath = indesignPath.AddGuid();
        /// </example>
        public static string StripGuid(this string fullFilePath)
        {
            // Exactly three parts means exactly one guid pair. Part 2 is ".dotx", and dropping its
            // dots then rejoining with one dot restores "C:\Data\T.dotx".
            string[] parts = fullFilePath.Split('~');
            if (parts.Length == 3)
            {
                return $"{parts[0]}.{parts[2].Replace(".", "")}";
            }
            
            // Paths with no guid, or with other tildes, split into other counts and come back
            // unchanged.
            return fullFilePath;
        }

        /// <summary>
        /// <para>Get cell text located after the '/'</para>
        /// </summary>
        /// <param name="text">A line of Excel version 2010 table text.</param>
        /// <returns>The <see cref="string"/>.</returns>
        /// <remarks>Excel splits image data by image text then '/' then post image text to ensure Excel and <see cref="Document"/>.
        /// Table functional parity.
        /// </remarks>
        public static string GetPostImageText(this string text)
        {
            // Adding 2 skips "\r/", so the result starts with the remaining "\r". If the marker is
            // absent, IndexOf gives -1 and everything after the first character is returned.
            return text.Substring(text.IndexOf("\r/\r") + 2);
        }


        /// <summary>
        /// <para>Get cell text located before the '/'</para>
        /// </summary>
        /// <param name="text">A line of Excel version 2010 table text.</param>
        /// <returns>The <see cref="string"/>.</returns>
        /// <example>
        /// Excel splits image data by image text then '/' then post image text to ensure Excel and <see cref="Document"/>.
        /// Table functional parity.
        /// </example>
        public static string GetPreImageText(this string text)
        {
            // The result keeps a trailing "\r". A missing marker makes Substring throw
            // ArgumentOutOfRangeException.
            return text.Substring(0, text.IndexOf("\r/\r")) + "\r";
        }

        /// <summary>Cleanups the XML for parse.</summary>
        /// <param name="textToClean">The text to clean.</param>
        /// <returns>The <see cref="string"/>.</returns>
        public static string CleanupXmlForParse(this string textToClean)
         {
            // Each replacement swaps one character for one character, so the length and indexes
            // are kept. Both curly double quotes become an apostrophe, and the ellipsis becomes a
            // single dot.
            return textToClean
                .Replace((char) 2, ' ')
                .Replace((char) 7, ' ')
                .Replace((char) 11, ' ')
                .Replace((char) 12, ' ')
                .Replace((char) 19, ' ')
                .Replace((char) 21, ' ')
                .Replace((char) 30, ' ')
                .Replace((char) 160, ' ')
                .Replace('–', '-')
                .Replace('—', '-')
                .Replace('‘', '\'')
                .Replace('’', '\'')
                .Replace('“', '\'')
                .Replace('”', '\'')
                .Replace('…', '.');
        }

        /// <summary>Cleans the data file. Translates Xml into <see cref="XElement"/>.</summary>
        /// <param name="dataFile">The data file.</param>
        /// <returns>The <see cref="XElement"/>.</returns>
        public static XElement CleanAndXElementParse(this string dataFile)
        {
            // XML 1.0 rejects most control characters below U+0020, so these are turned into
            // spaces before parsing, as in CleanupXmlForParse. The typographic characters handled
            // there are not replaced here.
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < dataFile.Length; i++)
            {

                if (dataFile[i] == 2) //  U+0002
                {
                    sb.Append(' ');
                    continue;
                }

                if (dataFile[i] == 7) // U+0007
                {
                    sb.Append(' ');
                    continue;
                }
                if (dataFile[i] == 11)  //  U+000B
                {
                    sb.Append(' ');
                    continue;
                }

                if (dataFile[i] == 12) //  U+000C
                {
                    sb.Append(' ');
                    continue;
                }

                if (dataFile[i] == 19) //    U+0013 field begin
                {
                    sb.Append(' ');
                    continue;
                }

                if (dataFile[i] == 21) //    U+0015 field end
                {
                    sb.Append(' ');
                    continue;
                }

                if (dataFile[i] == 30) //    U+001E
                {
                    sb.Append(' ');
                    continue;
                }

                if (dataFile[i] == 160) //   A0 non breaking character
                {
                    sb.Append(' ');
                    continue;
                }

                sb.Append(dataFile[i]);
            }

            string xmlCleaned = sb.ToString();

            try
            {
                return XElement.Parse(xmlCleaned);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// <para>Strips the filename and extension returning the directory only.</para>
        /// </summary>
        /// <param name="fullPath">The full path.</param>
        /// <returns>The directory portion of the fullpath minus the filename and extension.</returns>

        public static string JustDirectory(this string fullPath)
        {
            // FileInfo does not need the file to exist. For a root path such as "C:\", Directory
            // is null and FullName throws.
            var fi = new FileInfo(fullPath);
            return fi.Directory.FullName;
        }
    }
}
