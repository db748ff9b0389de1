/*
 * Declares the firmware release, major and minor version numbers as byte constants, plus an empty
 * constructor.
 */
namespace HID_DIAG
{
    partial class DFU_Firmware
    {


        public const byte software_release = 1;
        public const byte software_major = 2;
        public const byte software_minor = 1;



        public DFU_Firmware()
        {

        }
       


    }
}
