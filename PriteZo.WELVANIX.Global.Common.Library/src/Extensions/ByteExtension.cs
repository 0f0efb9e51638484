/*
 * Scans byte arrays for tag sequences, given as raw bytes or as UTF-8 strings, and cuts out the
 * content around them. It also converts between strings, UTF-8 bytes, Base64 and files. Every
 * scanner walks the array one offset at a time through StartsWith, which checks bounds and then
 * compares the tag at that offset. The NoTags variants stop at the first end tag after a start tag
 * and return only the inner bytes, while the other two scan to the end and keep both tags. Each
 * scanner returns null when it finds no start tag, or no end tag after one.
 */
using System;
using System.Linq;
using System.Text;


namespace PriteZo.WELVANIX.Global.Common.Library.Extensions
{
    public static class ByteExtension
    {
        public static byte[] GetContentBetweenNoTags(this byte[] memArray, byte[] startTag, string endTag)
        {
            int startIndx = -1;
            int endIndx = -1;
            for (int i = 0; i < memArray.Length; ++i)
            {
                // A later start tag seen before any end tag moves the start, so for <a><a>x</a>
                // the content begins after the second <a> and is just x.
                if (memArray.StartsWith(startTag, i))
                {
                    startIndx = i + startTag.Length;
                }
                if (startIndx > -1 && memArray.StartsWith(endTag, i))
                {
                    endIndx = i;
                    break;
                }
            }
            if (startIndx > -1 && endIndx > -1)
            {
                var size = endIndx - startIndx;
                byte[] outBytes = new byte[size];
                Buffer.BlockCopy(memArray, startIndx, outBytes, 0, size);
                return outBytes;
            }
            return null;
        }

        public static byte[] GetContentStartsWith(this byte[] memArray, byte[] startTag, string endTag)
        {
            var startIndx = -1;
            var endIndx = -1;
            for (var i = 0; i < memArray.Length; ++i)
            {
                // The loop never breaks, so the last start tag and the last end tag found after
                // the first start tag define the range.
                if (memArray.StartsWith(startTag, i))
                {
                    startIndx = i;
                }
                if (startIndx > -1 && memArray.StartsWith(endTag, i))
                {
                    endIndx = i + endTag.Length;
                }
            }
            // Both tags stay in the result: for <a>x</a> with end tag </a>, startIndx is 0 and
            // endIndx is 4 plus 4, so all 8 bytes are copied.
            if (startIndx > -1 && endIndx > -1)
            {
                var outBytes = new byte[endIndx - startIndx];
                Buffer.BlockCopy(memArray, startIndx, outBytes, 0, endIndx - startIndx);
                return outBytes;
            }
            return null;
        }

        public static byte[] GetContentBetweenNoTags(this byte[] memArray, string startTag, string endTag)
        {
            int startIndx = -1;
            int endIndx = -1;
            for (int i = 0; i < memArray.Length; ++i)
            {
                if (memArray.StartsWith(startTag, i))
                {
                    startIndx = i + startTag.Length;
                }
                if (startIndx > -1 && memArray.StartsWith(endTag, i))
                {
                    endIndx = i;
                    break;
                }
            }
            if (startIndx > -1 && endIndx > -1)
            {
                // Scanning stops at the first end tag after a start tag, and the result leaves
                // out both tags. For "<a>x</a>", startIndx is 3 and endIndx is 4, so one byte
                // is copied.
                var size = endIndx - startIndx;

                byte[] outBytes = new byte[size];
                Buffer.BlockCopy(memArray, startIndx, outBytes, 0, size);
                return outBytes;
            }
            return null;
        }

        public static byte[] GetContentBetweenTags(this byte[] memArray, string startTag, string endTag)
        {
            var startIndx = -1;
            var endIndx = -1;
            for (var i = 0; i < memArray.Length; ++i)
            {
                if (memArray.StartsWith(startTag, i))
                {
                    startIndx = i;
                }
                if (startIndx > -1 && memArray.StartsWith(endTag, i))
                {
                    // As in GetContentStartsWith, the range runs to the end of the last end tag
                    // found.
                    endIndx = i + endTag.Length;
                }
            }
            if (startIndx > -1 && endIndx > -1)
            {
                var outBytes = new byte[endIndx - startIndx];
                Buffer.BlockCopy(memArray, startIndx, outBytes, 0, endIndx - startIndx);
                return outBytes;
            }
            return null;
        }

        public static string Base64Decode(this string decodeString)
        {
            // Base64 text is decoded to bytes, which are then read as UTF-8, so SGk= becomes Hi.
            return Convert.FromBase64String(decodeString).Utf8ByteArrayToString();
        }

        public static string Utf8ByteArrayToString(this byte[] characters)
        {
            // Null input yields an empty string instead of throwing.
            if (characters == null)
            {
                return "";
            }
            var encoding = new UTF8Encoding();
            return encoding.GetString(characters, 0, characters.Length);
        }


        public static byte[] StringToUtf8ByteArray(this String byteString)
        {
            var encoding = new UTF8Encoding();
            return encoding.GetBytes(byteString);
        }


        public static void CreateFile(this byte[] byteStream, string filename)
        {
            // OpenOrCreate opens an existing file or creates a new one, and writing starts at
            // offset zero.
            using (var fs = new System.IO.FileStream(filename, System.IO.FileMode.OpenOrCreate))
            {
                fs.Write(byteStream, 0, byteStream.Length);
            }
        }

        public static bool StartsWith(this byte[] content, string srchFor, int offset = 0)
        {
            // The tag is encoded to UTF-8 again on every call, and the scanners make that call
            // once per offset.
            var srchForBytes = srchFor.StringToUtf8ByteArray();
            return content.StartsWith(srchForBytes, offset);
        }

        public static bool StartsWith(this byte[] content, byte[] srchForBytes, int offset = 0)
        {
            // If too few bytes are left after offset there is no match, and this also keeps the
            // comparisons below inside the array.
            if ((offset + srchForBytes.Length) > content.Length) return false;

            // Testing the first one or two bytes first avoids copying a slice at most offsets; a
            // one-byte tag skips the second-byte test.
            if (content[offset] == srchForBytes[0] && (srchForBytes.Length < 2 || content[offset + 1] == srchForBytes[1]))
            {
                var cmpBytes = new byte[srchForBytes.Length];
                Buffer.BlockCopy(content, offset, cmpBytes, 0, srchForBytes.Length);
                return cmpBytes.SequenceEqual(srchForBytes);
            }
            return false;
        }
    }
}
