// Stand-in for the Be.Windows.Forms.HexBox library, written for this project.
// It has only the members HID_DIAG uses.
using System;
using System.Collections.Generic;
using System.IO;

namespace Be.Windows.Forms
{
    /// <summary>
    /// A byte provider that reads from an open file and keeps edits in memory until
    /// ApplyChanges writes them into the file.
    /// </summary>
    public class DynamicFileByteProvider : IByteProvider, IDisposable
    {
        private const int BlockSize = 4096;

        private readonly bool _readOnly;
        private readonly Dictionary<long, byte> _changes = new Dictionary<long, byte>();
        private readonly byte[] _block = new byte[BlockSize];
        private readonly FileStream _stream;
        private readonly long _length;
        private long _blockStart = -1;
        private int _blockLength;

        /// <summary>Opens the file for reading and writing; others may only read it.</summary>
        public DynamicFileByteProvider(string fileName)
            : this(fileName, false)
        {
        }

        /// <summary>Throws an IOException (never UnauthorizedAccessException) if the file cannot be opened.</summary>
        public DynamicFileByteProvider(string fileName, bool readOnly)
        {
            _readOnly = readOnly;
            try
            {
                _stream = readOnly
                    ? new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)
                    : new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new IOException(ex.Message, ex);
            }
            _length = _stream.Length;
        }

        public event EventHandler Changed;

        /// <summary>Taken when the file is opened; edits never change it.</summary>
        public long Length
        {
            get { return _length; }
        }

        public byte ReadByte(long index)
        {
            CheckIndex(index);
            byte value;
            if (_changes.TryGetValue(index, out value))
            {
                return value;
            }

            // Callers read one byte at a time, so reads go through a block cache.
            if (index < _blockStart || index >= _blockStart + _blockLength)
            {
                _blockStart = index - index % BlockSize;
                _stream.Position = _blockStart;
                _blockLength = 0;
                int read;
                while (_blockLength < BlockSize
                    && (read = _stream.Read(_block, _blockLength, BlockSize - _blockLength)) > 0)
                {
                    _blockLength += read;
                }
            }
            return _block[index - _blockStart];
        }

        /// <summary>Keeps the edit in memory; a read-only provider refuses it.</summary>
        public void WriteByte(long index, byte value)
        {
            if (_readOnly)
            {
                throw new NotSupportedException("The file is open read-only.");
            }
            CheckIndex(index);
            _changes[index] = value;
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public bool HasChanges()
        {
            return _changes.Count > 0;
        }

        /// <summary>Writes the pending edits into the file.</summary>
        public void ApplyChanges()
        {
            if (_changes.Count == 0)
            {
                return;
            }
            foreach (KeyValuePair<long, byte> change in _changes)
            {
                _stream.Position = change.Key;
                _stream.WriteByte(change.Value);
            }
            _stream.Flush();
            _changes.Clear();
            _blockStart = -1;
            _blockLength = 0;
        }

        public void Dispose()
        {
            _stream.Dispose();
        }

        private void CheckIndex(long index)
        {
            if (index < 0 || index >= _length)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
        }
    }
}
