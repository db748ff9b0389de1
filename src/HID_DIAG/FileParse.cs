/*
 * Converts between Intel HEX text lines and a flat byte list, in both directions. Both static
 * methods append to the caller's lists passed by ref and do not clear them first. HexToBin reads
 * one record from each line that starts with ':'. It keeps a running base address from record
 * types 02 and 04, and it collects data bytes. BinToHex writes 16-byte data records, puts a type
 * 04 record in front of each 64 KiB block, and ends with an end-of-file record. The two methods
 * share no state.
 */
using System.Collections.Generic;
using System;
using System.Linq;

namespace HID_DIAG
{
    class FileParse
    {
        /// <summary>
        /// Converts Intel HEX lines into raw bytes appended to byteList. Lines that do not start
        /// with ':' are ignored. Data bytes are appended in file order, and the address field does
        /// not place them. This method returns false at the first line that cannot be parsed.
        /// </summary>
        public static bool HexToBin(ref List<string> textList, ref List<byte> byteList)
        {
            // index counts the characters consumed from the start of the record, so j + index is
            // the position of the next field.
            int index = 0;
            byte length = 0;
            uint address = 0;
            // zeroAddress persists across lines and holds the base set by the last type 02 or 04
            // record. Between the two switches of one line, it briefly holds the record type as a
            // marker instead.
            uint zeroAddress = 0;
            byte recordType = 0;

            byte[] tmpByte;
            for (int i = 0; i < textList.Count; i++)
            {
                index = 0;
                length = 0;
                recordType = 0;

                // Only one record per line is read. At j = 0 the record is processed, the next
                // character is a hex digit rather than ':', and the loop breaks. An empty line
                // never enters the loop.
                for (int j = 0; j < textList[i].Length; j++)
                {
                    if (!textList[i][j].Equals(':')) break;

                    // Skips the ':'. With j = 0, the length sits at characters 1–2, the address at
                    // 3–6, the type at 7–8 and the data from 9 onward.
                    index++;
                    

                    // Any parse error or short line fails the whole file. Bytes read before the
                    // error have not been added yet.
                    try
                    {
                        length = byte.Parse(textList[i].Substring(j + index, 2), System.Globalization.NumberStyles.HexNumber);
                        index += 2;
                        address = uint.Parse(textList[i].Substring(j + index, 4), System.Globalization.NumberStyles.HexNumber);
                        index += 4;
                        address += zeroAddress;

                        recordType = byte.Parse(textList[i].Substring(j + index, 2), System.Globalization.NumberStyles.HexNumber);
                        index += 2;

                        // Types 02 to 05 copy their own type code into zeroAddress so that the
                        // second switch can act after the data is parsed. Types 00 and 01 leave
                        // the base unchanged.
                        switch (recordType)
                        {
                            case 0x02:
                                zeroAddress = 0x02; 
                            break;

                            case 0x03:
                                zeroAddress = 0x03; 
                            break;

                            case 0x04:
                                zeroAddress = 0x04; 
                            break;

                            case 0x05:
                                zeroAddress = 0x05; 
                            break;
                            case 0x00:
                            break;

                            case 0x01:
                            break;
                        }


                        // Data bytes are parsed for every record type, so a malformed
                        // extended-address record still fails the file.
                        tmpByte = new byte[length];
                        for (int x = 0; x < length; x++)
                        {
                            tmpByte[x] = byte.Parse(textList[i].Substring(j + index, 2), System.Globalization.NumberStyles.HexNumber);
                            index += 2;
                        }


                        // Bases computed below are multiples of 16, so they never equal the marker
                        // values 2 or 4.
                        switch (zeroAddress)
                        {
                            case 0x02:
                                // Re-reads the data field from character 9 as one number. For
                                // ':020000021000EC' that field is 0x1000, which gives a base of
                                // 0x1000 * 16 = 65536.
                                zeroAddress = uint.Parse(textList[i].Substring(j + 9, length * 2), System.Globalization.NumberStyles.HexNumber);
                                zeroAddress = zeroAddress * 16;
                                length = 0x00;
                                recordType = 0x00;
                            break;

                            case 0x04:
                                // For ':020000040001F9' the field is 0x0001, which gives a base of
                                // 1 * 65536 = 65536.
                                zeroAddress = uint.Parse(textList[i].Substring(j + 9, length * 2), System.Globalization.NumberStyles.HexNumber);
                                zeroAddress = zeroAddress * 65536;
                                
                                length = 0x00;
                                recordType = 0x00;
                            break;

                            case 0x03:
                            break;

                            case 0x05:
                            break;

                            default:
                                // A type 00 record appends its bytes. A type 01 record has length
                                // 0 and appends nothing.
                                byteList.AddRange(tmpByte);
                            break;
                        }
                    }
                    catch
                    {
                        // Bytes appended from earlier lines stay in byteList when this returns
                        // false.
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Appends byteList as Intel HEX lines to textList, each line ending in "\r\n", and leaves
        /// byteList unchanged. The only return is true.
        /// </summary>
        public static bool BinToHex(ref List<string> textList, ref List<byte> byteList)
        {
            byte recordType = 0;
            // extendedAddress is a flag: it is 1 right after a type 04 record, so the same x does
            // not trigger another one, and the next data record resets it to 0.
            byte extendedAddress = 0;
            // A UInt16 wraps from 0xFFFF to 0 exactly when x reaches a multiple of 65536, matching
            // the new upper address written by the type 04 record.
            UInt16 address = 0;
            UInt16 extendedAddrCounter = 0;

            string tmpString = "";
            byte checksum = 0;

            // x has no step here; the data record loop advances it by one for each byte written.
            for (int x = 0; x < byteList.Count; )
            {
                // At x = 0, 65536, 131072 and so on, a type 04 record is written first. The data
                // record for that x follows on the next pass.
                if ((x % 65536) == 0 && extendedAddress == 0) recordType = 0x04;
                tmpString = ":";

                switch (recordType)
                {
                    case 0x00:
                        extendedAddress = 0x00;

                        // The length field counts the bytes this record really holds: 16, or
                        // fewer in the last record.
                        tmpString += Math.Min(16, byteList.Count - x).ToString("X2");

                        tmpString += address.ToString("X4");
                        tmpString += "00";

                        try
                        {
                            // Always tries 16 bytes. Past the end, ElementAt throws and the empty
                            // catch ends the record there. For example, with 20 bytes the second
                            // record holds 4. x then equals byteList.Count, which stops the outer
                            // loop.
                            Byte[] tmp = new Byte[16];
                            for (int j = 0; j < 16; j++)
                            {
                                tmp[j] = byteList.ElementAt(x);
                                x++;
                                address++;
                                tmpString += tmp[j].ToString("X2");
                            }
                        }
                        catch
                        {
                        }
                    break;

                    case 0x04:
                        tmpString += "02";
                        tmpString += "0000";
                        tmpString += "04";

                        // This is the upper 16 bits of the address, so the first line is
                        // ':020000040000FA' and the block at 65536 gets 0001.
                        tmpString += extendedAddrCounter.ToString("X4");

                        extendedAddrCounter++;

                        extendedAddress = 0x01;
                        recordType = 0x00;
                    break;
                }

                // Sums each hex pair after ':' in byte arithmetic, which wraps modulo 256, and
                // then takes the two's complement. For the first line the sum is 02 + 04 = 6, ~6
                // is 0xF9, and adding 1 gives 0xFA.
                for (int i = 1; i < tmpString.Length - 1; i += 2)
                {
                    checksum += byte.Parse(tmpString.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                }
                checksum = (byte)~checksum;
                checksum = (byte)(checksum + 0x01);

                tmpString += checksum.ToString("X2");
                // Reset so the next line's sum starts from zero.
                checksum = 0;
                tmpString += "\r\n";
                textList.Add(tmpString);
            }

            // The end-of-file record is written even when byteList is empty, in which case it is
            // the only line.
            textList.Add(":00000001FF\r\n");
            return true;

        }
    }
}
