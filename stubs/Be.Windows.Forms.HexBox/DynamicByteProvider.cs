// Stand-in for the Be.Windows.Forms.HexBox library, written for this project.
// It has only the members HID_DIAG uses.
using System;
using System.Collections.Generic;

namespace Be.Windows.Forms
{
    /// <summary>A byte provider that holds its bytes in memory.</summary>
    public class DynamicByteProvider : IByteProvider
    {
        private readonly List<byte> _bytes;
        private bool _hasChanges;

        public DynamicByteProvider(byte[] data)
        {
            _bytes = new List<byte>(data);
        }

        /// <summary>
        /// Copies the list, so that HID_DIAG clearing and refilling its receive buffer later does
        /// not change the provider.
        /// </summary>
        public DynamicByteProvider(List<byte> bytes)
        {
            _bytes = new List<byte>(bytes);
        }

        public event EventHandler Changed;

        public long Length
        {
            get { return _bytes.Count; }
        }

        public byte ReadByte(long index)
        {
            return _bytes[checked((int)index)];
        }

        public void WriteByte(long index, byte value)
        {
            _bytes[checked((int)index)] = value;
            _hasChanges = true;
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public bool HasChanges()
        {
            return _hasChanges;
        }

        /// <summary>The bytes already live in memory, so this only clears the changes mark.</summary>
        public void ApplyChanges()
        {
            _hasChanges = false;
        }
    }
}
