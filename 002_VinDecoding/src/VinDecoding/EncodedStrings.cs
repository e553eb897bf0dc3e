/*
 * Loads a table of strings once from an embedded resource and reads individual strings from it by
 * byte offset. The static constructor decompresses the resource into StringData. GetString then
 * reads a variable-width length prefix at the given offset, decodes that many bytes as UTF-16 and
 * returns the interned result. The runtime runs the static constructor before the first GetString
 * call.
 */
namespace VinDecoding
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Text;

    internal class EncodedStrings
    {
        internal static readonly byte[] StringData;

        static EncodedStrings()
        {
            if (StringData == null)
            {
                // The manifest resource name is kept as Base64 and converted back to UTF-8 text
                // before the lookup.
                string resourceName = "VklORGVjb2RlclZJTkRlY29kZXI=";
                byte[] nameBytes = Convert.FromBase64String(resourceName);
                resourceName = Encoding.UTF8.GetString(nameBytes, 0, nameBytes.Length);
                Stream resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
                StringData = ResourceDecompressor.Decompress(resourceStream);
            }
        }

        internal static string GetString(int offset)
        {
            int length = 0;
            // The prefix width comes from the top bits of its first byte. With the high bit clear,
            // that byte alone is the length, 0 to 127.
            if ((StringData[offset] & 128) == 0)
            {
                length = StringData[offset];
                offset++;
            }
            else if ((StringData[offset] & 64) == 0)
            {
                // With the top bits 10, two bytes form a 14-bit length; for example, 0x81 0x02
                // gives (0x01 << 8) | 0x02 = 258.
                length = ((StringData[offset] & ~128) << 8);
                length = length | StringData[offset + 1];
                offset += 2;
            }
            else
            {
                // With the top bits 11, four bytes form a 30-bit length. The length counts bytes,
                // so a string of n characters stores 2n.
                length = (StringData[offset] & ~192) << 24;
                length = length | (StringData[offset + 1] << 16);
                length = length | (StringData[offset + 2] << 8);
                length = length | StringData[offset + 3];
                offset += 4;
            }

            // A zero length returns string.Empty without touching the bytes after the prefix.
            if (length < 1) return string.Empty;
            string text = Encoding.Unicode.GetString(StringData, offset, length);
            return string.Intern(text);
        }
    }
}
