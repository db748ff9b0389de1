/*
 * Holds the numbers the HID diagnostic code shares: the device's two identifiers, HID report IDs,
 * command codes, status codes, generic flash sizes and a packet size. A memory command pairs a
 * group byte (USB_CMDH_*) with a chip byte (USB_CMDL_*). Chip byte values repeat across groups, so
 * a chip byte only has meaning next to the group byte it was chosen for. Every member is a const
 * with no instance state, so nothing has to be created or set up before the values are read.
 */
using System;

namespace HID_DIAG
{
    class Constants
    {
        /// <summary>
        /// vid and pid are declared int, but each value is below 0x10000, so converting either to a
        /// 16-bit type loses no bits.
        /// </summary>
        public const int vid = 0x0483;
        public const int pid = 0x5750; 
        //Raport ID 0x01
        //Type coommand IN
        public const byte USB_RAPORT_NO_COMMAND = 0x01;
        //Raport ID 0x02
        //Type status IN
        public const byte USB_RAPORT_NO_STATUS = 0x02;
        //Raport ID 0x03
        //Type data OUT/IN
        public const byte USB_RAPORT_NO_DATA = 0x03;
        //Raport ID 0x04
        //Type status IN
        public const byte USB_RAPORT_NO_FIRMWARE_VERSION = 0x04;

        #region Commands
            //HARDWARE COMMAND BIT
            public const byte USB_CMDH_SET_HARDWARE_VPP = 0xF1;
            /// <summary>
            /// Hardware commands run in steps of one from 0xF1 to 0xF6, all with high nibble F. A
            /// new hardware command needs a value outside that run, such as 0xF7, so it does not
            /// collide.
            /// </summary>
            public const byte USB_CMDH_SET_HARDWARE_BUS = 0xF2;
            public const byte USB_CMDH_READ_FIRMWARE_VERSION = 0xF3;
            public const byte USB_CMDH_JUMP_TO_BOOTLOADER = 0xF4;
            public const byte USB_CMDH_STOP_OPERATION = 0xF5;
            public const byte USB_CMDH_VPP_PROBLEM = 0xF6;

            //MEMORY EEPROM ACCESS
            public const byte USB_CMDH_READ_MEM_EEPROM = 0x11;
            /// <summary>
            /// Memory group bytes follow one pattern. The high nibble 1, 2 or 3 selects read, write
            /// or clear, and the low nibble 1 to 4 selects EEPROM, FLASH, FRAM or GENFLASH. For
            /// example, 0x21 is write plus EEPROM and 0x34 is clear plus GENFLASH.
            /// </summary>
            public const byte USB_CMDH_WRITE_MEM_EEPROM = 0x21;
            public const byte USB_CMDH_CLEAR_MEM_EEPROM = 0x31;

                //MEMORY EEPROM  
                public const byte USB_CMDL_MEM_24C01 = 0x02;
                /// <summary>
                /// EEPROM chip bytes fall in three bands: 0x02 to 0x0E for the 24C parts, 0x20 to
                /// 0x2A for the 25LC parts and 0x40 to 0x49 for the 93C parts. The high nibble of a
                /// code shows its band.
                /// </summary>
                public const byte USB_CMDL_MEM_24C02 = 0x03;
                public const byte USB_CMDL_MEM_24C04 = 0x04;
                public const byte USB_CMDL_MEM_24C08 = 0x05;
                public const byte USB_CMDL_MEM_24C16 = 0x06;
                public const byte USB_CMDL_MEM_24C32 = 0x07;
                public const byte USB_CMDL_MEM_24C64 = 0x08;
                public const byte USB_CMDL_MEM_24C128 = 0x09;
                public const byte USB_CMDL_MEM_24C256 = 0x0A;
                public const byte USB_CMDL_MEM_24C512 = 0x0B;
                public const byte USB_CMDL_MEM_24C1024 = 0x0C;
                public const byte USB_CMDL_MEM_24C1025 = 0x0D;
                public const byte USB_CMDL_MEM_24C1026 = 0x0E;

                /// <summary>
                /// Codes in this band are sequential, so a further 25LC part could take 0x2B and
                /// still stay clear of the 0x40 band.
                /// </summary>
                public const byte USB_CMDL_MEM_25LC010 = 0x20;
                public const byte USB_CMDL_MEM_25LC020 = 0x21;
                public const byte USB_CMDL_MEM_25LC040 = 0x22;
                public const byte USB_CMDL_MEM_25LC080 = 0x23;
                public const byte USB_CMDL_MEM_25LC160 = 0x24;
                public const byte USB_CMDL_MEM_25LC320 = 0x25;
                public const byte USB_CMDL_MEM_25LC640 = 0x26;
                /// <summary>
                /// 25LC128 (0x27) comes after 25LC640 (0x26) even though its name has a smaller
                /// number. The byte value identifies the part, not the order of the names.
                /// </summary>
                public const byte USB_CMDL_MEM_25LC128 = 0x27;
                public const byte USB_CMDL_MEM_25LC256 = 0x28;
                public const byte USB_CMDL_MEM_25LC512 = 0x29;
                public const byte USB_CMDL_MEM_25LC1024 = 0x2A;

                /// <summary>
                /// The 93C parts come in A and B pairs with consecutive codes: A is even and B is
                /// odd, from 0x40/0x41 up to 0x48/0x49.
                /// </summary>
                public const byte USB_CMDL_MEM_93C46A = 0x40;
                public const byte USB_CMDL_MEM_93C46B = 0x41;
                public const byte USB_CMDL_MEM_93C56A = 0x42;
                public const byte USB_CMDL_MEM_93C56B = 0x43;
                public const byte USB_CMDL_MEM_93C66A = 0x44;
                public const byte USB_CMDL_MEM_93C66B = 0x45;
                public const byte USB_CMDL_MEM_93C76A = 0x46;
                public const byte USB_CMDL_MEM_93C76B = 0x47;
                public const byte USB_CMDL_MEM_93C86A = 0x48;
                public const byte USB_CMDL_MEM_93C86B = 0x49;

        //MEMORY FLASH ACCESS
            public const byte USB_CMDH_READ_MEM_FLASH = 0x12;
            /// <summary>
            /// FLASH uses the same group layout as EEPROM: 0x12, 0x22 and 0x32 are read, write and
            /// clear with low nibble 2.
            /// </summary>
            public const byte USB_CMDH_WRITE_MEM_FLASH = 0x22;
            public const byte USB_CMDH_CLEAR_MEM_FLASH = 0x32;

                //MEMORY FLASH SST
                public const byte USB_CMDL_MEM_SST25VF512A = 0x01;
                /// <summary>
                /// SST chip bytes also come in A/B pairs, with A odd and B even from 0x01 to 0x0C,
                /// followed by single codes 0x0D and 0x0E. These values overlap the FRAM and
                /// GENFLASH chip bytes.
                /// </summary>
                public const byte USB_CMDL_MEM_SST25VF512B = 0x02;
                public const byte USB_CMDL_MEM_SST25VF010A = 0x03;
                public const byte USB_CMDL_MEM_SST25VF010B = 0x04;
                public const byte USB_CMDL_MEM_SST25VF020A = 0x05;
                public const byte USB_CMDL_MEM_SST25VF020B = 0x06;
                public const byte USB_CMDL_MEM_SST25VF040A = 0x07;
                public const byte USB_CMDL_MEM_SST25VF040B = 0x08;
                public const byte USB_CMDL_MEM_SST25VF080A = 0x09;
                public const byte USB_CMDL_MEM_SST25VF080B = 0x0A;
                public const byte USB_CMDL_MEM_SST25VF016A = 0x0B;
                public const byte USB_CMDL_MEM_SST25VF016B = 0x0C;
                public const byte USB_CMDL_MEM_SST25VF032B = 0x0D;
                public const byte USB_CMDL_MEM_SST25VF064C = 0x0E;

        //MEMORY FRAM ACCESS
            public const byte USB_CMDH_READ_MEM_FRAM = 0x13;
            public const byte USB_CMDH_WRITE_MEM_FRAM = 0x23;
            public const byte USB_CMDH_CLEAR_MEM_FRAM = 0x33;

                //MEMORY FRAM
                
                public const byte USB_CMDL_MEM_FM24CL04 = 0x01;
                /// <summary>
                /// FRAM chip bytes form two bands: 0x01 to 0x0A for the FM24 parts, and 0x10 to
                /// 0x19 for the FM25 parts below.
                /// </summary>
                public const byte USB_CMDL_MEM_FM24CL16 = 0x02;
                public const byte USB_CMDL_MEM_FM24CL32 = 0x03;
                public const byte USB_CMDL_MEM_FM24CL64 = 0x04;
                public const byte USB_CMDL_MEM_FM24L256 = 0x05;
                public const byte USB_CMDL_MEM_FM24C512 = 0x06;
                public const byte USB_CMDL_MEM_FM24V01 = 0x07;
                public const byte USB_CMDL_MEM_FM24V02 = 0x08;
                public const byte USB_CMDL_MEM_FM24V05 = 0x09;
                public const byte USB_CMDL_MEM_FM24V10 = 0x0A;
                
                
                public const byte USB_CMDL_MEM_FM25L04 = 0x10;
                public const byte USB_CMDL_MEM_FM25L16 = 0x11;
                public const byte USB_CMDL_MEM_FM25L64 = 0x12;
                public const byte USB_CMDL_MEM_FM25L256 = 0x13;
                public const byte USB_CMDL_MEM_FM25L512 = 0x14;
                public const byte USB_CMDL_MEM_FM25V01 = 0x15;
                public const byte USB_CMDL_MEM_FM25V02 = 0x16;
                public const byte USB_CMDL_MEM_FM25V05 = 0x17;
                public const byte USB_CMDL_MEM_FM25V10 = 0x18;
                public const byte USB_CMDL_MEM_FM25V20 = 0x19;

        //MEMORY GENFLASH ACCESS
            public const byte USB_CMDH_READ_MEM_GENFLASH = 0x14;
            public const byte USB_CMDH_WRITE_MEM_GENFLASH = 0x24;
            public const byte USB_CMDH_CLEAR_MEM_GENFLASH = 0x34;

            //GENERIC FLASH SST
                public const byte USB_CMDL_MEM_GENFLASH25512 = 0x01;
                /// <summary>
                /// GENFLASH codes 0x01 to 0x08 list the parts in the same order as the
                /// MEMORY_SIZE_FLASH constants, so code n pairs with the n-th size. For example,
                /// 0x05 (GENFLASH25080) pairs with 1048576 bytes.
                /// </summary>
                public const byte USB_CMDL_MEM_GENFLASH25010 = 0x02;
                public const byte USB_CMDL_MEM_GENFLASH25020 = 0x03;
                public const byte USB_CMDL_MEM_GENFLASH25040 = 0x04;
                public const byte USB_CMDL_MEM_GENFLASH25080 = 0x05;
                public const byte USB_CMDL_MEM_GENFLASH25016 = 0x06;
                public const byte USB_CMDL_MEM_GENFLASH25032 = 0x07;
                public const byte USB_CMDL_MEM_GENFLASH25064 = 0x08;


        //BUFFER STATUS
            public const byte USB_CMDH_SEND_MEM_BUFFER_START = 0xB1;
            /// <summary>
            /// START and STOP are consecutive codes in the 0xBX band, apart from the memory groups
            /// (0x1X to 0x3X) and the hardware group (0xFX).
            /// </summary>
            public const byte USB_CMDH_SEND_MEM_BUFFER_STOP = 0xB2;
        #endregion


        #region Status
            /// <summary>
            /// Status bytes fall in three bands: 0x1X for OK and WAIT, 0x20 for IDLE and 0xEX for
            /// FALSE and TIMEOUT. 0x11 and 0x12 equal the READ_MEM_EEPROM and READ_MEM_FLASH group
            /// bytes, so the value alone does not show whether a byte is a status or a command.
            /// </summary>
            public const byte USB_STATUS_OK = 0x11;
            public const byte USB_STATUS_WAIT = 0x12;
            public const byte USB_STATUS_IDLE = 0x20;
            public const byte USB_STATUS_FALSE = 0xEE;
            public const byte USB_STATUS_TIMEOUT = 0xE0;
        #endregion

        #region MEMORY SIZE
            /// <summary>
            /// Each size is a power of two and doubles the one before, from 65536 = 2^16 to 8388608
            /// = 2^23, and UInt32 holds them all. The digits in the names do not give size order:
            /// FLASH25016 (2097152) is larger than FLASH25080 (1048576).
            /// </summary>
            public const UInt32 MEMORY_SIZE_FLASH25512 = 65536;
            public const UInt32 MEMORY_SIZE_FLASH25010 = 131072;
            public const UInt32 MEMORY_SIZE_FLASH25020 = 262144;
            public const UInt32 MEMORY_SIZE_FLASH25040 = 524288;
            public const UInt32 MEMORY_SIZE_FLASH25080 = 1048576;
            public const UInt32 MEMORY_SIZE_FLASH25016 = 2097152;
            public const UInt32 MEMORY_SIZE_FLASH25032 = 4194304;
            public const UInt32 MEMORY_SIZE_FLASH25064 = 8388608;
        #endregion

        /// <summary>
        /// Declared byte, so the packet size cannot exceed 255 without changing the type.
        /// </summary>
        public const byte MAX_PACKET_SIZE = 33; 
    }
}
