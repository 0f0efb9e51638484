using System.IO;

namespace Peltavan.Global.Common.Streams
{
    /// <summary>
    /// Copies a stream (such as an embedded resource) to a file.
    /// </summary>
    public class CopyStream
    {
        /// <summary>
        /// Writes the whole stream to dest, replacing the file; false when there is no stream.
        /// </summary>
        public bool CopyStreamToFile(Stream source, string dest)
        {
            if (source == null) return false;
            using (source)
            using (var target = File.Create(dest))
            {
                source.CopyTo(target);
            }
            return true;
        }
    }
}
