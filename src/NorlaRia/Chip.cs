/*
 * Describes one detected memory chip from its ID bytes and parameter block, and derives display
 * and database values from them. The size methods build on each other: the byte count read from
 * allParams becomes a power-of-two exponent and then a megabit label, so allParams must be set
 * before any of them runs. Manufacturer and autosel lookups go through a private SQLite instance,
 * and InsertIntoDb hands the whole chip to it.
 */
using NORLARIA;
using System;

namespace NorlaRia
{
    public class Chip
    {
        private SQLite DB = new SQLite();

        public string deviceName = "";
        public byte manufacturerId = 0;
        public byte deviceId1 = 0;
        public byte deviceId2 = 0;
        public byte[] allParams;
        public byte voltage = 0;

        public string GetDeviceNameWithVoltage()
        {
            return (deviceName + this.GetVoltage());
        }

        public string GetManufacturerName()
        {
            // An id missing from the database gives "?".
            string name = DB.GetManufacturer(manufacturerId);
            return name != "" ? name : "?";
        }

        public int GetAutoSelId()
        {
            return DB.GetAutoselId(deviceName);
        }

        public string GetVoltage()
        {
            string n = "";
                
            if (voltage == 18)  //if something was read, add it as GetVoltage
            {
                n = " (1.8V)";
            }

            return n;
        }

        public uint GetSizeAsBytes()
        {
            uint s = 0;

            if (allParams.Length > 67)
            {
                byte b0 = allParams[67];
                byte b1 = allParams[66];
                byte b2 = allParams[65];

                // Bytes 65, 66 and 67 form a big-endian count in units of 256 bytes; e.g. 0x00,
                // 0x10, 0x00 give 0x100000 = 1048576 bytes. With 67 bytes or fewer the size is 0.
                s = (uint)(b0 * 256 + b1 * 256 * 256 + b2 * 256 * 256 * 256);
            }
            return s;
        }

        public byte GetSizeAsPowerOf2()
        {
            uint size = this.GetSizeAsBytes();

            byte pow2 = 0;

            // Looks for the highest set bit, e.g. 1048576 gives 20; a zero size gives 0.
            for (byte i = 32; i > 0; i--)
            {
                if ((size >> i & 1) > 0)
                {
                    pow2 = i;
                    break;
                }
            }

            return pow2;
        }

        public string GetSizeMb()
        {

            string s = "";

            // Bytes times 8 over 2^20 gives megabits: 1048576 bytes makes 8.0, shown as "(20)
            // 8.0Mb".
            double MbSize = this.GetSizeAsBytes() * 8d / 1048576d; //1048576 bits in 1 Mb

            if (MbSize > 0)
            {
                s = String.Format("({0}) {1:F1}Mb", this.GetSizeAsPowerOf2(), MbSize);
            }
            else //no device size - just do not display anything
            {
                s = "";
            }

            return s;
        }

        public void InsertIntoDb()
        {
            DB.InsertChipIntoDb(this);
        }
    }
}
