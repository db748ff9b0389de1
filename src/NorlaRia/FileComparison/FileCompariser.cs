/*
 * Compares the contents of two HexBoxes byte by byte over the length of the shorter one. It
 * returns a 16-bit additive checksum of each compared range and marks each run of differing bytes
 * as a selection in both boxes. Compare drives the scan, reading in blocks when both providers are
 * DynamicFileByteProvider and one byte at a time otherwise, while DoByteCheck handles each byte
 * pair. The bounds of the open mismatch run live in two locals passed by reference, where -1 means
 * no run is open.
 */
using System;
using Be.Windows.Forms;

namespace NorlaRia.FileComparison
{
    class FileCompariser
    {
        public static void Compare(HexBox hexbox1, HexBox hexbox2,
            out UInt16 checksum1, out UInt16 checksum2)
        {
            checksum1 = 0;
            checksum2 = 0;

            // Bytes past the end of the shorter data are neither summed nor compared.
            Int64 compareLength = hexbox1.ByteProvider.Length;

            if (hexbox2.ByteProvider.Length < compareLength)
                compareLength = hexbox2.ByteProvider.Length;

            Int64 startSel = -1;
            Int64 endSel = -1;

            DynamicFileByteProvider df1 = hexbox1.ByteProvider as DynamicFileByteProvider;
            DynamicFileByteProvider df2 = hexbox2.ByteProvider as DynamicFileByteProvider;

            if ((df1 != null) && (df2 != null)) // big file optimisation:
            {
                int startPos = 0;
                int bytesToRead = (int)compareLength;

                int BufferSizeBigFile = Constants.BIG_BUFFER;

                while (bytesToRead > 0)
                {
                    int amountToRead = BufferSizeBigFile;

                    if (amountToRead > bytesToRead)
                        amountToRead = bytesToRead;

                    // Both reads use the same offset, so chunk1[i] and chunk2[i] hold the bytes at
                    // absolute position startPos + i.
                    byte[] chunk1 = df1.ReadBytes(startPos, amountToRead);
                    byte[] chunk2 = df2.ReadBytes(startPos, amountToRead);

                    for (int i = 0; i < chunk1.Length; i++)
                    {
                        DoByteCheck(chunk1[i], chunk2[i], ref checksum1, ref checksum2,
                            i + startPos, ref startSel, ref endSel, compareLength, hexbox1, hexbox2);
                    }

                    startPos += amountToRead;
                    bytesToRead -= amountToRead;
                }
            }
            else  // not the big file optimisation 
            {
                for (int i = 0; i < compareLength; i++)
                {
                    DoByteCheck(hexbox1.ByteProvider.ReadByte(i), hexbox2.ByteProvider.ReadByte(i), ref checksum1, ref checksum2,
                        (int)i, ref startSel, ref endSel, compareLength, hexbox1, hexbox2);
                }
            }
        }

        static void DoByteCheck(byte a, byte b,
             ref UInt16 chksum1,
             ref UInt16 chksum2,
             int indexInHexBox,
             ref Int64 startSel, ref Int64 endSel,
             Int64 compareLength,
             HexBox hexbox1, HexBox hexbox2)
        {
            chksum1 += a;
            chksum2 += b;

            if (a != b)
            {
                // A differing byte either extends the open run by one or starts a new run here;
                // because indices arrive in ascending order, endSel stays equal to the latest
                // differing index.
                if (startSel >= 0 && endSel >= 0)
                {
                    endSel++;
                }
                else
                {
                    startSel = indexInHexBox;
                    endSel = indexInHexBox;
                }
                // A run still open at the last compared index has no later matching byte to close
                // it, so it is added here.
                if (indexInHexBox == (compareLength) - 1)
                {
                    hexbox1.MultiSelection.AddSelection(startSel, endSel);

                    hexbox2.MultiSelection.AddSelection(startSel, endSel);
                }
            }
            else
            {
                // A matching byte closes any open run; for example, differences at 3, 4 and 5
                // followed by a match at 6 add selection (3, 5) to both boxes and then reset the
                // bounds to -1.
                if (startSel >= 0 && endSel >= 0)
                {
                    hexbox1.MultiSelection.AddSelection(startSel, endSel);

                    hexbox2.MultiSelection.AddSelection(startSel, endSel);
                }
                startSel = -1;
                endSel = -1;
            }
        }
    }
}
