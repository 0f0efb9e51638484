/*
 * Reads a whole stream into a string or a byte array. A null stream yields an empty string for
 * text.
 */
using System.IO;

namespace PriteZo.WELVANIX.Global.Common.Library.Extensions
{
    public static class StreamExtension
    {
        public static string ReadAsText(this Stream stream)
        {
            if (stream == null)
                return "";
            // *** Always close streams ***
            using (var reader = new StreamReader(stream))
            {
                string fileText = reader.ReadToEnd();
                stream.Close();
                return fileText;
            }
        }
        public static byte[] ReadAsByteArray(this Stream sourceStream, bool isCloseStream = true)
        {
            using (var ms = new MemoryStream())
            {
                sourceStream.CopyTo(ms);
                // With isCloseStream false the caller keeps the source open. The bytes are copied
                // from the stream's current position to its end.
                if (isCloseStream) sourceStream.Close();
                return ms.ToArray();
            }
        }
    }
}
