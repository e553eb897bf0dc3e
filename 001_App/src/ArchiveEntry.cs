using System.Collections.Generic;

namespace App
{
    /// <summary>
    /// One hex image as ArchiveEditor reads it: its address blocks, image size and header fields.
    /// </summary>
    public sealed class ArchiveEntry
    {
        public bool IsPrimary { get; set; }
        public int ImageSize { get; set; }
        /// <summary>
        /// The bytes of each base address, keyed by that address.
        /// </summary>
        public Dictionary<int, byte[]> Blocks { get; } = new Dictionary<int, byte[]>();
        public string FilePath { get; set; }
        public string Identifier { get; set; }
        public string Description { get; set; }
        public string Version { get; set; }
        public string Release { get; set; }
        public string Name { get; set; }
        public string Created { get; set; }
        public string Variant { get; set; }
        public string Title { get; set; }
        public string Comment { get; set; }
        public string DataChecksum { get; set; }
    }
}
