/*
 * Handles the hex editor buffer for files and device reads, and sets which memory chip is
 * selected. A file opened from disk (.hex is parsed into bytes; .bin is edited in place through a
 * file-backed provider) or a buffer read from the programmer goes into hexBox1.ByteProvider.
 * Saving either writes back in place or goes through the save dialog. CloseFile and CleanUp
 * release the provider and reset the shared fields _fileOpenedName, _fileSavedName and
 * _fileOpenedFromHdd. The chip menu handlers all go through setMemory, which stores the command
 * bytes, size, voltage and bus that later operations read. Most paths end by calling ManageAbility
 * to refresh which controls are enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ColorProgressBar;
using System.IO;

namespace HID_DIAG
{
    public partial class Main : Form
    {
        //waliduj dane otrzymane z PICa
        private bool VerifiData()
        {
            //sprawdz czy zawartosc jest prawidlowa
            if (hexBox1.ByteProvider != null)
            {
                //porownaj rozmiar bufora z pojemnoscia pamieci
                if (hexBox1.ByteProvider.Length != _receivedBuffer.Count())
                {
                    // Only reached when the two lengths differ. Example: _memSize 128, editor 200
                    // bytes, received 128 gives both messages and a false result.
                    if (hexBox1.ByteProvider.Length > _memSize)
                    {
                        Program.ShowError("Błąd weryfikacji - bufor wejściowy jest większy od pojemności wybranej pamięci");
                        Program.ShowMessage("Zapisano tylko " + _memSize + " bajtów do pamięci.");
                        return false;
                    }
                    // A smaller editor buffer only produces a notice and verification goes on to
                    // the byte loop.
                    Program.ShowMessage("Bufor wejściowy jest mniejszy niż pojemność pamięci - dopisano 0xFF");
                }

                // The loop runs over the editor length, not the received count, so every editor
                // byte must have a counterpart in _receivedBuffer.
                for (int i = 0; i < hexBox1.ByteProvider.Length; i++)
                {
                    if (hexBox1.ByteProvider.ReadByte(i) != _receivedBuffer[i])
                    {
                        // The address is formatted as hex with at least two digits, so a mismatch
                        // at byte 300 is reported as 0x12C.
                        Program.ShowError(string.Format("Błąd weryfikacji pod adresem 0x{0:X2}", i));
                        return false;
                    }
                }
                return true;
            }

            return true;
        }

        //wczytaj otrzymana tablice
        private void LoadData(ref List<byte> receivedBuffer)
        {
            // Any exception from building the provider or the CRC is swallowed, and the finally
            // block still refreshes control states.
            try
            {
                // No Changed handler is attached here, unlike OpenFile, so edits to a device read
                // do not raise hexBox1_ByteProviderChanged through this provider.
                hexBox1.ByteProvider = new Be.Windows.Forms.DynamicByteProvider(receivedBuffer);
                // Marks the buffer as coming from the device, which zapiszToolStripMenuItem_Click
                // uses to send saving through the Save As path.
                _fileOpenedFromHdd = false;
                UpdateCrcHash();
            }
            catch (Exception)
            { }
            finally
            {
                ManageAbility();
            }
        }

        /// <summary>
        /// Attached to each provider's Changed event in OpenFile. It raises
        /// _flagByteProviderChanged, which Main_FormClosing reads to decide whether to ask about
        /// saving.
        /// </summary>
        private void hexBox1_ByteProviderChanged(object sender, EventArgs e)
        {
            //zmieniona zawartosc hexboxa
            ManageAbility();

            _flagByteProviderChanged = true;
        }


        //wczytaj plik do hexboxa
        public void OpenFile(string fileName)
        {
            // Returns before anything is closed, so a missing path leaves the current buffer
            // untouched.
            if (!File.Exists(fileName))
            {
                Program.ShowMessage("plik nie istnieje");
                return;
            }

            // The previous buffer is released without asking before the new file is known to
            // parse, so a failed open leaves the editor empty.
            CloseFile(false); //tak dla pewnosci zamknij
            //otwarto plik
            try
            {
                //rozroznij pliki HEX od BIN
                if (fileName.Contains(".hex"))
                {
                    // Holds the raw text lines and the bytes FileParse.HexToBin converts them
                    // into.
                    List<string> hexStrBuff = new List<string>();
                    List<byte> hexBuff = new List<byte>();

                    //wczytaj wszystko do listy stringow
                    using (StreamReader inputStream = new StreamReader(
                        new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)
                        ))
                    {
                        // Reads every line into memory first because HexToBin takes the whole list
                        // at once.
                        string tmp;
                        while ((tmp = inputStream.ReadLine()) != null)
                            hexStrBuff.Add(tmp);
                    }

                    // A false result aborts the open. _fileOpenedName stays null because CloseFile
                    // already cleared it.
                    if (!FileParse.HexToBin(ref hexStrBuff, ref hexBuff))
                    {
                        Program.ShowError("Otwarcie pliku nie powiodlo sie");
                        return;
                    }
                    // The parsed bytes live only in memory, so edits to a .hex file are never
                    // written back in place and must be saved through the dialog.
                    var tmprov = new Be.Windows.Forms.DynamicByteProvider(hexBuff);
                    tmprov.Changed += new EventHandler(hexBox1_ByteProviderChanged); //event modyfikacji
                    hexBox1.ByteProvider = tmprov;

                    _fileOpenedName = fileName;
                }
                else if (fileName.Contains(".bin"))
                {
                    // The type is matched with Contains rather than by extension, so the first
                    // test that matches anywhere in the path decides, and .hex is tested before
                    // .bin.
                    Be.Windows.Forms.DynamicFileByteProvider tmpdynfile;
                    try
                    {
                        // The single-argument constructor opens the file for writing. An
                        // IOException here leads to the read-only attempt below.
                        tmpdynfile = new Be.Windows.Forms.DynamicFileByteProvider(fileName);
                        tmpdynfile.Changed += new EventHandler(hexBox1_ByteProviderChanged); //event modyfikacji
                    }
                    catch (IOException) //read only - brak uprawnien do zapisu?
                    {
                        try
                        {
                            // The second argument true opens the file read-only. The user is asked
                            // only after that open succeeds, so the provider must be disposed if
                            // they decline.
                            tmpdynfile = new Be.Windows.Forms.DynamicFileByteProvider(fileName, true);
                            if (Program.ShowQuestion("Plik jest tylko do odczytu - czy chcesz otworzyć plik w trybie read-only?")
                                == DialogResult.No)
                            {
                                // Disposing releases the file the provider opened. Returning
                                // leaves the editor empty because CloseFile already ran.
                                tmpdynfile.Dispose();
                                return;
                            }
                        }
                        catch (IOException)
                        {
                            // Both writable and read-only opens failed, so nothing is loaded.
                            Program.ShowError("Otwarcie pliku nie powiodlo sie");
                            return;
                        }
                    }

                    // A path matching neither .hex nor .bin skips both branches and leaves the
                    // provider null.
                    hexBox1.ByteProvider = tmpdynfile;
                    // _fileSavedName is not set here, so it stays null until a save succeeds.
                    _fileOpenedName = fileName;
                }

                //update crc-32  - tylko dla pliku < 1mb
                if (hexBox1.ByteProvider != null && hexBox1.ByteProvider.Length < (1024 * 1024))
                    UpdateCrcHash();
                else
                    toolStripStatusLabel2.Text = "CRC32: 0x        ";
            }
            catch (Exception ex)
            {
                // Errors from reading or parsing are shown, not rethrown, and ManageAbility still
                // runs.
                Program.ShowError(ex);
            }
            finally
            {
                ManageAbility();
            }
        }

        //zamknij plik w hexboxie (czyści bufor)
        //czy_zmieniony - true: spytaj czy zapisac jezeli zmodyfikowany
        //                false: nie pytaj
        private DialogResult CloseFile(Boolean czy_zmieniony)
        {
            // With nothing loaded there is nothing to ask about or dispose, so it returns OK
            // without reaching the finally block.
            if (hexBox1.ByteProvider == null)
                return DialogResult.OK;

            try
            {
                // With true, the user is asked only when the provider reports unsaved changes.
                // With false, the buffer is dropped without asking.
                if (czy_zmieniony)
                {
                    if (hexBox1.ByteProvider != null && hexBox1.ByteProvider.HasChanges())
                    {


                        // The result is returned as is, so callers can tell Yes, No and Cancel
                        // apart. Only Cancel keeps the buffer loaded.
                        DialogResult res = MessageBox.Show("Zapisać bufor do pliku?", "Mellelio IS (v1.2.1)",
                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

                        if (res == DialogResult.Yes)
                        {
                            // Saving, as Zapisz does it, runs before CleanUp because CleanUp
                            // disposes the provider that holds the changes.
                            zapiszToolStripMenuItem_Click(this, EventArgs.Empty);
                            // This runs after the save handler returns. When the save goes through
                            // the dialog, its FileOk handler runs while ShowDialog is still open,
                            // so SaveNewFile has finished before CleanUp.
                            CleanUp();
                        }
                        else if (res == DialogResult.No)
                            CleanUp();
                        else if (res == DialogResult.Cancel)
                            return res;

                        // Yes and No both reach here after CleanUp, and Cancel returns earlier
                        // with the buffer still loaded.
                        return res;
                    }
                    else
                        CleanUp();
                    // Nothing was changed, so the buffer was dropped and OK reports a plain close.
                    return DialogResult.OK;
                }

                CleanUp();
                return DialogResult.OK;
            }
            finally
            {
                // Runs on every path past the null check, including Cancel, so menu states always
                // match the editor afterwards.
                ManageAbility();
            }
        }

        /// <summary>
        /// Releases the current provider and clears the file tracking fields. Every close path ends
        /// here except Cancel.
        /// </summary>
        private void CleanUp()
        {
            if (hexBox1.ByteProvider != null)
            {
                // Only providers that implement IDisposable are disposed. A file-backed provider
                // keeps its file open until this runs.
                var tmp = hexBox1.ByteProvider as IDisposable;
                if (tmp != null)
                    tmp.Dispose();
                // Clearing ByteProvider empties the editor. The null check above keeps a second
                // call harmless.
                hexBox1.ByteProvider = null;
            }

            // Resetting both names and the disk flag makes the next save go through the dialog
            // until another disk .bin file is opened.
            _fileOpenedName = null;
            _fileSavedName = null;
            _fileOpenedFromHdd = false;
        }

        //zapisz do pliku
        //jezeli plik istniejacy na HDD i typ .bin
        private void SaveFile()
        {
            // Writes pending edits back to the file the provider was opened on, without a dialog.
            if (hexBox1.ByteProvider == null) { return; }

            try
            {
                // zapiszToolStripMenuItem_Click only calls this for a .bin opened from disk, which
                // OpenFile loads with a DynamicFileByteProvider.
                var dynfile = hexBox1.ByteProvider as Be.Windows.Forms.DynamicFileByteProvider;
                // ApplyChanges writes the edits into the original file, so the saved name is the
                // opened name.
                dynfile.ApplyChanges();
                _fileSavedName = _fileOpenedName;
            }
            catch (Exception ex)
            {
                Program.ShowError(ex);
            }
            finally
            {
                ManageAbility();
            }
        }

        /// <summary>
        /// Writes the whole editor buffer to the path chosen in saveFileDialog1, as raw bytes for
        /// .bin or as hex text for .hex.
        /// </summary>
        private void SaveNewFile()
        {
            if (hexBox1.ByteProvider == null) { return; }

            try
            {
                // FileMode.Create replaces an existing file of that name.
                using (FileStream outputFile = new FileStream(saveFileDialog1.FileName, FileMode.Create))
                {
                    // The format is chosen by a substring test on the chosen name, checked for
                    // .bin first.
                    if (saveFileDialog1.FileName.Contains(".bin"))
                    {
                        using (BinaryWriter writer = new BinaryWriter(outputFile))
                        {
                            // Copies byte by byte through ReadByte into one array so the whole
                            // buffer goes out in one Write call. Example: a 256-byte buffer
                            // becomes a 256-byte file.
                            var byteArray = new byte[hexBox1.ByteProvider.Length];
                            for (var i = 0; i < hexBox1.ByteProvider.Length; i++)
                                byteArray[i] = hexBox1.ByteProvider.ReadByte(i);

                            writer.Write(byteArray);
                        }
                    }

                    else if (saveFileDialog1.FileName.Contains(".hex"))
                    {
                        // Hex output goes through FileParse.BinToHex, which fills hexStrBuff from
                        // the bytes collected below.
                        using (StreamWriter writer = new StreamWriter(outputFile))
                        {
                            List<string> hexStrBuff = new List<string>();
                            List<byte> hexBuff = new List<byte>();

                            for (var i = 0; i < hexBox1.ByteProvider.Length; i++)
                                hexBuff.Add(hexBox1.ByteProvider.ReadByte(i));

                            FileParse.BinToHex(ref hexStrBuff, ref hexBuff);

                            // Lines are written with Write, not WriteLine, so any line breaks must
                            // come from the strings BinToHex produces.
                            for (var i = 0; i < hexStrBuff.Count; i++)
                                writer.Write(hexStrBuff.ElementAt(i));
                        }
                    }
                    else
                        return;

                    // Set only after one of the two formats was written. A name matching neither
                    // returns earlier and leaves _fileSavedName and the status label unchanged.
                    _fileSavedName = saveFileDialog1.FileName;
                }
                // Runs after the using block, so the stream is closed before success is reported.
                toolStripStatusLabel1.Text = "Zapisano plik: " + _fileSavedName;
            }
            catch (Exception ex)
            {
                // Write errors are shown, not rethrown. _fileSavedName keeps its earlier value
                // when the failure comes before the assignment above.
                Program.ShowError(ex);
            }
            finally
            {
                ManageAbility();
            }
        }

        private void otwórzToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //dialog otwarcia pliku
            openFileDialog1.ShowDialog();
        }

        /// <summary>
        /// Sets _fileOpenedFromHdd after OpenFile because OpenFile's CloseFile(false) resets it
        /// through CleanUp. The flag is set even when OpenFile returned early or failed.
        /// </summary>
        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            OpenFile(openFileDialog1.FileName);
            _fileOpenedFromHdd = true;
        }

        /// <summary>
        /// Saves in place only when a .bin file from disk is loaded. Device reads, .hex files and
        /// anything with no opened name go through the Save As dialog.
        /// </summary>
        private void zapiszToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //odrozniamy zapis plikow na HDD od zapisow dodanych z programatora
            if ((_fileOpenedName != null) && (_fileOpenedName != "") //jezeli cos jest otwarte
                && (_fileOpenedName.Contains(".bin")) && _fileOpenedFromHdd) //plik .bin i z dysku
            {
                SaveFile();
            }

            else //jezeli plik wczytany z programatora lub plik .hex to normalny zapis
                zapiszJakoToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The dialog's FileOk event runs saveFileDialog1_FileOk, so cancelling it writes nothing.
        /// </summary>
        private void zapiszJakoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //zapis pliku
            saveFileDialog1.ShowDialog();
        }

        /// <summary>
        /// Runs while the save dialog is still open, after the user confirms a file name.
        /// </summary>
        private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            //zapis danych z hexboxa
            SaveNewFile();
        }

        /// <summary>
        /// Asks about saving only for a disk file whose provider raised Changed. Any other buffer
        /// is closed and disposed without a prompt.
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel in the prompt sets e.Cancel, which keeps the form open with the buffer
            // intact.
            if (_fileOpenedFromHdd && _flagByteProviderChanged) //cos jest w hexboxie
            {
                //zapytaj czy zapisac przy zamknieciu aplikacji
                if (CloseFile(true) == DialogResult.Cancel)
                    e.Cancel = true;
            }
            else
                CloseFile(false);
        }

        /// <summary>
        /// Stores the chip settings read by later device and verify code, and shows the chip name
        /// on the drop-down button. _memSize is the capacity in bytes that VerifiData compares
        /// against.
        /// </summary>
        private void setMemory(string memName, Byte cmdMemType, Byte cmdMemSymbol,
            long memSize, VPP vpp, BUS bus)
        {
            _cmdMemType = cmdMemType;
            _cmdMemSymbol = cmdMemSymbol;
            _memSize = memSize;
            _Vpp = vpp;
            _Bus = bus;


            // The button shows the clicked item's text, so the label always matches the chosen
            // menu entry.
            toolStripDropDownButton_memoryChoose.Text = memName;
            
            //Vpp
            switch (vpp)
            {
                // Enables the Vpp items at or below the chip's level and disables the rest. Off is
                // enabled in every case. A level not listed here leaves the items as they were.
                case VPP.VPP_5V0:
                    toolStripMenuItem_VppOff.Enabled = true;
                    toolStripMenuItem_Vpp1v8.Enabled = true;
                    toolStripMenuItem_Vpp2v5.Enabled = true;
                    toolStripMenuItem_Vpp3v3.Enabled = true;
                    toolStripMenuItem_Vpp5v.Enabled = true;
                    break;
                // VPP_3V3, used by every FRAM entry below, disables only the 5 V item.
                case VPP.VPP_3V3:
                    toolStripMenuItem_VppOff.Enabled = true;
                    toolStripMenuItem_Vpp1v8.Enabled = true;
                    toolStripMenuItem_Vpp2v5.Enabled = true;
                    toolStripMenuItem_Vpp3v3.Enabled = true;
                    toolStripMenuItem_Vpp5v.Enabled = false;
                    break;
                case VPP.VPP_2V5:
                    toolStripMenuItem_VppOff.Enabled = true;
                    toolStripMenuItem_Vpp1v8.Enabled = true;
                    toolStripMenuItem_Vpp2v5.Enabled = true;
                    toolStripMenuItem_Vpp3v3.Enabled = false;
                    toolStripMenuItem_Vpp5v.Enabled = false;
                    break;
                case VPP.VPP_1V8:
                    toolStripMenuItem_VppOff.Enabled = true;
                    toolStripMenuItem_Vpp1v8.Enabled = true;
                    toolStripMenuItem_Vpp2v5.Enabled = false;
                    toolStripMenuItem_Vpp3v3.Enabled = false;
                    toolStripMenuItem_Vpp5v.Enabled = false;
                    break;
                // VPP_0 leaves only the Off item enabled.
                case VPP.VPP_0:
                    toolStripMenuItem_VppOff.Enabled = true;
                    toolStripMenuItem_Vpp1v8.Enabled = false;
                    toolStripMenuItem_Vpp2v5.Enabled = false;
                    toolStripMenuItem_Vpp3v3.Enabled = false;
                    toolStripMenuItem_Vpp5v.Enabled = false;
                    break;
            }

            // Sets a flag here instead of calling ManageAbility directly, unlike the file methods
            // above.
            _flagManageAbility = true;
        }

        /// <summary>
        /// Each chip handler passes its own label, a command high byte (EEPROM or FRAM group), a
        /// chip-specific low byte, the size in bytes, a Vpp level and a bus, then records its menu
        /// item. Here 128 bytes over BUS_I2C at VPP_5V0.
        /// </summary>
        private void toolStripMenuItem_2401_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_2401.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_24C01, 128, Main.VPP.VPP_5V0,
                Main.BUS.BUS_I2C);
            // Recorded after setMemory, so the current item always matches the settings just
            // stored.
            _toolStripMenuItemCurent = toolStripMenuItem_2401;
        }

        private void toolStripMenuItem_2402_Click(object sender, EventArgs e)
        {
            // Size doubles through this I2C EEPROM series: 256 bytes here, then 512, 1024 and on
            // up to 65536.
            setMemory(toolStripMenuItem_2402.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_24C02, 256, Main.VPP.VPP_5V0,
                Main.BUS.BUS_I2C);
            _toolStripMenuItemCurent = toolStripMenuItem_2402;
        }

        private void toolStripMenuItem_2404_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_2404.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_24C04, 512, Main.VPP.VPP_5V0,
                Main.BUS.BUS_I2C);
            _toolStripMenuItemCurent = toolStripMenuItem_2404;
        }

        private void toolStripMenuItem_2408_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_2408.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_24C08, 1024, Main.VPP.VPP_5V0,
                Main.BUS.BUS_I2C);
            _toolStripMenuItemCurent = toolStripMenuItem_2408;
        }

        private void toolStripMenuItem_2416_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_2416.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_24C16, 2048, Main.VPP.VPP_5V0,
                Main.BUS.BUS_I2C);
            _toolStripMenuItemCurent = toolStripMenuItem_2416;
        }

        private void toolStripMenuItem_2432_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_2432.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_24C32, 4096, Main.VPP.VPP_5V0,
                Main.BUS.BUS_I2C);
            _toolStripMenuItemCurent = toolStripMenuItem_2432;
        }

        private void toolStripMenuItem_2464_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_2464.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_24C64, 8192, Main.VPP.VPP_5V0,
                Main.BUS.BUS_I2C);
            _toolStripMenuItemCurent = toolStripMenuItem_2464;
        }

        private void toolStripMenuItem__24128_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem__24128.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_24C128, 16384, Main.VPP.VPP_5V0,
                Main.BUS.BUS_I2C);
            _toolStripMenuItemCurent = toolStripMenuItem__24128;
        }

        private void toolStripMenuItem_24256_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_24256.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_24C256, 32768, Main.VPP.VPP_5V0,
                Main.BUS.BUS_I2C);
            _toolStripMenuItemCurent = toolStripMenuItem_24256;
        }

        private void toolStripMenuItem_24512_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_24512.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_24C512, 65536, Main.VPP.VPP_5V0,
                Main.BUS.BUS_I2C);
            _toolStripMenuItemCurent = toolStripMenuItem_24512;
        }

        private void toolStripMenuItem_241024_Click(object sender, EventArgs e)
        {
            // 131072 bytes, the largest size passed by any handler here.
            setMemory(toolStripMenuItem_241024.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_24C1024, 131072, Main.VPP.VPP_5V0,
                Main.BUS.BUS_I2C);
            _toolStripMenuItemCurent = toolStripMenuItem_241024;
        }

        private void toolStripMenuItem_241025_Click(object sender, EventArgs e)
        {
            // Same size and bus as the previous item but a different low command byte, so the
            // device receives a different request for the same capacity.
            setMemory(toolStripMenuItem_241025.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_24C1025, 131072, Main.VPP.VPP_5V0,
                Main.BUS.BUS_I2C);
            _toolStripMenuItemCurent = toolStripMenuItem_241025;
        }

        private void toolStripMenuItem__241026_Click(object sender, EventArgs e)
        {
            // Also 131072 bytes with its own low byte. The last three I2C EEPROM items differ only
            // in that byte and in their label.
            setMemory(toolStripMenuItem__241026.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_24C1026, 131072, Main.VPP.VPP_5V0,
                Main.BUS.BUS_I2C);
            _toolStripMenuItemCurent = toolStripMenuItem__241026;
        }

        private void toolStripMenuItem_25010_Click(object sender, EventArgs e)
        {
            // The SPI EEPROM items use the same EEPROM high byte and sizes as the I2C series. Only
            // BUS_SPI and the low byte differ, starting again at 128 bytes.
            setMemory(toolStripMenuItem_25010.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_25LC010, 128, Main.VPP.VPP_5V0,
                Main.BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_25010;
        }

        private void toolStripMenuItem_25020_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_25020.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_25LC020, 256, Main.VPP.VPP_5V0,
                Main.BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_25020;
        }

        private void toolStripMenuItem_25040_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_25040.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_25LC040, 512, Main.VPP.VPP_5V0,
                Main.BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_25040;
        }

        private void toolStripMenuItem_25080_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_25080.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_25LC080, 1024, Main.VPP.VPP_5V0,
                Main.BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_25080;
        }

        private void toolStripMenuItem_25160_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_25160.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_25LC160, 2048, Main.VPP.VPP_5V0,
                Main.BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_25160;
        }

        private void toolStripMenuItem_25320_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_25320.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_25LC320, 4096, Main.VPP.VPP_5V0,
                Main.BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_25320;
        }

        private void toolStripMenuItem_25640_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_25640.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_25LC640, 8192, Main.VPP.VPP_5V0,
                Main.BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_25640;
        }

        private void toolStripMenuItem_25128_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_25128.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_25LC128, 16384, Main.VPP.VPP_5V0,
                Main.BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_25128;
        }

        private void toolStripMenuItem_25256_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_25256.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_25LC256, 32768, Main.VPP.VPP_5V0,
                Main.BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_25256;
        }

        private void toolStripMenuItem_25512_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_25512.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_25LC512, 65536, Main.VPP.VPP_5V0,
                Main.BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_25512;
        }

        private void toolStripMenuItem_251024_Click(object sender, EventArgs e)
        {
            // 131072 bytes over BUS_SPI, the top of the SPI EEPROM series.
            setMemory(toolStripMenuItem_251024.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_25LC1024, 131072, Main.VPP.VPP_5V0,
                Main.BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_251024;
        }

        private void toolStripMenuItem_9346_Click(object sender, EventArgs e)
        {
            // Passes the same low byte as the next item, so both send the same request. Only the
            // label and _toolStripMenuItemCurent differ.
            setMemory(toolStripMenuItem_9346.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_93C46A, 128, Main.VPP.VPP_5V0,
                Main.BUS.BUS_uWIRE);
            _toolStripMenuItemCurent = toolStripMenuItem_9346;
        }

        private void toolStripMenuItem_9346A_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_9346A.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_93C46A, 128, Main.VPP.VPP_5V0,
                Main.BUS.BUS_uWIRE);
            _toolStripMenuItemCurent = toolStripMenuItem_9346A;
        }

        private void toolStripMenuItem_9346B_Click(object sender, EventArgs e)
        {
            // This item, the C variant and the S variant all pass the same B low byte, all with
            // 128 bytes over BUS_uWIRE.
            setMemory(toolStripMenuItem_9346B.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_93C46B, 128, Main.VPP.VPP_5V0,
                Main.BUS.BUS_uWIRE);
            _toolStripMenuItemCurent = toolStripMenuItem_9346B;
        }

        private void toolStripMenuItem_9346C_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_9346C.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_93C46B, 128, Main.VPP.VPP_5V0,
                Main.BUS.BUS_uWIRE);
            _toolStripMenuItemCurent = toolStripMenuItem_9346C;
        }

        private void toolStripMenuItem_93S46_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_93S46.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_93C46B, 128, Main.VPP.VPP_5V0,
                Main.BUS.BUS_uWIRE);
            _toolStripMenuItemCurent = toolStripMenuItem_93S46;
        }

        private void toolStripMenuItem_9356_Click(object sender, EventArgs e)
        {
            // The uWIRE entries repeat the same pattern at 256, 512, 1024 and 2048 bytes. The
            // plain and A items share the A byte, and B and C (and S where present) share the B
            // byte.
            setMemory(toolStripMenuItem_9356.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_93C56A, 256, Main.VPP.VPP_5V0,
                Main.BUS.BUS_uWIRE);
            _toolStripMenuItemCurent = toolStripMenuItem_9356;
        }

        private void toolStripMenuItem_9356A_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_9356A.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_93C56A, 256, Main.VPP.VPP_5V0,
                Main.BUS.BUS_uWIRE);
            _toolStripMenuItemCurent = toolStripMenuItem_9356A;
        }

        private void toolStripMenuItem_9356B_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_9356B.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_93C56B, 256, Main.VPP.VPP_5V0,
                Main.BUS.BUS_uWIRE);
            _toolStripMenuItemCurent = toolStripMenuItem_9356B;
        }

        private void toolStripMenuItem_9356C_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_9356C.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_93C56B, 256, Main.VPP.VPP_5V0,
                Main.BUS.BUS_uWIRE);
            _toolStripMenuItemCurent = toolStripMenuItem_9356C;
        }

        private void toolStripMenuItem_93S56_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_93S56.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_93C56B, 256, Main.VPP.VPP_5V0,
                Main.BUS.BUS_uWIRE);
            _toolStripMenuItemCurent = toolStripMenuItem_93S56;
        }

        private void toolStripMenuItem_9366_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_9366.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_93C66A, 512, Main.VPP.VPP_5V0,
                Main.BUS.BUS_uWIRE);
            _toolStripMenuItemCurent = toolStripMenuItem_9366;
        }

        private void toolStripMenuItem_9366A_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_9366A.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_93C66A, 512, Main.VPP.VPP_5V0,
                Main.BUS.BUS_uWIRE);
            _toolStripMenuItemCurent = toolStripMenuItem_9366A;
        }

        private void toolStripMenuItem_9366B_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_9366B.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_93C66B, 512, Main.VPP.VPP_5V0,
                Main.BUS.BUS_uWIRE);
            _toolStripMenuItemCurent = toolStripMenuItem_9366B;
        }

        private void toolStripMenuItem_9366C_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_9366C.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_93C66B, 512, Main.VPP.VPP_5V0,
                Main.BUS.BUS_uWIRE);
            _toolStripMenuItemCurent = toolStripMenuItem_9366C;
        }

        private void toolStripMenuItem_93S66_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_93S66.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_93C66B, 512, Main.VPP.VPP_5V0,
                Main.BUS.BUS_uWIRE);
            _toolStripMenuItemCurent = toolStripMenuItem_93S66;
        }

        private void toolStripMenuItem_9376_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_9376.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_93C76A, 1024, Main.VPP.VPP_5V0,
                Main.BUS.BUS_uWIRE);
            _toolStripMenuItemCurent = toolStripMenuItem_9376;
        }

        private void toolStripMenuItem_9376A_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_9376A.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_93C76A, 1024, Main.VPP.VPP_5V0,
                Main.BUS.BUS_uWIRE);
            _toolStripMenuItemCurent = toolStripMenuItem_9376A;
        }

        private void toolStripMenuItem_9376B_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_9376B.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_93C76B, 1024, Main.VPP.VPP_5V0,
                Main.BUS.BUS_uWIRE);
            _toolStripMenuItemCurent = toolStripMenuItem_9376B;
        }

        private void toolStripMenuItem_9376C_Click(object sender, EventArgs e)
        {
            // The C variant again reuses the B low byte, here at 1024 bytes.
            setMemory(toolStripMenuItem_9376C.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_93C76B, 1024, Main.VPP.VPP_5V0,
                Main.BUS.BUS_uWIRE);
            _toolStripMenuItemCurent = toolStripMenuItem_9376C;
        }

        private void toolStripMenuItem_9386_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_9386.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_93C86A, 2048, Main.VPP.VPP_5V0,
                Main.BUS.BUS_uWIRE);
            _toolStripMenuItemCurent = toolStripMenuItem_9386;
        }

        private void toolStripMenuItem_9386A_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_9386A.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_93C86A, 2048, Main.VPP.VPP_5V0,
                Main.BUS.BUS_uWIRE);
            _toolStripMenuItemCurent = toolStripMenuItem_9386A;
        }

        private void toolStripMenuItem_9386B_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_9386B.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_93C86B, 2048, Main.VPP.VPP_5V0,
                Main.BUS.BUS_uWIRE);
            _toolStripMenuItemCurent = toolStripMenuItem_9386B;
        }

        private void toolStripMenuItem_9386C_Click(object sender, EventArgs e)
        {
            // 2048 bytes, the largest size on BUS_uWIRE.
            setMemory(toolStripMenuItem_9386C.Text, Constants.USB_CMDH_READ_MEM_EEPROM, Constants.USB_CMDL_MEM_93C86B, 2048, Main.VPP.VPP_5V0,
                Main.BUS.BUS_uWIRE);
            _toolStripMenuItemCurent = toolStripMenuItem_9386C;
        }

        private void toolStripMenuItem_FM24CL04_Click(object sender, EventArgs e)
        {
            // FRAM entries switch the high byte to USB_CMDH_READ_MEM_FRAM and pass VPP_3V3, so the
            // 5 V item is disabled after selection.
            setMemory(toolStripMenuItem_FM24CL04.Text, Constants.USB_CMDH_READ_MEM_FRAM, Constants.USB_CMDL_MEM_FM24CL04, 512, Main.VPP.VPP_3V3,
                Main.BUS.BUS_I2C);
            _toolStripMenuItemCurent = toolStripMenuItem_FM24CL04;
        }

        private void toolStripMenuItem_FM24CL16_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_FM24CL16.Text, Constants.USB_CMDH_READ_MEM_FRAM, Constants.USB_CMDL_MEM_FM24CL16, 2048, Main.VPP.VPP_3V3,
                Main.BUS.BUS_I2C);
            _toolStripMenuItemCurent = toolStripMenuItem_FM24CL16;
        }

        private void toolStripMenuItem_FM24CL32_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_FM24CL32.Text, Constants.USB_CMDH_READ_MEM_FRAM, Constants.USB_CMDL_MEM_FM24CL32, 4096, Main.VPP.VPP_3V3,
                Main.BUS.BUS_I2C);
            _toolStripMenuItemCurent = toolStripMenuItem_FM24CL32;
        }

        private void toolStripMenuItem_FM24CL64_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_FM24CL64.Text, Constants.USB_CMDH_READ_MEM_FRAM, Constants.USB_CMDL_MEM_FM24CL64, 8192, Main.VPP.VPP_3V3,
                Main.BUS.BUS_I2C);
            _toolStripMenuItemCurent = toolStripMenuItem_FM24CL64;
        }

        private void toolStripMenuItem_FM24CL256_Click(object sender, EventArgs e)
        {
            // The low byte constant here is USB_CMDL_MEM_FM24L256, spelled without the C that the
            // item name has. The size is 32768 bytes.
            setMemory(toolStripMenuItem_FM24CL256.Text, Constants.USB_CMDH_READ_MEM_FRAM, Constants.USB_CMDL_MEM_FM24L256, 32768, Main.VPP.VPP_3V3,
                Main.BUS.BUS_I2C);
            _toolStripMenuItemCurent = toolStripMenuItem_FM24CL256;
        }

        private void toolStripMenuItem_FM24V01_Click(object sender, EventArgs e)
        {
            // In this group 16384 bytes (V01), 32768 (V02) and 65536 (V05) grow with the suffix,
            // all over BUS_I2C.
            setMemory(toolStripMenuItem_FM24V01.Text, Constants.USB_CMDH_READ_MEM_FRAM, Constants.USB_CMDL_MEM_FM24V01, 16384, Main.VPP.VPP_3V3,
                Main.BUS.BUS_I2C);
            _toolStripMenuItemCurent = toolStripMenuItem_FM24V01;
        }

        private void toolStripMenuItem_FM24V02_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_FM24V02.Text, Constants.USB_CMDH_READ_MEM_FRAM, Constants.USB_CMDL_MEM_FM24V02, 32768, Main.VPP.VPP_3V3,
                Main.BUS.BUS_I2C);
            _toolStripMenuItemCurent = toolStripMenuItem_FM24V02;
        }

        private void toolStripMenuItem_FM24V05_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_FM24V05.Text, Constants.USB_CMDH_READ_MEM_FRAM, Constants.USB_CMDL_MEM_FM24V05, 65536, Main.VPP.VPP_3V3,
                Main.BUS.BUS_I2C);
            _toolStripMenuItemCurent = toolStripMenuItem_FM24V05;
        }

        private void toolStripMenuItem_FM25L04_Click(object sender, EventArgs e)
        {
            // The SPI FRAM entries mirror the I2C ones with BUS_SPI and their own low bytes,
            // starting at 512 bytes.
            setMemory(toolStripMenuItem_FM25L04.Text, Constants.USB_CMDH_READ_MEM_FRAM, Constants.USB_CMDL_MEM_FM25L04, 512, Main.VPP.VPP_3V3,
                Main.BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_FM25L04;
        }

        private void toolStripMenuItem_FM25L16_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_FM25L16.Text, Constants.USB_CMDH_READ_MEM_FRAM, Constants.USB_CMDL_MEM_FM25L16, 2048, Main.VPP.VPP_3V3,
                Main.BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_FM25L16;
        }

        private void toolStripMenuItem_FM25L64_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_FM25L64.Text, Constants.USB_CMDH_READ_MEM_FRAM, Constants.USB_CMDL_MEM_FM25L64, 8192, Main.VPP.VPP_3V3,
                Main.BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_FM25L64;
        }

        private void toolStripMenuItem_FM25L256_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_FM25L256.Text, Constants.USB_CMDH_READ_MEM_FRAM, Constants.USB_CMDL_MEM_FM25L256, 32768, Main.VPP.VPP_3V3,
                Main.BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_FM25L256;
        }

        private void toolStripMenuItem_FM25L512_Click(object sender, EventArgs e)
        {
            // 65536 bytes, the largest SPI FRAM size here.
            setMemory(toolStripMenuItem_FM25L512.Text, Constants.USB_CMDH_READ_MEM_FRAM, Constants.USB_CMDL_MEM_FM25L512, 65536, Main.VPP.VPP_3V3,
                Main.BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_FM25L512;
        }

        private void toolStripMenuItem_FM25V01_Click(object sender, EventArgs e)
        {
            setMemory(toolStripMenuItem_FM25V01.Text, Constants.USB_CMDH_READ_MEM_FRAM, Constants.USB_CMDL_MEM_FM25V01, 16384, Main.VPP.VPP_3V3,
                Main.BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_FM25V01;
        }

        private void toolStripMenuItem_FM25V02_Click(object sender, EventArgs e)
        {
            // The last chip entry: 32768 bytes over BUS_SPI at VPP_3V3, recorded as the current
            // item like every other handler.
            setMemory(toolStripMenuItem_FM25V02.Text, Constants.USB_CMDH_READ_MEM_FRAM, Constants.USB_CMDL_MEM_FM25V02, 32768, Main.VPP.VPP_3V3,
                Main.BUS.BUS_SPI);
            _toolStripMenuItemCurent = toolStripMenuItem_FM25V02;
        }
    }
}
