using System.Windows.Forms;

namespace HID_DIAG
{
    /// <summary>
    /// Shown after JumpToBootLoader: the programmer now waits in its bootloader for the firmware
    /// version this program works with (DFU_Firmware).
    /// </summary>
    public partial class FirmwareUpgrade : Form
    {
        public FirmwareUpgrade()
        {
            InitializeComponent();

            label_info.Text = "Programator czeka w trybie bootloadera na firmware v" +
                DFU_Firmware.software_release + "." + DFU_Firmware.software_major + "." + DFU_Firmware.software_minor + ".";
        }
    }
}
