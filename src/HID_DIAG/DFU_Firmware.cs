namespace HID_DIAG
{
    partial class DFU_Firmware
    {


        /// <summary>
        /// Constants are baked into callers at compile time; rebuild dependents after changing.
        /// </summary>
        public const byte software_a = 1;
        public const byte software_b = 2;
        public const byte software_c = 1;



        public DFU_Firmware()
        {

        }
       


    }
}
