namespace VinDecoding
{
    using System.IO;

    /// <summary>
    /// Stand-in for the reader of this part's hidden string table. The table is not in this
    /// source and is not decoded here: whatever the stream holds, this hands back a blank table,
    /// all zero bytes, so EncodedStrings.GetString returns an empty string for every offset.
    /// </summary>
    internal static class ResourceDecompressor
    {
        // One byte past the highest offset the code reads (17406).
        private const int BlankTableLength = 17407;

        internal static byte[] Decompress(Stream stream)
        {
            return new byte[BlankTableLength];
        }
    }
}
