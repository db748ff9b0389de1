// Stand-in for the Be.Windows.Forms.HexBox library, written for this project.
// It has only the members HID_DIAG uses.
using System;

namespace Be.Windows.Forms
{
    /// <summary>The bytes a HexBox shows and edits.</summary>
    public interface IByteProvider
    {
        /// <summary>Raised after a byte has been changed.</summary>
        event EventHandler Changed;

        long Length { get; }

        byte ReadByte(long index);

        void WriteByte(long index, byte value);

        /// <summary>True while there are edits that ApplyChanges has not yet taken in.</summary>
        bool HasChanges();

        void ApplyChanges();
    }
}
