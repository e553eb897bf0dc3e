// Stand-in for the byte providers of an outside hex-editor control library that no package
// registry serves: own code, with only the members this program calls.
using System;
using System.Collections.Generic;
using System.IO;

namespace Be.Windows.Forms
{
    /// <summary>
    /// The bytes a HexBox shows and edits.
    /// </summary>
    public interface IByteProvider
    {
        long Length { get; }

        byte ReadByte(long index);

        void WriteByte(long index, byte value);

        bool HasChanges();
    }

    /// <summary>
    /// A file's bytes, read from the file as they are needed. Written bytes are held in memory
    /// until ApplyChanges writes them to the file.
    /// </summary>
    public sealed class DynamicFileByteProvider : IByteProvider, IDisposable
    {
        private readonly FileStream stream;
        private readonly Dictionary<long, byte> changes = new Dictionary<long, byte>();

        /// <summary>
        /// Opens the file for reading and writing; throws IOException where it can't.
        /// </summary>
        public DynamicFileByteProvider(string fileName) : this(fileName, false)
        {
        }

        public DynamicFileByteProvider(string fileName, bool readOnly)
        {
            ReadOnly = readOnly;
            try
            {
                stream = readOnly
                    ? File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)
                    : File.Open(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
            }
            catch (UnauthorizedAccessException e)
            {
                // Callers fall back to a read-only open on IOException.
                throw new IOException(e.Message, e);
            }
        }

        public bool ReadOnly { get; }

        public event EventHandler Changed;

        /// <summary>
        /// Bytes are only overwritten here, never inserted or deleted, so this never fires.
        /// </summary>
        public event EventHandler LengthChanged { add { } remove { } }

        public long Length => stream.Length;

        public byte ReadByte(long index)
        {
            if (changes.TryGetValue(index, out byte value))
                return value;

            stream.Position = index;
            return (byte)stream.ReadByte();
        }

        public void WriteByte(long index, byte value)
        {
            changes[index] = value;
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public bool HasChanges() => changes.Count > 0;

        /// <summary>
        /// Writes the changed bytes to the file.
        /// </summary>
        public void ApplyChanges()
        {
            foreach (KeyValuePair<long, byte> change in changes)
            {
                stream.Position = change.Key;
                stream.WriteByte(change.Value);
            }
            stream.Flush();
            changes.Clear();
        }

        public void Dispose() => stream.Dispose();
    }

    /// <summary>
    /// What HexBox.Find looks for.
    /// </summary>
    public sealed class FindOptions
    {
        public byte[] Hex { get; set; }
    }
}
