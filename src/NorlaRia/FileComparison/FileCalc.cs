/*
 * Computes summary values for the data in a HexBox: a 16-bit additive checksum over all of the
 * data or the current selection, and a size string. Both methods return a zero result when the box
 * or its byte provider is missing or empty. The checksum reads blocks of up to
 * Constants.BIG_BUFFER bytes when the provider is a DynamicFileByteProvider, and reads one byte at
 * a time otherwise.
 */
using System;
using Be.Windows.Forms;

namespace NorlaRia.FileComparison
{
    class FileCalc
    {
        /// <summary>
        /// 16-bit sum of all bytes in file.
        /// </summary>
        public static UInt16 Checksum16(HexBox hexbox, bool SelectionOnly = false)
        {
            // Each addition is cut to 16 bits, so the result is the byte total modulo 65536; for
            // example, 300 bytes of 0xFF total 76500, which gives 10964.
            UInt16 checksum = 0;

            if (hexbox == null)
                return 0;

            if ((hexbox.ByteProvider == null) || (hexbox.ByteProvider.Length == 0))
                return 0;

            DynamicFileByteProvider dfpb = hexbox.ByteProvider as DynamicFileByteProvider;

            if (dfpb != null)
            {
                Int64 chunkPos = 0;
                if (SelectionOnly)
                    chunkPos = hexbox.SelectionStart;

                Int64 chunkLen = hexbox.ByteProvider.Length;

                if (SelectionOnly)
                    chunkLen = hexbox.SelectionLength;

                if (SelectionOnly)
                {
                    // This limits the range to the end of the data; for example, start 90 and
                    // length 20 on 100 bytes of data reads only 10 bytes.
                    if (chunkPos + chunkLen > hexbox.ByteProvider.Length)
                        chunkLen = hexbox.ByteProvider.Length - chunkPos;
                }

                Int64 BufferSizeBigFile = Constants.BIG_BUFFER;

                // Each pass reads at most BIG_BUFFER bytes from chunkPos and moves both counters
                // on, so the loop ends once the whole range has been read.
                while (chunkLen > 0)
                {
                    Int64 amountToRead = BufferSizeBigFile;

                    if (amountToRead > chunkLen)
                        amountToRead = chunkLen;

                    byte[] chunk = dfpb.ReadBytes((int)chunkPos, (int)amountToRead);

                    chunkPos += amountToRead;
                    chunkLen -= amountToRead;

                    for (int i = 0; i < chunk.Length; i++)
                    {
                        checksum += chunk[i];
                    }
                }
            }
            else
            {
                if (SelectionOnly)
                {
                    for (Int64 i = 0; i < hexbox.SelectionLength; i++)
                    {
                        checksum += hexbox.ByteProvider.ReadByte( hexbox.SelectionStart + i);
                    }
                }
                else
                {   // whole file and not a dynamic file byte provider:
                    for (Int64 i = 0; i < hexbox.ByteProvider.Length ; i++)
                    {
                        checksum += hexbox.ByteProvider.ReadByte(i);
                    }
                }

            }
            return checksum;
        }

        /// <summary>
        /// Length of entire file.
        /// </summary>
        public static string Length(HexBox hexbox)
        {
            if (hexbox == null)
                return "0B";

            if ((hexbox.ByteProvider == null) || (hexbox.ByteProvider.Length == 0))
                return "0B";

            Int64 length = hexbox.ByteProvider.Length;

            // The megabyte test comes first because every exact multiple of 1 MB is also a
            // multiple of 1 KB, and anything else falls back to bytes: 2097152 gives "2MB", 3072
            // gives "3KB" and 1500 gives "1500B".
            if ((length % (1024 * 1024)) == 0)
            {
                return string.Format("{0}MB", length / (1024 * 1024));
            }
            else if ((length % (1024)) == 0)
            {
                return string.Format("{0}KB", length / (1024));
            }
            else
            {
                return string.Format("{0}B", length);
            }
        }
    }
}
