/*
 * Menu, toolbar, timer and window-message handlers for the programmer's main form. Each chip menu
 * item passes a command pair, a size, a supply voltage and a bus to setMemory, then records itself
 * in _toolStripMenuItemCurent. The read, write, erase and erase-check actions first require
 * MEM_CheckSelected, then open the progress window and push the hardware settings over USB. Reads
 * send the stored command pair and set _flagRead, while writes and erases run on background
 * threads. Firmware version checks decide whether the device is usable and can start the
 * bootloader update dialog. Timers report communication timeouts and retry the first connection,
 * and the remaining handlers manage supply voltage, the hex buffer and the write-sequence menu.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace HID_DIAG
{
    public partial class Main : Form
    {
        /// <summary>
        /// Bus selector passed to setMemory; every chip handler in this file passes BUS_SPI, so the
        /// other members are not chosen here.
        /// </summary>
        private enum BUS
        {
            BUS_NONE    = 0,
            BUS_I2C     = 1,
            BUS_SPI     = 2,
            BUS_uWIRE   = 3,
            BUS_SPI_ATMEL = 4
        };

        /// <summary>
        /// Supply voltage selector held in _Vpp and passed to setMemory. Read in decimal, the
        /// nonzero values are 18, 25, 33 and 50, the same digits as the voltage in each member's
        /// name.
        /// </summary>
        private enum VPP
        {
            VPP_0   = 0,
            VPP_1V8 = 0x12,
            VPP_2V5 = 0x19,
            VPP_3V3 = 0x21,
            VPP_5V0 = 0x32
        };

        /// <summary>
        /// Selects this FRAM chip with the FRAM read command; the size argument is 8*1024*8 =
        /// 65,536, at 3.3 V on SPI. Like every chip handler below, it stores its menu item in
        /// _toolStripMenuItemCurent after setMemory returns.
        /// </summary>
        private void toolStripMenuItem_FM25V05_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_FM25V05.Text, Constants.USB_CMDH_READ_MEM_FRAM, Constants.USB_CMDL_MEM_FM25V05,
                8*1024*8, VPP.VPP_3V3, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_FM25V05;
        }
        /// <summary>
        /// Same FRAM command group as the handler above, with size 16*1024*8 = 131,072.
        /// </summary>
        private void toolStripMenuItem_FM25V10_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_FM25V10.Text, Constants.USB_CMDH_READ_MEM_FRAM, Constants.USB_CMDL_MEM_FM25V10,
                16*1024 * 8, VPP.VPP_3V3, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_FM25V10;
        }
        /// <summary>
        /// Same FRAM command group, with size 32*1024*8 = 262,144, four times the FM25V05 value.
        /// </summary>
        private void toolStripMenuItem_FM25V20_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_FM25V20.Text, Constants.USB_CMDH_READ_MEM_FRAM, Constants.USB_CMDL_MEM_FM25V20,
                32*1024 * 8, VPP.VPP_3V3, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_FM25V20;
        }
        /// <summary>
        /// The GENFLASH handlers share USB_CMDH_READ_MEM_GENFLASH and differ only in low command
        /// byte and MEMORY_SIZE constant, all at 3.3 V on SPI.
        /// </summary>
        private void toolStripMenuItem_GENFLASH25512_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_GENFLASH25512.Text, Constants.USB_CMDH_READ_MEM_GENFLASH, Constants.USB_CMDL_MEM_GENFLASH25512,
                Constants.MEMORY_SIZE_FLASH25512, VPP.VPP_3V3, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_GENFLASH25512;
        }
        private void toolStripMenuItem_GENFLASH25010_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_GENFLASH25010.Text, Constants.USB_CMDH_READ_MEM_GENFLASH, Constants.USB_CMDL_MEM_GENFLASH25010,
                Constants.MEMORY_SIZE_FLASH25010, VPP.VPP_3V3, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_GENFLASH25010;
        }
        private void toolStripMenuItem_GENFLASH25020_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_GENFLASH25020.Text, Constants.USB_CMDH_READ_MEM_GENFLASH, Constants.USB_CMDL_MEM_GENFLASH25020,
                Constants.MEMORY_SIZE_FLASH25020, VPP.VPP_3V3, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_GENFLASH25020;
        }
        private void toolStripMenuItem_GENFLASH25040_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_GENFLASH25040.Text, Constants.USB_CMDH_READ_MEM_GENFLASH, Constants.USB_CMDL_MEM_GENFLASH25040,
                Constants.MEMORY_SIZE_FLASH25040, VPP.VPP_3V3, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_GENFLASH25040;
        }
        private void toolStripMenuItem_GENFLASH25080_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_GENFLASH25080.Text, Constants.USB_CMDH_READ_MEM_GENFLASH, Constants.USB_CMDL_MEM_GENFLASH25080,
                Constants.MEMORY_SIZE_FLASH25080, VPP.VPP_3V3, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_GENFLASH25080;
        }
        private void toolStripMenuItem_GENFLASH25016_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_GENFLASH25016.Text, Constants.USB_CMDH_READ_MEM_GENFLASH, Constants.USB_CMDL_MEM_GENFLASH25016,
                Constants.MEMORY_SIZE_FLASH25016, VPP.VPP_3V3, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_GENFLASH25016;
        }
        private void toolStripMenuItem_GENFLASH25032_Click(object sender, EventArgs e)
        {
            // MEMORY_SIZE_FLASH25032 is 4,194,304 bytes (32 Mbit), the largest size in this list.
            // Swap bytes refuses a buffer that large.
            this.setMemory(toolStripMenuItem_GENFLASH25032.Text, Constants.USB_CMDH_READ_MEM_GENFLASH, Constants.USB_CMDL_MEM_GENFLASH25032,
                Constants.MEMORY_SIZE_FLASH25032, VPP.VPP_3V3, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_GENFLASH25032;
        }
        /// <summary>
        /// The plain SST25VF512 item sends the same low command byte as the SST25VF512A item; the
        /// 010, 020, 040, 080 and 016 plain items below likewise reuse their A variant's code.
        /// </summary>
        private void toolStripMenuItem_SST25VF512_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_SST25VF512.Text, Constants.USB_CMDH_READ_MEM_FLASH, Constants.USB_CMDL_MEM_SST25VF512A,
                Constants.MEMORY_SIZE_FLASH25512, VPP.VPP_3V3, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_SST25VF512;
        }
        private void toolStripMenuItem_SST25VF512A_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_SST25VF512A.Text, Constants.USB_CMDH_READ_MEM_FLASH, Constants.USB_CMDL_MEM_SST25VF512A,
                Constants.MEMORY_SIZE_FLASH25512, VPP.VPP_3V3, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_SST25VF512A;
        }
        private void toolStripMenuItem_SST25VF512B_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_SST25VF512B.Text, Constants.USB_CMDH_READ_MEM_FLASH, Constants.USB_CMDL_MEM_SST25VF512B,
                Constants.MEMORY_SIZE_FLASH25512, VPP.VPP_3V3, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_SST25VF512B;
        }
        private void toolStripMenuItem_SST25VF010_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_SST25VF010.Text, Constants.USB_CMDH_READ_MEM_FLASH, Constants.USB_CMDL_MEM_SST25VF010A,
                Constants.MEMORY_SIZE_FLASH25010, VPP.VPP_3V3, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_SST25VF010;
        }
        private void toolStripMenuItem_SST25VF010A_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_SST25VF010A.Text, Constants.USB_CMDH_READ_MEM_FLASH, Constants.USB_CMDL_MEM_SST25VF010A,
                Constants.MEMORY_SIZE_FLASH25010, VPP.VPP_3V3, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_SST25VF010A;
        }
        private void toolStripMenuItem_SST25VF010B_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_SST25VF010B.Text, Constants.USB_CMDH_READ_MEM_FLASH, Constants.USB_CMDL_MEM_SST25VF010B,
                Constants.MEMORY_SIZE_FLASH25010, VPP.VPP_3V3, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_SST25VF010B;
        }
        private void toolStripMenuItem_SST25VF020_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_SST25VF020.Text, Constants.USB_CMDH_READ_MEM_FLASH, Constants.USB_CMDL_MEM_SST25VF020A,
                Constants.MEMORY_SIZE_FLASH25020, VPP.VPP_3V3, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_SST25VF020;
        }
        private void toolStripMenuItem_SST25VF020A_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_SST25VF020A.Text, Constants.USB_CMDH_READ_MEM_FLASH, Constants.USB_CMDL_MEM_SST25VF020A,
                Constants.MEMORY_SIZE_FLASH25020, VPP.VPP_3V3, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_SST25VF020A;
        }
        private void toolStripMenuItem_SST25VF020B_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_SST25VF020B.Text, Constants.USB_CMDH_READ_MEM_FLASH, Constants.USB_CMDL_MEM_SST25VF020B,
                Constants.MEMORY_SIZE_FLASH25020, VPP.VPP_3V3, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_SST25VF020B;
        }
        private void toolStripMenuItem_SST25VF040_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_SST25VF040.Text, Constants.USB_CMDH_READ_MEM_FLASH, Constants.USB_CMDL_MEM_SST25VF040A,
                Constants.MEMORY_SIZE_FLASH25040, VPP.VPP_3V3, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_SST25VF040;
        }
        private void toolStripMenuItem_SST25VF040B_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_SST25VF040B.Text, Constants.USB_CMDH_READ_MEM_FLASH, Constants.USB_CMDL_MEM_SST25VF040B,
                Constants.MEMORY_SIZE_FLASH25040, VPP.VPP_3V3, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_SST25VF040B;
        }
        private void toolStripMenuItem_SST25VF080_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_SST25VF080.Text, Constants.USB_CMDH_READ_MEM_FLASH, Constants.USB_CMDL_MEM_SST25VF080A,
                Constants.MEMORY_SIZE_FLASH25080, VPP.VPP_3V3, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_SST25VF080;
        }
        private void toolStripMenuItem_SST25VF080B_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_SST25VF080B.Text, Constants.USB_CMDH_READ_MEM_FLASH, Constants.USB_CMDL_MEM_SST25VF080B,
                Constants.MEMORY_SIZE_FLASH25080, VPP.VPP_3V3, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_SST25VF080B;
        }
        private void toolStripMenuItem_SST25VF016_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_SST25VF016.Text, Constants.USB_CMDH_READ_MEM_FLASH, Constants.USB_CMDL_MEM_SST25VF016A,
                Constants.MEMORY_SIZE_FLASH25016, VPP.VPP_3V3, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_SST25VF016;
        }
        private void toolStripMenuItem_SST25VF016B_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_SST25VF016B.Text, Constants.USB_CMDH_READ_MEM_FLASH, Constants.USB_CMDL_MEM_SST25VF016B,
                Constants.MEMORY_SIZE_FLASH25016, VPP.VPP_3V3, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_SST25VF016B;
        }
        private void toolStripMenuItem_SST25VF032B_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_SST25VF032B.Text, Constants.USB_CMDH_READ_MEM_FLASH, Constants.USB_CMDL_MEM_SST25VF032B,
                Constants.MEMORY_SIZE_FLASH25032, VPP.VPP_3V3, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_SST25VF032B;
        }
        /// <summary>
        /// The SST25WF items send the matching SST25VF...B command codes and sizes but request
        /// VPP_1V8 instead of 3.3 V.
        /// </summary>
        private void toolStripMenuItem_SST25WF512_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_SST25WF512.Text, Constants.USB_CMDH_READ_MEM_FLASH, Constants.USB_CMDL_MEM_SST25VF512B,
                Constants.MEMORY_SIZE_FLASH25512, VPP.VPP_1V8, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_SST25WF512;
        }
        private void toolStripMenuItem_SST25WF010_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_SST25WF010.Text, Constants.USB_CMDH_READ_MEM_FLASH, Constants.USB_CMDL_MEM_SST25VF010B,
                Constants.MEMORY_SIZE_FLASH25010, VPP.VPP_1V8, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_SST25WF010;
        }
        private void toolStripMenuItem_SST25WF020_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_SST25WF020.Text, Constants.USB_CMDH_READ_MEM_FLASH, Constants.USB_CMDL_MEM_SST25VF020B,
                Constants.MEMORY_SIZE_FLASH25020, VPP.VPP_1V8, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_SST25WF020;
        }
        private void toolStripMenuItem_SST25WF040_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_SST25WF040.Text, Constants.USB_CMDH_READ_MEM_FLASH, Constants.USB_CMDL_MEM_SST25VF040B,
                Constants.MEMORY_SIZE_FLASH25040, VPP.VPP_1V8, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_SST25WF040;
        }
        private void toolStripMenuItem_SST25WF080_Click(object sender, EventArgs e)
        {
            this.setMemory(toolStripMenuItem_SST25WF080.Text, Constants.USB_CMDH_READ_MEM_FLASH, Constants.USB_CMDL_MEM_SST25VF080B,
                Constants.MEMORY_SIZE_FLASH25080, VPP.VPP_1V8, BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_SST25WF080;
        }

        /// <summary>
        /// Starts a memory read, but only when MEM_CheckSelected returns true, so no command is
        /// sent without a chip selection.
        /// </summary>
        private void toolStripButton_memoryRead_Click(object sender, EventArgs e)
        {
            if (MEM_CheckSelected())
            {
                // The progress window is opened and the hardware settings are sent before the read
                // command, so the command goes out after the bus and voltage setup.
                StartMemoryProcess();
                USB_SetHardware();

                // _cmdMemType and _cmdMemSymbol hold the high and low command bytes chosen for the
                // current chip; they are copied into _cmdH and _cmdL before USB_WriteCmd.
                _cmdH = _cmdMemType;
                _cmdL = _cmdMemSymbol;
                USB_WriteCmd(_cmdH, _cmdL);

                // Marks a read as pending after the command has been written.
                _flagRead = true;
            }
        }

        /// <summary>
        /// Starts a write on a new background thread so the UI thread stays free to update the
        /// progress window.
        /// </summary>
        private void toolStripButton_memoryWrite_Click(object sender, EventArgs e)
        {
            if (MEM_CheckSelected())
            {
                StartMemoryProcess();
                USB_SetHardware();

                // A new Thread object replaces the previous one in writeDataAsyncThread on every
                // click.
                writeDataAsyncThread = new Thread(this.WriteDataAsyncInThread);
                writeDataAsyncThread.Name = "WriteDataAsyncThread";
                // As a background thread it does not keep the process alive after the main form
                // closes.
                writeDataAsyncThread.IsBackground = true;
                writeDataAsyncThread.Start();
            }
        }

        /// <summary>
        /// Erase follows the same sequence as write, running ClearDataAsyncInThread on its own
        /// background thread.
        /// </summary>
        private void toolStripButton_memoryErase_Click(object sender, EventArgs e)
        {
            if (MEM_CheckSelected())
            {
                StartMemoryProcess();
                USB_SetHardware();

                clearDataAsyncThread = new Thread(this.ClearDataAsyncInThread);
                clearDataAsyncThread.Name = "ClearDataAsyncThread (clear memory)";
                clearDataAsyncThread.IsBackground = true;
                clearDataAsyncThread.Start();
            }
        }

        /// <summary>
        /// Form-button twin of the toolbar read handler, with the same steps in the same order.
        /// </summary>
        private void button_MemRead_Click(object sender, EventArgs e)
        {
            if (MEM_CheckSelected())
            {
                StartMemoryProcess();
                USB_SetHardware();

                _cmdH = _cmdMemType;
                _cmdL = _cmdMemSymbol;
                USB_WriteCmd(_cmdH, _cmdL);

                _flagRead = true;

            }
        }

        /// <summary>
        /// Form-button twin of the toolbar write handler.
        /// </summary>
        private void button_MemWrite_Click(object sender, EventArgs e)
        {
            if (MEM_CheckSelected())
            {
                StartMemoryProcess();
                USB_SetHardware();

                writeDataAsyncThread = new Thread(this.WriteDataAsyncInThread);
                writeDataAsyncThread.Name = "WriteDataAsyncThread";
                writeDataAsyncThread.IsBackground = true;
                writeDataAsyncThread.Start();


            }
        }

        /// <summary>
        /// Form-button twin of the toolbar erase handler.
        /// </summary>
        private void button_MemClear_Click(object sender, EventArgs e)
        {
            if (MEM_CheckSelected())
            {
                StartMemoryProcess();
                USB_SetHardware();

                clearDataAsyncThread = new Thread(this.ClearDataAsyncInThread);
                clearDataAsyncThread.Name = "ClearDataAsyncThread (clear memory)";
                clearDataAsyncThread.IsBackground = true;
                clearDataAsyncThread.Start();
            }
        }

        /// <summary>
        /// Replaces the hex view with a buffer of _memSize bytes, all set to 0xFF, after CleanUp
        /// runs. With _memSize 65,536 the view shows 65,536 bytes of FF; with 0 it shows an empty
        /// buffer.
        /// </summary>
        private void ClearByteProvider()
        {
            CleanUp();
            // new byte[] starts at zero, so the loop below is needed to set every byte to 0xFF.
            byte[] data = new byte[_memSize];   // pusty bufor
            for (long i = 0; i < _memSize; i++)
            {
                data[i] = 0xff;
            }
            // A fresh DynamicByteProvider replaces any earlier buffer rather than editing it in
            // place.
            hexBox1.ByteProvider = new Be.Windows.Forms.DynamicByteProvider(data);
            // Clears the request flag so the rebuild is not repeated until the flag is set again.
            _flagClearByteProvider = false;
        }


        /// <summary>
        /// Sets the window title and creates the HID device wrapper with this form's window handle.
        /// </summary>
        private void Startup()
        {
            this.Text = "NorlaRia (v1.2.1)";

            try
            {
                // HID_USB takes the form's Handle, so this must run after the window handle
                // exists.
                _deviceHID = new HID_USB(Handle);
            }
            catch (Exception)
            {
                // The bare throw rethrows the exception unchanged, keeping its original stack
                // trace.
                throw;
            }
        }

        /// <summary>
        /// Closes the HID connection and stops device-change notifications, but only when
        /// _deviceConnected is true.
        /// </summary>
        private void Shutdown()
        {
            if (_deviceConnected)
            {
                try
                {
                    // Communications are closed before notifications are stopped, and both use the
                    // same _deviceHID instance.
                    _deviceHID.CloseCommunications();
                    _deviceHID.MyDeviceManagement.StopReceivingDeviceNotifications(_deviceHID.deviceNotificationHandle);
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Intercepts window messages to forward device arrival and removal notices to the HID
        /// wrapper.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            try
            {
                if (m.Msg == WM_DEVICECHANGE)   // Did a change in hardware occur?
                {
                    // Passes the message to the wrapper, then sets _wmDeviceChange to record that
                    // a hardware change message arrived.
                    _deviceHID.OnDeviceChange(m);
                    _wmDeviceChange = true;
                }

                // Every message, device change or not, still goes to the base handler so normal
                // form processing continues.
                base.WndProc(ref m);    // Let WndProc handle the message.
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Compares the device firmware triple with the application's DFU_Firmware triple. It
        /// returns true only on an exact match of all three parts; every branch also sets
        /// _statusText.
        /// </summary>
        private bool CheckFirmwareCompatibility()
        {
            // Without a connected device there is no _firmware array to read, so the check fails
            // at once.
            if (!_deviceConnected || _deviceHID == null)
                return false;

            // Bytes 0, 1 and 2 of _firmware are taken as release, major and minor.
            byte devRelease = _deviceHID._firmware[0];
            byte devMajor = _deviceHID._firmware[1];
            byte devMinor = _deviceHID._firmware[2];

            DialogResult dialResult;

            // The version this application works with (1.2.1) comes from DFU_Firmware, here and in
            // the dialog texts below.
            if (devRelease == DFU_Firmware.software_release && devMajor == DFU_Firmware.software_major && devMinor == DFU_Firmware.software_minor)   // full compatibility
            {
                _statusText = "Programator podłączony (v" + devRelease + "." + devMajor + "." + devMinor + ")";
                _firmwareCompatibility = true;
                return true;
            }
            else if (devRelease == DFU_Firmware.software_release && devMajor == DFU_Firmware.software_major)   // minor compatibility
            {

                // Same release and major: a device minor above the application's gets an error,
                // one below gets an update offer. With an application at 1.2.4, a device at 1.2.6
                // hits the error and a device at 1.2.3 the offer.
                if (devMinor > DFU_Firmware.software_minor)
                {
                    _statusText = "Ta wersja aplikacji jest nieaktualna.";
                    dialResult = MessageBox.Show("Ta wersja oprogramowania jest starsza niż twoja wersja urządzenia.\nZaopatrz się w oprogramowanie w wersji minimum " + devRelease + "." + devMajor + "." + devMinor,
                        "Nieaktualna wersja oprogramowania", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Yes starts the firmware update; No and Cancel both return false straight
                    // away.
                    _statusText = "Programator wymaga aktualizacji dla tej wersji aplikacji";
                    dialResult = MessageBox.Show("Niezgodność wersji urządzenia z aplikacją\n   wersja programatora: \t" + devRelease + "." + devMajor + "." + devMinor +
                        "\n   wersja aplikacji: \t\t" + DFU_Firmware.software_release + "." + DFU_Firmware.software_major + "." + DFU_Firmware.software_minor +
                        "\n\nCzy zaktualizować urządzenie do bieżącej wersji?",
                        "Wymagana aktualizacja", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                    switch (dialResult)
                    {
                        case DialogResult.Yes:
                            // After the update dialog closes, control breaks out of the switch and
                            // reaches the return false below, so a device just updated still
                            // reports incompatible on this call.
                            this.StartUpdateFirmwareProcess();
                            break;
                        case DialogResult.No:
                            return false;
                        case DialogResult.Cancel:
                            return false;
                    }
                }
                // Reached after the newer-minor error dialog and after the Yes path.
                return false;
            }
            else if (devRelease == DFU_Firmware.software_release)
            {
                // Same release but a different major: the device cannot be used with this
                // application, and no update is offered.
                _statusText = "Ta wersja oprogramowania nie jest do tej wersji urządzenia";
                dialResult = MessageBox.Show("Ta wersja oprogramowania nie jest do tej wersji urządzenia.\nZaopatrz się w oprogramowanie w wersji " + devRelease + "." + devMajor +
                    "\n\nTwoja wersja urządzenia: " + devRelease + "." + devMajor + "." + devMinor,
                    "Nieprawidłowa wersja oprogramowania.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else
            {
                // Different release: shows the same status and dialog as the branch above and
                // returns false.
                _statusText = "Ta wersja oprogramowania nie jest do tej wersji urządzenia";
                dialResult = MessageBox.Show("Ta wersja oprogramowania nie jest do tej wersji urządzenia.\nZaopatrz się w oprogramowanie w wersji " + devRelease + "." + devMajor +
                    "\n\nTwoja wersja urządzenia: " + devRelease + "." + devMajor + "." + devMinor,
                    "Nieprawidłowa wersja oprogramowania.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Runs the firmware update: verifies the DFU libraries, tells the device to enter its
        /// bootloader, then shows the update dialog while the main form is disabled.
        /// </summary>
        private void StartUpdateFirmwareProcess()
        {
            // If the DFU libraries are not available, nothing is sent to the device.
            if (!DFU.CheckLibraries())
                return;

            // The jump command is sent before the dialog opens, so the device is already switching
            // to its bootloader when the dialog starts.
            JumpToBootLoader();
            this.Enabled = false;
            _fwUpgradeForm = new FirmwareUpgrade();
            // ShowDialog is modal and returns only after the dialog closes.
            _fwUpgradeForm.ShowDialog(this);

            // The form is re-enabled only once the dialog is no longer visible, polling every 100
            // ms.
            while (_fwUpgradeForm.Visible)      //czekaj aż wcięknięty dialog będzie zamknięty
                Thread.Sleep(100);
            this.Enabled = true;
        }

        /// <summary>
        /// Sends the bootloader jump command with a low byte of 0.
        /// </summary>
        private void JumpToBootLoader()
        {
            _cmdH = Constants.USB_CMDH_JUMP_TO_BOOTLOADER;       //cmdEnterUsbMode;
            _cmdL = 0;
            USB_WriteCmd(_cmdH, _cmdL);
        }

        /// <summary>
        /// Converts a fixed hex file path to a text file of the same name through DFU.DFUHexToTxt.
        /// </summary>
        private void hexToTxtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string inName = @"C:\D\Work\Projekty\NorlaRia\firmware\norlaria\out\norlaria.hex";
            string outName = @"C:\D\Work\Projekty\NorlaRia\firmware\norlaria\out\norlaria.txt";
            DFU.DFUHexToTxt(inName, outName);
        }

        private void jumpToBootloaderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            JumpToBootLoader();
        }

        /// <summary>
        /// Starts the update directly, skipping the version comparison.
        /// </summary>
        private void updateFullAutoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.StartUpdateFirmwareProcess();
        }

        /// <summary>
        /// Runs the version check on demand and shows both version triples when they match exactly.
        /// </summary>
        private void aktualizacjeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_deviceConnected && _deviceHID != null)
            {
                // On any mismatch, CheckFirmwareCompatibility has already shown its own dialog, so
                // nothing more is shown here.
                if (this.CheckFirmwareCompatibility())
                {
                    MessageBox.Show("Twoja wersja urządzenia jest zgodna z posiadaną wersją oprogramowania:\n" +
                        "   wersja programatora: \t" + _deviceHID._firmware[0] + "." + _deviceHID._firmware[1] + "." + _deviceHID._firmware[2] + "\n" +
                        "   wersja aplikacji: \t\t" + DFU_Firmware.software_release + "." + DFU_Firmware.software_major + "." + DFU_Firmware.software_minor +
                        "\n\nWskazówka: najnowsza wersja aplikacji jest zawsze do pobrania ze strony producenta urządzenia.",
                        "Zgodność wersji.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Shows the about box modally, with the main form disabled until it is closed and hidden.
        /// </summary>
        private void informacjeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            _aboutForm = new AboutBox();
            _aboutForm.ShowDialog(this);

            while (_aboutForm.Visible)      //czekaj aż wcięknięty dialog będzie zamknięty
                Thread.Sleep(100);
            this.Enabled = true;
        }

        /// <summary>
        /// Creates a new progress window for each operation and centres it on the main form.
        /// </summary>
        private void StartMemoryProcess()
        {
            _memoryProcessForm = new MemoryProcess();
            // The centre of the main form minus half the child's size gives the child's corner.
            // For example, Left 100, Width 800 and child width 400 give X = 100 + 400 - 200 = 300;
            // Y is worked out the same way.
            _memoryProcessForm.Location = new Point(this.Left + this.Width / 2 - _memoryProcessForm.Width / 2, this.Top + this.Height / 2 - _memoryProcessForm.Height / 2);
            _memoryProcessForm.Owner = this;
            // Show, unlike ShowDialog, returns at once, so the caller goes on to send USB commands
            // while the window is open.
            _memoryProcessForm.Show(this);

        }

        private void testToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StartMemoryProcess();
        }

        /// <summary>
        /// Turns a raised timeout flag into an error report and ends the current operation.
        /// </summary>
        private void timer_timeout_Tick(object sender, EventArgs e)
        {
            // The counter only grows while _flagStatusTIMEOUT is set, so the first tick after the
            // flag is raised triggers the report below.
            if (_flagStatusTIMEOUT)
                _timeoutConterInTimer++;

            if (_timeoutConterInTimer > 0)
            {
                // Counter and flag are reset first, so each timeout is reported once.
                _timeoutConterInTimer = 0;
                _flagStatusTIMEOUT = false;

                //komunikuj program
                Program.ShowError("Błąd komunikacji.");
                //aktualizuj okno operacji
                if (_memoryProcessForm != null)
                {
                    // The progress window is changed only when it exists and is visible: it shows
                    // the failure, gets an enabled OK button and has auto-close turned off so the
                    // user sees the error.
                    if (_memoryProcessForm.Visible)
                    {
                        _statusText = "Błąd komunikacji.";
                        _memoryProcessForm._labelTitleText = "Błąd komunikacji.";
                        _memoryProcessForm._labelStatusText = "Operacja się nie powiodła.";
                        _memoryProcessForm._waitingDotsEnabled = false;
                        _memoryProcessForm._autoCloseChecked = false;
                        _memoryProcessForm._buttonQuitText = "OK";
                        _memoryProcessForm._buttonQuitEnabled = true;
                        _memoryProcessForm._progressBarValue = 0;
                        _memProgressWrite = 0;
                        // _flagStop tells the running operation to stop, and progress and the 100
                        // ms counter are reset for the next operation.
                        _flagStop = true;
                        _timeCounter100ms = 0;
                    }
                }

            }

        }

        /// <summary>
        /// Each supply-voltage menu item stores its VPP value in _Vpp and sets _flagManageAbility
        /// to mark that a change is waiting.
        /// </summary>
        private void zasilanie5VToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _Vpp = VPP.VPP_5V0;
            _flagManageAbility = true;
        }

        private void zasilanie33VToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _Vpp = VPP.VPP_3V3;
            _flagManageAbility = true;
        }

        private void zasilanie25VToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _Vpp = VPP.VPP_2V5;
            _flagManageAbility = true;
        }

        private void zasilanie18VToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _Vpp = VPP.VPP_1V8;
            _flagManageAbility = true;
        }

        private void wyłaczoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _Vpp = VPP.VPP_0;
            _flagManageAbility = true;
        }

        /// <summary>
        /// Swaps each pair of adjacent bytes in the hex buffer. For example, 01 02 03 04 05 becomes
        /// 02 01 04 03 05; an odd final byte stays where it is.
        /// </summary>
        private void toolStripButton_swapBytes_Click(object sender, EventArgs e)
        {
            // With no buffer loaded there is nothing to swap.
            if (hexBox1.ByteProvider == null)
            {
                Program.ShowMessage("Bufor jest pusty!");
                return;
            }
            // Buffers from 131,072 up to 1,048,576 bytes (128 KiB to 1 MiB) get a warning and are
            // still swapped; anything larger is refused before any byte is read.
            if (hexBox1.ByteProvider.Length > 128 * 1024 && hexBox1.ByteProvider.Length <= 1024 * 1024)
            {
                Program.ShowMessage("Uwaga - operacja może chwilę potrwać dla tak dużego bufora.");
            }
            else if (hexBox1.ByteProvider.Length > 1024 * 1024)
            {
                Program.ShowMessage("Zbyt duży bufor.");
                return;
            }

            List<byte> swapped = new List<byte>();
            long i = 0;
            // Stops when fewer than two bytes remain, so ReadByte never goes past the end.
            for (i = 0; i + 1 < hexBox1.ByteProvider.Length; i += 2)
            {
                swapped.Add(hexBox1.ByteProvider.ReadByte(i + 1));
                swapped.Add(hexBox1.ByteProvider.ReadByte(i));
            }
            // After the loop, i equals the length for even sizes and length minus one for odd
            // sizes, so this adds the leftover byte.
            if (i < hexBox1.ByteProvider.Length)
            {
                swapped.Add(hexBox1.ByteProvider.ReadByte(i));
            }
            // The swapped list is loaded back through LoadData, replacing the shown buffer.
            LoadData(ref swapped);
        }

        /// <summary>
        /// Erase check uses the same read command sequence as a normal read, with
        /// _eraseCheckInProgress set first.
        /// </summary>
        private void toolStripButton_memoryCheckErase_Click(object sender, EventArgs e)
        {
            if (MEM_CheckSelected())
            {
                // The flag is set before the progress window and the command, so it is already in
                // place when the read starts.
                _eraseCheckInProgress = true;
                StartMemoryProcess();
                USB_SetHardware();

                _cmdH = _cmdMemType;
                _cmdL = _cmdMemSymbol;
                USB_WriteCmd(_cmdH, _cmdL);
                _flagRead = true;
            }
        }

        private void toolStripButton_openFile_Click(object sender, EventArgs e)
        {
            otwórzToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Saving is allowed only for a non-empty buffer; otherwise an information dialog is shown.
        /// </summary>
        private void toolStripButton_saveFile_Click(object sender, EventArgs e)
        {
            if (hexBox1.ByteProvider != null &&  hexBox1.ByteProvider.Length > 0)
                zapiszToolStripMenuItem_Click(sender, e);
            else
                MessageBox.Show("Bufor jest pusty.", "Pusty bufor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Clicking this status label recalculates the CRC/hash, and hovering changes its colour to
        /// show it is clickable.
        /// </summary>
        private void toolStripStatusLabel2_Click(object sender, EventArgs e)
        {
            UpdateCrcHash();
        }

        private void toolStripStatusLabel2_MouseEnter(object sender, EventArgs e)
        {
            toolStripStatusLabel2.ForeColor = Color.DarkRed;
        }

        private void toolStripStatusLabel2_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel2.ForeColor = Color.DarkGray;
        }

        /// <summary>
        /// Retries the connection on each tick until a device is connected.
        /// </summary>
        private void timer_firstConnect_Tick(object sender, EventArgs e)
        {
            // A connection made by another path also stops the timer.
            if (_deviceConnected == true)
            {
                timer_firstConnect.Stop();
                return;
            }

            // The timer stops only when Connect reports success; a failed attempt is tried again
            // on the next tick.
            if (Connect())
                timer_firstConnect.Stop();
        }

        /// <summary>
        /// Makes the hidden diagnostic menu visible; nothing here hides it again.
        /// </summary>
        private void diagnosticMenuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            diagnostyczneToolStripMenuItem.Visible = true;
        }

        /// <summary>
        /// Shows a timeout dialog on each tick; this handler does not stop the timer.
        /// </summary>
        private void timer_writeDataTimeout_Tick(object sender, EventArgs e)
        {
            MessageBox.Show("WriteData() timeout", "Błąd!", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Keeps the four write-sequence menu items mutually exclusive. Called with 0 it reports
        /// the checked item as 1 to 4; with 1 to 4 it checks that item and returns 0.
        /// </summary>
        private int sekwencjaZapisuToolStrip(int number)
        {
            // Items are tested in a fixed order, so if several are checked the first one in this
            // order wins.
            if (number == 0)
            {
                if (czyszczenieZapisWeryfikacjaToolStripMenuItem.Checked)
                    return 1;
                if (czyszczenieZapisToolStripMenuItem.Checked)
                    return 2;
                if (zapisWeryfikacjaToolStripMenuItem.Checked)
                    return 3;
                if (zapisToolStripMenuItem.Checked)
                    return 4;

            }
            // Reached for any nonzero number, and for 0 when no item is checked; all four are
            // cleared before exactly one is checked.
            czyszczenieZapisWeryfikacjaToolStripMenuItem.Checked = false;
            czyszczenieZapisToolStripMenuItem.Checked = false;
            zapisWeryfikacjaToolStripMenuItem.Checked = false;
            zapisToolStripMenuItem.Checked = false;
            switch (number)
            {
                case 1:
                    czyszczenieZapisWeryfikacjaToolStripMenuItem.Checked = true;
                    break;
                case 2:
                    czyszczenieZapisToolStripMenuItem.Checked = true;
                    break;
                case 3:
                    zapisWeryfikacjaToolStripMenuItem.Checked = true;
                    break;
                case 4:
                    zapisToolStripMenuItem.Checked = true;
                    break;
                // Any number outside 1 to 4, including 0 with nothing checked, falls back to item
                // 2. So a query with nothing checked returns 0 and leaves item 2 checked, and the
                // next query returns 2.
                default:
                    czyszczenieZapisToolStripMenuItem.Checked = true;
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Each sequence menu item passes its own position, 1 to 4, to select itself and clear the
        /// others.
        /// </summary>
        private void czyszczenieZapisWeryfikacjaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sekwencjaZapisuToolStrip(1);
        }

        private void czyszczenieZapisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sekwencjaZapisuToolStrip(2);
        }

        private void zapisWeryfikacjaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sekwencjaZapisuToolStrip(3);
        }

        private void zapisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sekwencjaZapisuToolStrip(4);
        }
    }
}
