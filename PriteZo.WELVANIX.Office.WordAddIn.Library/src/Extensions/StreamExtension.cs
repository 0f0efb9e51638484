using System.Diagnostics.CodeAnalysis;
using System.IO;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Extensions
{
    /// <summary>
    /// <para>Extension <see cref="StreamExtension" /> of <see cref="string" /> reads a file's content as text.</para>
    /// <para>Contains extensions specific to the Libraries Add In.</para>
    /// </summary>
    [UseCaseAttribute("020-020-010-030-080-040")]
    public static class StreamExtension
    {
        /// <summary>
        /// <para>Gets the file stream buffer as string.</para>
        /// </summary>
        /// <param name="filename">The <see cref="string" /> filename.</param>
        /// <returns>The <see cref="string"/>.</returns>
        public static string GetContentAsText(this string filename)
        {
	        // File.Open opens for reading only and shares read and write access with others. It
	        // throws if the file is missing. The stream is closed after
	        // reading.
	        using (var stream = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
	        {
		        return stream.ReadAsText();
	        }
        }

    }
}
