/*
 * Static helpers for formatting byte counts for display, converting between byte arrays, numbers
 * and hex strings, comparing the saved settings version with the current one, and checking hex
 * characters, free RAM and free disk space. Nearly every method stands alone and shares no state.
 * The exception is the nested Unsafe class, which builds its fill delegate once in its static
 * constructor before its first use.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using NorlaRia.Properties;
using System.Globalization;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using System.Linq;
using System.Collections.Generic;
using Microsoft.VisualBasic.Devices;

namespace NorlaRia
{
    static class Util
    {
        /// <summary>
        /// A unit is used only when the size is an exact multiple of 1024; any other size stays in
        /// plain bytes. For example, 2048 gives "2 KB", 1572864 gives "1.5 MB" and 1500 gives "1500
        /// Bytes". Zero and negative sizes fall into the first branch and print as bytes.
        /// </summary>
        public static string GetDisplayBytes(long size)
        {
            long KBRATIO = 1024, MBRATIO = KBRATIO * KBRATIO;
            bool isMod1024 = false;

            if ((size % 1024) == 0)
            {
                isMod1024 = true;
            }

            string resultStr;

            if (size < KBRATIO)
            {
                resultStr = string.Format("{0} {1}", size, "Bytes");
            }
            else if (size < MBRATIO)
            {
                if(isMod1024 == true)
                {
                    resultStr = string.Format("{0} {1}", ConvertToOneDigit(size, KBRATIO), "KB");
                }
                else
                {
                    resultStr = string.Format("{0} {1}", size, "Bytes");
                }
            }
            else
            {
                if (isMod1024 == true)
                {
                    resultStr = string.Format("{0} {1}", ConvertToOneDigit(size, MBRATIO), "MB");
                }
                else
                {
                    resultStr = string.Format("{0} {1}", size, "Bytes");
                }
            }

            return resultStr;
        }

        private static string ConvertBytesDisplay(long size)
        {
            return size.ToString("###,###,###,###,###", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The "0.#" format keeps at most one decimal digit, so 1572864 / 1048576 = 1.5 prints as
        /// "1.5" and 2048 / 1024 prints as "2". The decimal separator follows the current culture.
        /// </summary>
        private static string ConvertToOneDigit(long size, long quan)
        {
            return ((double)size / (double)quan).ToString("0.#", CultureInfo.CurrentCulture);
        }

        #region RevelDataConverterHelpers
        /// <summary>
        /// Byte order in these helpers follows BitConverter, which means the machine's endianness.
        /// Because startPos is a byte, offsets can only be 0 to 255. A buffer too short for the
        /// value makes the call throw.
        /// </summary>
        public static float ConvertByteArrayToFloat(byte[] buf, byte startPos)
        {
            return BitConverter.ToSingle(buf, startPos);
        }
        /// <summary>
        /// Overwrites the four bytes from startPos to startPos+3 in place. The array is never
        /// resized, so the caller must leave room for all four bytes.
        /// </summary>
        public static void ConvertFloatToByteArray(float input, ref byte[] buf, byte startPos)
        {
            byte[] uints = BitConverter.GetBytes(input);
            buf[startPos] = uints[0];
            buf[startPos + 1] = uints[1];
            buf[startPos + 2] = uints[2];
            buf[startPos + 3] = uints[3];
        }
        public static ushort ConvertByteArrayToUInt16(byte[] buf, byte startPos)
        {
            return BitConverter.ToUInt16(buf, startPos);
        }
        /// <summary>
        /// Gives uppercase pairs with no separator, so {0x0A, 0xFF} becomes "0AFF".
        /// </summary>
        public static string ConvertByteArrayToHexString(byte[] buf)
        {
            return BitConverter.ToString(buf).Replace("-", "");
        }
        public static void ConvertUInt16ToByteArray(ushort input, ref byte[] buf, byte startPos)
        {
            byte[] uints = BitConverter.GetBytes(input);
            buf[startPos] = uints[0];
            buf[startPos + 1] = uints[1];
        }
        public static uint ConvertByteArrayToUInt32(byte[] buf, byte startPos)
        {
            return BitConverter.ToUInt32(buf, startPos);
        }
        public static void ConvertUInt32ToByteArray(uint input, ref byte[] buf, byte startPos)
        {
            byte[] uints = BitConverter.GetBytes(input);
            buf[startPos] = uints[0];
            buf[startPos + 1] = uints[1];
            buf[startPos + 2] = uints[2];
            buf[startPos + 3] = uints[3];
        }
        public static ulong ConvertByteArrayToUInt64(byte[] buf, byte startPos)
        {
            return BitConverter.ToUInt64(buf, startPos);
        }
        public static void ConvertUInt64ToByteArray(ulong input, ref byte[] buf, byte startPos)
        {
            byte[] ulongs = BitConverter.GetBytes(input);
            buf[startPos] = ulongs[0];
            buf[startPos + 1] = ulongs[1];
            buf[startPos + 2] = ulongs[2];
            buf[startPos + 3] = ulongs[3];
            buf[startPos + 4] = ulongs[4];
            buf[startPos + 5] = ulongs[5];
            buf[startPos + 6] = ulongs[6];
            buf[startPos + 7] = ulongs[7];
        }
        public static byte ConvertHexStringToByte(string hex)
        {
            // The string is uppercased first so that a "0x" prefix matches the "0X" replace. Every
            // "0X" in the string is removed, not just a leading one, and "0xff" parses to 255.
            hex = hex.ToUpper();
            hex = hex.Replace("0X", "");
            return Convert.ToByte(hex, 16);
        }
        public static byte[] ConvertHexStringToByteArray(string hex)
        {
            hex = hex.ToUpper();
            hex = hex.Replace("0X", "");

            // Reads two characters per byte, so "0x0AFF" gives {0x0A, 0xFF} and an empty string
            // gives an empty array. With an odd length, the last Substring call runs past the end
            // and throws.
            int NumberChars = hex.Length;
            byte[] bytes = new byte[NumberChars / 2];
            for (int i = 0; i < NumberChars; i += 2)
                bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            return bytes;
        }
        public static UInt64 ConvertHexStringToUInt64(string hex)
        {
            hex = hex.ToUpper();
            hex = hex.Replace("0X", "");
            return Convert.ToUInt64(hex, 16);
        }
        #endregion

        #region Setting

        public static bool SettingsCompatibility()
        {
            // Any exception thrown while reading the stored setting is treated as a version
            // mismatch.
            try
            {
                if (Settings.Default.SoftwareVersion == Constants.softwareVersion)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }

        }

        #endregion

        /// <summary>
        /// An empty sequence returns true. Only ASCII 0-9, a-f and A-F pass, so a "0x" prefix fails
        /// on the 'x'.
        /// </summary>
        public static bool IsHex(IEnumerable<char> chars)
        {
            bool isHex;
            foreach (char c in chars)
            {
                isHex = ((c >= '0' && c <= '9') ||
                         (c >= 'a' && c <= 'f') ||
                         (c >= 'A' && c <= 'F'));

                if (!isHex)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true if the requested amount of physical memory is available
        /// </summary>
        /// <param name="requiredMemoryInBytes">Memory required in bytes</param>
        /// <returns>bool if requested memory is available</returns>
        public static bool IsRamMemoryAvailable(ulong requiredMemoryInBytes)
        {
            ComputerInfo computerInfo = new ComputerInfo();
            ulong availableMemory = computerInfo.AvailablePhysicalMemory;
            // The comparison is strict, so a request exactly equal to the available memory returns
            // false.
            if (requiredMemoryInBytes < availableMemory)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The static constructor emits a small dynamic method that fills memory with the initblk
        /// opcode. It is compiled once into a cached delegate that takes an address, a fill byte
        /// and a byte count.
        /// </summary>
        public static class Unsafe
        {
            static Action<IntPtr, byte, int> MemsetDelegate;

            static Unsafe()
            {
                // The final true argument turns off JIT visibility checks, and the method is
                // attached to the Util type.
                var dynMeth = new DynamicMethod("Memset", MethodAttributes.Public | MethodAttributes.Static, CallingConventions.Standard, null, new[]
                {
                    typeof(IntPtr),
                    typeof(byte),
                    typeof(int)
                }, typeof(Util), true);

                var ilGen = dynMeth.GetILGenerator();
                // initblk pops the destination address, the fill value and the byte count in that
                // order, so the three arguments are pushed in the same order.
                ilGen.Emit(OpCodes.Ldarg_0);
                ilGen.Emit(OpCodes.Ldarg_1);
                ilGen.Emit(OpCodes.Ldarg_2);
                ilGen.Emit(OpCodes.Initblk);
                ilGen.Emit(OpCodes.Ret);

                MemsetDelegate = (Action<IntPtr, byte, int>)dynMeth.CreateDelegate(typeof(Action<IntPtr, byte, int>));
            }

            /// <summary>
            /// The array is pinned so the garbage collector cannot move it while the raw address is
            /// in use. The handle is released once the fill has run.
            /// </summary>
            public static void Memset(byte[] array, byte what, int length)
            {
                GCHandle gcHandle = GCHandle.Alloc(array, GCHandleType.Pinned);
                MemsetDelegate(gcHandle.AddrOfPinnedObject(), what, length);
                gcHandle.Free();
            }

            /// <summary>
            /// Does the same job as Memset with a plain loop. It throws IndexOutOfRangeException if
            /// length is greater than the array length.
            /// </summary>
            public static void ForMemset(byte[] array, byte what, int length)
            {
                for (int i = 0; i < length; i++)
                {
                    array[i] = what;
                }
            }
        }

        /// <summary>
        /// Returns true if the requested disk space is available on the drive holding the temporary buffer, or else on the C: drive
        /// </summary>
        /// <param name="requiredDiskSpaceInBytes">Disk space required in bytes</param>
        /// <returns>bool if requested disk space is available</returns>
        public static bool IsDiskSpaceAvailable(ulong requiredDiskSpaceInBytes)
        {
            // hddDisk holds the free space of the drive whose root, such as "D:\", matches the
            // first three characters of the temp buffer path. cDrive is the fallback.
            ulong hddDisk = 0, cDrive = 0;
            //get all the drives
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                // A drive that throws while being queried is skipped. Free space on C: is recorded
                // only while the buffer drive has not yet been found.
                try
                {
                    //to first get the hdd where the software was
                    if (drive.IsReady && drive.Name == HddBuffer.tempPath.Substring(0,3))

                    {
                        hddDisk = (ulong)drive.AvailableFreeSpace;
                    }
                    else if (hddDisk == 0 && drive.IsReady && drive.Name.Contains("C:"))
                    {
                        cDrive = (ulong)drive.AvailableFreeSpace;
                    }
                }
                catch (Exception) { }
            }
            // If neither drive was found, the value stays 0. An unsigned 0 is never greater than
            // the request, so the result is false.
            if (hddDisk == 0)
            {
                hddDisk = cDrive;
            }
            // The comparison is strict, so free space exactly equal to the request returns false.
            if (hddDisk > requiredDiskSpaceInBytes)
            {
                return true;
            }
            return false;
        }

    }
}
