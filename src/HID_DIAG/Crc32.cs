using Be.Windows.Forms;

namespace HID_DIAG
{
    /// <summary>
    /// The standard CRC-32 (reflected polynomial 0xEDB88320, start and final XOR 0xFFFFFFFF) of the
    /// buffer, as the status bar shows it. The bytes "123456789" give CBF43926.
    /// </summary>
    class Crc32
    {
        static readonly uint[] _table = CreateTable();

        static uint[] CreateTable()
        {
            uint[] table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                table[n] = c;
            }
            return table;
        }

        /// <summary>
        /// Returns "CRC32: 0x" and the 8 hex digits of the whole buffer's checksum.
        /// </summary>
        public static string hashCrc32(ref HexBox hexBox)
        {
            IByteProvider provider = hexBox.ByteProvider;
            uint crc = 0xFFFFFFFF;
            for (long i = 0; i < provider.Length; i++)
                crc = _table[(crc ^ provider.ReadByte(i)) & 0xFF] ^ (crc >> 8);
            return "CRC32: 0x" + (~crc).ToString("X8");
        }
    }
}
