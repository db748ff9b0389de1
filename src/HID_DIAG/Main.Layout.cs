/*
 * Creates the form's controls and wires their handlers: hex buffer view, memory and voltage menus,
 * timers, dialogs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using Be.Windows.Forms;
using System.Drawing;

using System.DirectoryServices;
using Microsoft.Win32;

namespace HID_DIAG
{
    public partial class Main : Form
    {
        /// <summary>
        /// Layout stays suspended until every control is configured, then resumes once.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.timerFirstConnect = new System.Windows.Forms.Timer(this.components);
            this.timerEvents = new System.Windows.Forms.Timer(this.components);
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.directoryEntry1 = new System.DirectoryServices.DirectoryEntry();
            this.hexBox1 = new Be.Windows.Forms.HexBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.plikToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otwórzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zapiszToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zapiszJakoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diagnosticMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ustawieniaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zapisPamięciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.czyszczenieZapisWeryfikacjaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.czyszczenieZapisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zapisWeryfikacjaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zapisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pomocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.informacjeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktualizacjeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diagnostyczneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hexToTxtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jumpToBootloaderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateFullAutoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.timer_timeout = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_openFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_saveFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButton_memoryChoose = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem_EEPROM = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_24series = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_2401 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_2402 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_2404 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_2408 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_2416 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_2432 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_2464 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem__24128 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_24256 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_24512 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_241024 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_241025 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem__241026 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_25series = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_25010 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_25020 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_25040 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_25080 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_25160 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_25320 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_25640 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_25128 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_25256 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_25512 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_251024 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_93series = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_9346 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_9346A = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_9346B = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_9346C = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_93S46 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_9356 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_9356A = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_9356B = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_9356C = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_93S56 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_9366 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_9366A = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_9366B = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_9366C = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_93S66 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_9376 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_9376A = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_9376B = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_9376C = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_9386 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_9386A = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_9386B = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_9386C = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FRAM = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FM24series = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FM24CL04 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FM24CL16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FM24CL32 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FM24CL64 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FM24CL256 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FM24V01 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FM24V02 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FM24V05 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FM25series = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FM25L04 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FM25L16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FM25L64 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FM25L256 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FM25L512 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FM25V01 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FM25V02 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FM25V05 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FM25V10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FM25V20 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_FLASH = new System.Windows.Forms.ToolStripMenuItem();
            this.seriesToolStripMenuItem_GENFLASH25 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GENFLASH25512 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GENFLASH25010 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GENFLASH25020 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GENFLASH25040 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GENFLASH25080 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GENFLASH25016 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_GENFLASH25032 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SST25VFseries = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SST25VF512 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SST25VF512A = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SST25VF512B = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SST25VF010 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SST25VF010A = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SST25VF010B = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SST25VF020 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SST25VF020A = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SST25VF020B = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SST25VF040 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SST25VF040B = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SST25VF080 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SST25VF080B = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SST25VF016 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SST25VF016B = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SST25VF032B = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SST25WFseries = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SST25WF512 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SST25WF010 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SST25WF020 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SST25WF040 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SST25WF080 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton_vpp = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem_VppOff = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Vpp1v8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Vpp2v5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Vpp3v3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Vpp5v = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_memoryRead = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_memoryWrite = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_memoryErase = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_memoryCheckErase = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_swapBytes = new System.Windows.Forms.ToolStripButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.timer_firstConnect = new System.Windows.Forms.Timer(this.components);
            this.timer_writeDataTimeout = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerFirstConnect
            // 
            this.timerFirstConnect.Enabled = true;
            this.timerFirstConnect.Interval = 1000;
            this.timerFirstConnect.Tick += new System.EventHandler(this.timerFirstConnect_Tick);
            // 
            // timerEvents
            // 
            this.timerEvents.Enabled = true;
            this.timerEvents.Interval = 50;
            this.timerEvents.Tick += new System.EventHandler(this.timerEvents_Tick);
            // 
            // hexBox1
            // 
            this.hexBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hexBox1.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hexBox1.LineInfoForeColor = System.Drawing.Color.Gray;
            this.hexBox1.LineInfoVisible = true;
            this.hexBox1.Location = new System.Drawing.Point(0, 0);
            this.hexBox1.Name = "hexBox1";
            this.hexBox1.ShadowSelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(60)))), ((int)(((byte)(188)))), ((int)(((byte)(255)))));
            this.hexBox1.Size = new System.Drawing.Size(682, 509);
            this.hexBox1.StringViewVisible = true;
            this.hexBox1.TabIndex = 4;
            this.hexBox1.UseFixedBytesPerLine = true;
            this.hexBox1.VScrollBarVisible = true;
            this.hexBox1.ByteProviderChanged += new System.EventHandler(this.hexBox1_ByteProviderChanged);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 589);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(684, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(134, 17);
            this.toolStripStatusLabel1.Text = "Programator odłączony.";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.AutoToolTip = true;
            this.toolStripStatusLabel2.ForeColor = System.Drawing.Color.DimGray;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(535, 17);
            this.toolStripStatusLabel2.Spring = true;
            this.toolStripStatusLabel2.Text = "CRC32";
            this.toolStripStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripStatusLabel2.ToolTipText = "Kliknij aby odświeżyć sumę kontrolną pliku.";
            this.toolStripStatusLabel2.Click += new System.EventHandler(this.toolStripStatusLabel2_Click);
            this.toolStripStatusLabel2.MouseEnter += new System.EventHandler(this.toolStripStatusLabel2_MouseEnter);
            this.toolStripStatusLabel2.MouseLeave += new System.EventHandler(this.toolStripStatusLabel2_MouseLeave);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "bin";
            this.saveFileDialog1.Filter = "Binary (*.bin)|*.bin|Intel Hex (*.hex)|*.hex";
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plikToolStripMenuItem,
            this.ustawieniaToolStripMenuItem,
            this.pomocToolStripMenuItem,
            this.diagnostyczneToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(684, 24);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // plikToolStripMenuItem
            // 
            this.plikToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.otwórzToolStripMenuItem,
            this.zapiszToolStripMenuItem,
            this.zapiszJakoToolStripMenuItem,
            this.diagnosticMenuToolStripMenuItem});
            this.plikToolStripMenuItem.Name = "plikToolStripMenuItem";
            this.plikToolStripMenuItem.Size = new System.Drawing.Size(38, 20);
            this.plikToolStripMenuItem.Text = "Plik";
            // 
            // otwórzToolStripMenuItem
            // 
            this.otwórzToolStripMenuItem.Name = "otwórzToolStripMenuItem";
            this.otwórzToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
            this.otwórzToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.otwórzToolStripMenuItem.Text = "&Otwórz";
            this.otwórzToolStripMenuItem.Click += new System.EventHandler(this.otwórzToolStripMenuItem_Click);
            // 
            // zapiszToolStripMenuItem
            // 
            this.zapiszToolStripMenuItem.Name = "zapiszToolStripMenuItem";
            this.zapiszToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
            this.zapiszToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.zapiszToolStripMenuItem.Text = "Zapisz";
            this.zapiszToolStripMenuItem.Click += new System.EventHandler(this.zapiszToolStripMenuItem_Click);
            // 
            // zapiszJakoToolStripMenuItem
            // 
            this.zapiszJakoToolStripMenuItem.Name = "zapiszJakoToolStripMenuItem";
            this.zapiszJakoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.zapiszJakoToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.zapiszJakoToolStripMenuItem.Text = "Z&apisz jako";
            this.zapiszJakoToolStripMenuItem.Click += new System.EventHandler(this.zapiszJakoToolStripMenuItem_Click);
            // 
            // diagnosticMenuToolStripMenuItem
            // 
            this.diagnosticMenuToolStripMenuItem.Name = "diagnosticMenuToolStripMenuItem";
            this.diagnosticMenuToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)));
            this.diagnosticMenuToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.diagnosticMenuToolStripMenuItem.Text = "DM";
            this.diagnosticMenuToolStripMenuItem.Visible = false;
            this.diagnosticMenuToolStripMenuItem.Click += new System.EventHandler(this.diagnosticMenuToolStripMenuItem_Click);
            // 
            // ustawieniaToolStripMenuItem
            // 
            this.ustawieniaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zapisPamięciToolStripMenuItem});
            this.ustawieniaToolStripMenuItem.Name = "ustawieniaToolStripMenuItem";
            this.ustawieniaToolStripMenuItem.Size = new System.Drawing.Size(76, 20);
            this.ustawieniaToolStripMenuItem.Text = "Ustawienia";
            // 
            // zapisPamięciToolStripMenuItem
            // 
            this.zapisPamięciToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.czyszczenieZapisWeryfikacjaToolStripMenuItem,
            this.czyszczenieZapisToolStripMenuItem,
            this.zapisWeryfikacjaToolStripMenuItem,
            this.zapisToolStripMenuItem});
            this.zapisPamięciToolStripMenuItem.Name = "zapisPamięciToolStripMenuItem";
            this.zapisPamięciToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.zapisPamięciToolStripMenuItem.Text = "Sekwencje zapisu";
            // 
            // czyszczenieZapisWeryfikacjaToolStripMenuItem
            // 
            this.czyszczenieZapisWeryfikacjaToolStripMenuItem.Checked = true;
            this.czyszczenieZapisWeryfikacjaToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.czyszczenieZapisWeryfikacjaToolStripMenuItem.Name = "czyszczenieZapisWeryfikacjaToolStripMenuItem";
            this.czyszczenieZapisWeryfikacjaToolStripMenuItem.Size = new System.Drawing.Size(350, 22);
            this.czyszczenieZapisWeryfikacjaToolStripMenuItem.Text = "Pełna sekwencja (Czyszczenie + Zapis + Weryfikacja)";
            this.czyszczenieZapisWeryfikacjaToolStripMenuItem.Click += new System.EventHandler(this.czyszczenieZapisWeryfikacjaToolStripMenuItem_Click);
            // 
            // czyszczenieZapisToolStripMenuItem
            // 
            this.czyszczenieZapisToolStripMenuItem.Name = "czyszczenieZapisToolStripMenuItem";
            this.czyszczenieZapisToolStripMenuItem.Size = new System.Drawing.Size(350, 22);
            this.czyszczenieZapisToolStripMenuItem.Text = "Bez weryfikacji (Czyszczenie + Zapis)";
            this.czyszczenieZapisToolStripMenuItem.Click += new System.EventHandler(this.czyszczenieZapisToolStripMenuItem_Click);
            // 
            // zapisWeryfikacjaToolStripMenuItem
            // 
            this.zapisWeryfikacjaToolStripMenuItem.Name = "zapisWeryfikacjaToolStripMenuItem";
            this.zapisWeryfikacjaToolStripMenuItem.Size = new System.Drawing.Size(350, 22);
            this.zapisWeryfikacjaToolStripMenuItem.Text = "Bez czyszczenia (Zapis + Weryfikacja)";
            this.zapisWeryfikacjaToolStripMenuItem.Click += new System.EventHandler(this.zapisWeryfikacjaToolStripMenuItem_Click);
            // 
            // zapisToolStripMenuItem
            // 
            this.zapisToolStripMenuItem.Name = "zapisToolStripMenuItem";
            this.zapisToolStripMenuItem.Size = new System.Drawing.Size(350, 22);
            this.zapisToolStripMenuItem.Text = "Tylko zapis";
            this.zapisToolStripMenuItem.Click += new System.EventHandler(this.zapisToolStripMenuItem_Click);
            // 
            // pomocToolStripMenuItem
            // 
            this.pomocToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.informacjeToolStripMenuItem,
            this.aktualizacjeToolStripMenuItem});
            this.pomocToolStripMenuItem.Name = "pomocToolStripMenuItem";
            this.pomocToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.pomocToolStripMenuItem.Text = "Pomoc";
            // 
            // informacjeToolStripMenuItem
            // 
            this.informacjeToolStripMenuItem.Name = "informacjeToolStripMenuItem";
            this.informacjeToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.informacjeToolStripMenuItem.Text = "Informacje";
            this.informacjeToolStripMenuItem.Click += new System.EventHandler(this.informacjeToolStripMenuItem_Click);
            // 
            // aktualizacjeToolStripMenuItem
            // 
            this.aktualizacjeToolStripMenuItem.Enabled = false;
            this.aktualizacjeToolStripMenuItem.Name = "aktualizacjeToolStripMenuItem";
            this.aktualizacjeToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.aktualizacjeToolStripMenuItem.Text = "Aktualizacja";
            this.aktualizacjeToolStripMenuItem.Click += new System.EventHandler(this.aktualizacjeToolStripMenuItem_Click);
            // 
            // diagnostyczneToolStripMenuItem
            // 
            this.diagnostyczneToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hexToTxtToolStripMenuItem,
            this.jumpToBootloaderToolStripMenuItem,
            this.updateFullAutoToolStripMenuItem,
            this.testToolStripMenuItem});
            this.diagnostyczneToolStripMenuItem.Name = "diagnostyczneToolStripMenuItem";
            this.diagnostyczneToolStripMenuItem.Size = new System.Drawing.Size(96, 20);
            this.diagnostyczneToolStripMenuItem.Text = "Diagnostyczne";
            this.diagnostyczneToolStripMenuItem.Visible = false;
            // 
            // hexToTxtToolStripMenuItem
            // 
            this.hexToTxtToolStripMenuItem.Name = "hexToTxtToolStripMenuItem";
            this.hexToTxtToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.hexToTxtToolStripMenuItem.Text = "Hex to Txt";
            this.hexToTxtToolStripMenuItem.Click += new System.EventHandler(this.hexToTxtToolStripMenuItem_Click);
            // 
            // jumpToBootloaderToolStripMenuItem
            // 
            this.jumpToBootloaderToolStripMenuItem.Name = "jumpToBootloaderToolStripMenuItem";
            this.jumpToBootloaderToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.jumpToBootloaderToolStripMenuItem.Text = "JumpToBootloader";
            this.jumpToBootloaderToolStripMenuItem.Click += new System.EventHandler(this.jumpToBootloaderToolStripMenuItem_Click);
            // 
            // updateFullAutoToolStripMenuItem
            // 
            this.updateFullAutoToolStripMenuItem.Name = "updateFullAutoToolStripMenuItem";
            this.updateFullAutoToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.updateFullAutoToolStripMenuItem.Text = "UpdateFullAuto";
            this.updateFullAutoToolStripMenuItem.Click += new System.EventHandler(this.updateFullAutoToolStripMenuItem_Click);
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.testToolStripMenuItem.Text = "test";
            this.testToolStripMenuItem.Click += new System.EventHandler(this.testToolStripMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Compatible data files|*.bin;*.hex|Binary (*.bin)|*.bin|Intel Hex (*.hex)|*.hex";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(365, 291);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(275, 17);
            this.progressBar1.TabIndex = 14;
            this.progressBar1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.hexBox1);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 78);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(684, 511);
            this.panel1.TabIndex = 15;
            // 
            // timer_timeout
            // 
            this.timer_timeout.Enabled = true;
            this.timer_timeout.Interval = 600;
            this.timer_timeout.Tick += new System.EventHandler(this.timer_timeout_Tick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_openFile,
            this.toolStripButton_saveFile,
            this.toolStripSeparator1,
            this.toolStripDropDownButton_memoryChoose,
            this.toolStripDropDownButton_vpp,
            this.toolStripSeparator3,
            this.toolStripButton_memoryRead,
            this.toolStripButton_memoryWrite,
            this.toolStripButton_memoryErase,
            this.toolStripButton_memoryCheckErase,
            this.toolStripSeparator2,
            this.toolStripButton_swapBytes});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(684, 54);
            this.toolStrip1.TabIndex = 16;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton_openFile
            // 
            this.toolStripButton_openFile.AutoSize = false;
            this.toolStripButton_openFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_openFile.Image = global::HID_DIAG.Properties.Resources.open_binhex_file_48;
            this.toolStripButton_openFile.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_openFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_openFile.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.toolStripButton_openFile.Name = "toolStripButton_openFile";
            this.toolStripButton_openFile.Size = new System.Drawing.Size(51, 51);
            this.toolStripButton_openFile.Text = "Wczytaj plik do bufora.";
            this.toolStripButton_openFile.Click += new System.EventHandler(this.toolStripButton_openFile_Click);
            // 
            // toolStripButton_saveFile
            // 
            this.toolStripButton_saveFile.AutoSize = false;
            this.toolStripButton_saveFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_saveFile.Image = global::HID_DIAG.Properties.Resources.save_binhex_file_48;
            this.toolStripButton_saveFile.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_saveFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_saveFile.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.toolStripButton_saveFile.Name = "toolStripButton_saveFile";
            this.toolStripButton_saveFile.Size = new System.Drawing.Size(51, 51);
            this.toolStripButton_saveFile.Text = "Zapisz bufor do pliku.";
            this.toolStripButton_saveFile.Click += new System.EventHandler(this.toolStripButton_saveFile_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(7, 0, 3, 0);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 54);
            // 
            // toolStripDropDownButton_memoryChoose
            // 
            this.toolStripDropDownButton_memoryChoose.AutoSize = false;
            this.toolStripDropDownButton_memoryChoose.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_EEPROM,
            this.toolStripMenuItem_FRAM,
            this.toolStripMenuItem_FLASH});
            this.toolStripDropDownButton_memoryChoose.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripDropDownButton_memoryChoose.ForeColor = System.Drawing.Color.Black;
            this.toolStripDropDownButton_memoryChoose.Image = global::HID_DIAG.Properties.Resources.memory_choose_48;
            this.toolStripDropDownButton_memoryChoose.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripDropDownButton_memoryChoose.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripDropDownButton_memoryChoose.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
            this.toolStripDropDownButton_memoryChoose.Name = "toolStripDropDownButton_memoryChoose";
            this.toolStripDropDownButton_memoryChoose.Size = new System.Drawing.Size(75, 51);
            this.toolStripDropDownButton_memoryChoose.Tag = "";
            this.toolStripDropDownButton_memoryChoose.Text = "wybierz...";
            this.toolStripDropDownButton_memoryChoose.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.toolStripDropDownButton_memoryChoose.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.toolStripDropDownButton_memoryChoose.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripDropDownButton_memoryChoose.ToolTipText = "Wybierz typ pamięci.";
            // 
            // toolStripMenuItem_EEPROM
            // 
            this.toolStripMenuItem_EEPROM.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_24series,
            this.toolStripMenuItem_25series,
            this.toolStripMenuItem_93series});
            this.toolStripMenuItem_EEPROM.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripMenuItem_EEPROM.Name = "toolStripMenuItem_EEPROM";
            this.toolStripMenuItem_EEPROM.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_EEPROM.Text = "EEPROM";
            // 
            // toolStripMenuItem_24series
            // 
            this.toolStripMenuItem_24series.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_2401,
            this.toolStripMenuItem_2402,
            this.toolStripMenuItem_2404,
            this.toolStripMenuItem_2408,
            this.toolStripMenuItem_2416,
            this.toolStripMenuItem_2432,
            this.toolStripMenuItem_2464,
            this.toolStripMenuItem__24128,
            this.toolStripMenuItem_24256,
            this.toolStripMenuItem_24512,
            this.toolStripMenuItem_241024,
            this.toolStripMenuItem_241025,
            this.toolStripMenuItem__241026});
            this.toolStripMenuItem_24series.Name = "toolStripMenuItem_24series";
            this.toolStripMenuItem_24series.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItem_24series.Text = "24 series";
            // 
            // toolStripMenuItem_2401
            // 
            this.toolStripMenuItem_2401.Name = "toolStripMenuItem_2401";
            this.toolStripMenuItem_2401.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_2401.Text = "24..01";
            this.toolStripMenuItem_2401.ToolTipText = "1kbit (128B)";
            this.toolStripMenuItem_2401.Click += new System.EventHandler(this.toolStripMenuItem_2401_Click);
            // 
            // toolStripMenuItem_2402
            // 
            this.toolStripMenuItem_2402.Name = "toolStripMenuItem_2402";
            this.toolStripMenuItem_2402.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_2402.Text = "24..02";
            this.toolStripMenuItem_2402.ToolTipText = "2kbit (256B)";
            this.toolStripMenuItem_2402.Click += new System.EventHandler(this.toolStripMenuItem_2402_Click);
            // 
            // toolStripMenuItem_2404
            // 
            this.toolStripMenuItem_2404.Name = "toolStripMenuItem_2404";
            this.toolStripMenuItem_2404.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_2404.Text = "24..04";
            this.toolStripMenuItem_2404.ToolTipText = "4kbit (512B)";
            this.toolStripMenuItem_2404.Click += new System.EventHandler(this.toolStripMenuItem_2404_Click);
            // 
            // toolStripMenuItem_2408
            // 
            this.toolStripMenuItem_2408.Name = "toolStripMenuItem_2408";
            this.toolStripMenuItem_2408.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_2408.Text = "24..08";
            this.toolStripMenuItem_2408.ToolTipText = "8kbit (1kB)";
            this.toolStripMenuItem_2408.Click += new System.EventHandler(this.toolStripMenuItem_2408_Click);
            // 
            // toolStripMenuItem_2416
            // 
            this.toolStripMenuItem_2416.Name = "toolStripMenuItem_2416";
            this.toolStripMenuItem_2416.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_2416.Text = "24..16";
            this.toolStripMenuItem_2416.ToolTipText = "16kbit (2kB)";
            this.toolStripMenuItem_2416.Click += new System.EventHandler(this.toolStripMenuItem_2416_Click);
            // 
            // toolStripMenuItem_2432
            // 
            this.toolStripMenuItem_2432.Name = "toolStripMenuItem_2432";
            this.toolStripMenuItem_2432.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_2432.Text = "24..32";
            this.toolStripMenuItem_2432.ToolTipText = "32kbit (4kB)";
            this.toolStripMenuItem_2432.Click += new System.EventHandler(this.toolStripMenuItem_2432_Click);
            // 
            // toolStripMenuItem_2464
            // 
            this.toolStripMenuItem_2464.Name = "toolStripMenuItem_2464";
            this.toolStripMenuItem_2464.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_2464.Text = "24..64";
            this.toolStripMenuItem_2464.ToolTipText = "64kbit (8kB)";
            this.toolStripMenuItem_2464.Click += new System.EventHandler(this.toolStripMenuItem_2464_Click);
            // 
            // toolStripMenuItem__24128
            // 
            this.toolStripMenuItem__24128.Name = "toolStripMenuItem__24128";
            this.toolStripMenuItem__24128.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem__24128.Text = "24..128";
            this.toolStripMenuItem__24128.ToolTipText = "128kbit (16kB)";
            this.toolStripMenuItem__24128.Click += new System.EventHandler(this.toolStripMenuItem__24128_Click);
            // 
            // toolStripMenuItem_24256
            // 
            this.toolStripMenuItem_24256.Name = "toolStripMenuItem_24256";
            this.toolStripMenuItem_24256.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_24256.Text = "24..256";
            this.toolStripMenuItem_24256.ToolTipText = "256kbit (32kB)";
            this.toolStripMenuItem_24256.Click += new System.EventHandler(this.toolStripMenuItem_24256_Click);
            // 
            // toolStripMenuItem_24512
            // 
            this.toolStripMenuItem_24512.Name = "toolStripMenuItem_24512";
            this.toolStripMenuItem_24512.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_24512.Text = "24..512";
            this.toolStripMenuItem_24512.ToolTipText = "512kbit (64kB)";
            this.toolStripMenuItem_24512.Click += new System.EventHandler(this.toolStripMenuItem_24512_Click);
            // 
            // toolStripMenuItem_241024
            // 
            this.toolStripMenuItem_241024.Name = "toolStripMenuItem_241024";
            this.toolStripMenuItem_241024.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_241024.Text = "24..1024";
            this.toolStripMenuItem_241024.ToolTipText = "1Mbit (128kB)";
            this.toolStripMenuItem_241024.Click += new System.EventHandler(this.toolStripMenuItem_241024_Click);
            // 
            // toolStripMenuItem_241025
            // 
            this.toolStripMenuItem_241025.Name = "toolStripMenuItem_241025";
            this.toolStripMenuItem_241025.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_241025.Text = "24..1025";
            this.toolStripMenuItem_241025.ToolTipText = "1Mbit (128kB)";
            this.toolStripMenuItem_241025.Click += new System.EventHandler(this.toolStripMenuItem_241025_Click);
            // 
            // toolStripMenuItem__241026
            // 
            this.toolStripMenuItem__241026.Name = "toolStripMenuItem__241026";
            this.toolStripMenuItem__241026.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem__241026.Text = "24..1026";
            this.toolStripMenuItem__241026.ToolTipText = "1Mbit (128kB)";
            this.toolStripMenuItem__241026.Click += new System.EventHandler(this.toolStripMenuItem__241026_Click);
            // 
            // toolStripMenuItem_25series
            // 
            this.toolStripMenuItem_25series.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_25010,
            this.toolStripMenuItem_25020,
            this.toolStripMenuItem_25040,
            this.toolStripMenuItem_25080,
            this.toolStripMenuItem_25160,
            this.toolStripMenuItem_25320,
            this.toolStripMenuItem_25640,
            this.toolStripMenuItem_25128,
            this.toolStripMenuItem_25256,
            this.toolStripMenuItem_25512,
            this.toolStripMenuItem_251024});
            this.toolStripMenuItem_25series.Name = "toolStripMenuItem_25series";
            this.toolStripMenuItem_25series.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItem_25series.Text = "25 series";
            // 
            // toolStripMenuItem_25010
            // 
            this.toolStripMenuItem_25010.Name = "toolStripMenuItem_25010";
            this.toolStripMenuItem_25010.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_25010.Text = "25..010";
            this.toolStripMenuItem_25010.ToolTipText = "1kbit (128B)";
            this.toolStripMenuItem_25010.Click += new System.EventHandler(this.toolStripMenuItem_25010_Click);
            // 
            // toolStripMenuItem_25020
            // 
            this.toolStripMenuItem_25020.Name = "toolStripMenuItem_25020";
            this.toolStripMenuItem_25020.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_25020.Text = "25..020";
            this.toolStripMenuItem_25020.ToolTipText = "2kbit (256B)";
            this.toolStripMenuItem_25020.Click += new System.EventHandler(this.toolStripMenuItem_25020_Click);
            // 
            // toolStripMenuItem_25040
            // 
            this.toolStripMenuItem_25040.Name = "toolStripMenuItem_25040";
            this.toolStripMenuItem_25040.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_25040.Text = "25..040";
            this.toolStripMenuItem_25040.ToolTipText = "4kbit (512B)";
            this.toolStripMenuItem_25040.Click += new System.EventHandler(this.toolStripMenuItem_25040_Click);
            // 
            // toolStripMenuItem_25080
            // 
            this.toolStripMenuItem_25080.Name = "toolStripMenuItem_25080";
            this.toolStripMenuItem_25080.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_25080.Text = "25..080";
            this.toolStripMenuItem_25080.ToolTipText = "8kbit (1kB)";
            this.toolStripMenuItem_25080.Click += new System.EventHandler(this.toolStripMenuItem_25080_Click);
            // 
            // toolStripMenuItem_25160
            // 
            this.toolStripMenuItem_25160.Name = "toolStripMenuItem_25160";
            this.toolStripMenuItem_25160.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_25160.Text = "25..160";
            this.toolStripMenuItem_25160.ToolTipText = "16kbit (2kB)";
            this.toolStripMenuItem_25160.Click += new System.EventHandler(this.toolStripMenuItem_25160_Click);
            // 
            // toolStripMenuItem_25320
            // 
            this.toolStripMenuItem_25320.Name = "toolStripMenuItem_25320";
            this.toolStripMenuItem_25320.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_25320.Text = "25..320";
            this.toolStripMenuItem_25320.ToolTipText = "32kbit (4kB)";
            this.toolStripMenuItem_25320.Click += new System.EventHandler(this.toolStripMenuItem_25320_Click);
            // 
            // toolStripMenuItem_25640
            // 
            this.toolStripMenuItem_25640.Name = "toolStripMenuItem_25640";
            this.toolStripMenuItem_25640.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_25640.Text = "25..640";
            this.toolStripMenuItem_25640.ToolTipText = "64kbit (8kB)";
            this.toolStripMenuItem_25640.Click += new System.EventHandler(this.toolStripMenuItem_25640_Click);
            // 
            // toolStripMenuItem_25128
            // 
            this.toolStripMenuItem_25128.Name = "toolStripMenuItem_25128";
            this.toolStripMenuItem_25128.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_25128.Text = "25..128";
            this.toolStripMenuItem_25128.ToolTipText = "128kbit (16kB)";
            this.toolStripMenuItem_25128.Click += new System.EventHandler(this.toolStripMenuItem_25128_Click);
            // 
            // toolStripMenuItem_25256
            // 
            this.toolStripMenuItem_25256.Name = "toolStripMenuItem_25256";
            this.toolStripMenuItem_25256.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_25256.Text = "25..256";
            this.toolStripMenuItem_25256.ToolTipText = "256kbit (32kB)";
            this.toolStripMenuItem_25256.Click += new System.EventHandler(this.toolStripMenuItem_25256_Click);
            // 
            // toolStripMenuItem_25512
            // 
            this.toolStripMenuItem_25512.Name = "toolStripMenuItem_25512";
            this.toolStripMenuItem_25512.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_25512.Text = "25..512";
            this.toolStripMenuItem_25512.ToolTipText = "512kbit (64kB)";
            this.toolStripMenuItem_25512.Click += new System.EventHandler(this.toolStripMenuItem_25512_Click);
            // 
            // toolStripMenuItem_251024
            // 
            this.toolStripMenuItem_251024.Name = "toolStripMenuItem_251024";
            this.toolStripMenuItem_251024.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_251024.Text = "25..1024";
            this.toolStripMenuItem_251024.ToolTipText = "1Mbit (128kB)";
            this.toolStripMenuItem_251024.Click += new System.EventHandler(this.toolStripMenuItem_251024_Click);
            // 
            // toolStripMenuItem_93series
            // 
            this.toolStripMenuItem_93series.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_9346,
            this.toolStripMenuItem_9346A,
            this.toolStripMenuItem_9346B,
            this.toolStripMenuItem_9346C,
            this.toolStripMenuItem_93S46,
            this.toolStripMenuItem_9356,
            this.toolStripMenuItem_9356A,
            this.toolStripMenuItem_9356B,
            this.toolStripMenuItem_9356C,
            this.toolStripMenuItem_93S56,
            this.toolStripMenuItem_9366,
            this.toolStripMenuItem_9366A,
            this.toolStripMenuItem_9366B,
            this.toolStripMenuItem_9366C,
            this.toolStripMenuItem_93S66,
            this.toolStripMenuItem_9376,
            this.toolStripMenuItem_9376A,
            this.toolStripMenuItem_9376B,
            this.toolStripMenuItem_9376C,
            this.toolStripMenuItem_9386,
            this.toolStripMenuItem_9386A,
            this.toolStripMenuItem_9386B,
            this.toolStripMenuItem_9386C});
            this.toolStripMenuItem_93series.Name = "toolStripMenuItem_93series";
            this.toolStripMenuItem_93series.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItem_93series.Text = "93 series";
            // 
            // toolStripMenuItem_9346
            // 
            this.toolStripMenuItem_9346.Name = "toolStripMenuItem_9346";
            this.toolStripMenuItem_9346.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem_9346.Text = "93..46";
            this.toolStripMenuItem_9346.Click += new System.EventHandler(this.toolStripMenuItem_9346_Click);
            // 
            // toolStripMenuItem_9346A
            // 
            this.toolStripMenuItem_9346A.Name = "toolStripMenuItem_9346A";
            this.toolStripMenuItem_9346A.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem_9346A.Text = "93..46A";
            this.toolStripMenuItem_9346A.Click += new System.EventHandler(this.toolStripMenuItem_9346A_Click);
            // 
            // toolStripMenuItem_9346B
            // 
            this.toolStripMenuItem_9346B.Name = "toolStripMenuItem_9346B";
            this.toolStripMenuItem_9346B.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem_9346B.Text = "93..46B";
            this.toolStripMenuItem_9346B.Click += new System.EventHandler(this.toolStripMenuItem_9346B_Click);
            // 
            // toolStripMenuItem_9346C
            // 
            this.toolStripMenuItem_9346C.Name = "toolStripMenuItem_9346C";
            this.toolStripMenuItem_9346C.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem_9346C.Text = "93..46C";
            this.toolStripMenuItem_9346C.Click += new System.EventHandler(this.toolStripMenuItem_9346C_Click);
            // 
            // toolStripMenuItem_93S46
            // 
            this.toolStripMenuItem_93S46.Name = "toolStripMenuItem_93S46";
            this.toolStripMenuItem_93S46.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem_93S46.Text = "93S46";
            this.toolStripMenuItem_93S46.Click += new System.EventHandler(this.toolStripMenuItem_93S46_Click);
            // 
            // toolStripMenuItem_9356
            // 
            this.toolStripMenuItem_9356.Name = "toolStripMenuItem_9356";
            this.toolStripMenuItem_9356.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem_9356.Text = "93..56";
            this.toolStripMenuItem_9356.Click += new System.EventHandler(this.toolStripMenuItem_9356_Click);
            // 
            // toolStripMenuItem_9356A
            // 
            this.toolStripMenuItem_9356A.Name = "toolStripMenuItem_9356A";
            this.toolStripMenuItem_9356A.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem_9356A.Text = "93..56A";
            this.toolStripMenuItem_9356A.Click += new System.EventHandler(this.toolStripMenuItem_9356A_Click);
            // 
            // toolStripMenuItem_9356B
            // 
            this.toolStripMenuItem_9356B.Name = "toolStripMenuItem_9356B";
            this.toolStripMenuItem_9356B.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem_9356B.Text = "93..56B";
            this.toolStripMenuItem_9356B.Click += new System.EventHandler(this.toolStripMenuItem_9356B_Click);
            // 
            // toolStripMenuItem_9356C
            // 
            this.toolStripMenuItem_9356C.Name = "toolStripMenuItem_9356C";
            this.toolStripMenuItem_9356C.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem_9356C.Text = "93..56C";
            this.toolStripMenuItem_9356C.Click += new System.EventHandler(this.toolStripMenuItem_9356C_Click);
            // 
            // toolStripMenuItem_93S56
            // 
            this.toolStripMenuItem_93S56.Name = "toolStripMenuItem_93S56";
            this.toolStripMenuItem_93S56.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem_93S56.Text = "93S56";
            this.toolStripMenuItem_93S56.Click += new System.EventHandler(this.toolStripMenuItem_93S56_Click);
            // 
            // toolStripMenuItem_9366
            // 
            this.toolStripMenuItem_9366.Name = "toolStripMenuItem_9366";
            this.toolStripMenuItem_9366.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem_9366.Text = "93..66";
            this.toolStripMenuItem_9366.Click += new System.EventHandler(this.toolStripMenuItem_9366_Click);
            // 
            // toolStripMenuItem_9366A
            // 
            this.toolStripMenuItem_9366A.Name = "toolStripMenuItem_9366A";
            this.toolStripMenuItem_9366A.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem_9366A.Text = "93..66A";
            this.toolStripMenuItem_9366A.Click += new System.EventHandler(this.toolStripMenuItem_9366A_Click);
            // 
            // toolStripMenuItem_9366B
            // 
            this.toolStripMenuItem_9366B.Name = "toolStripMenuItem_9366B";
            this.toolStripMenuItem_9366B.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem_9366B.Text = "93..66B";
            this.toolStripMenuItem_9366B.Click += new System.EventHandler(this.toolStripMenuItem_9366B_Click);
            // 
            // toolStripMenuItem_9366C
            // 
            this.toolStripMenuItem_9366C.Name = "toolStripMenuItem_9366C";
            this.toolStripMenuItem_9366C.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem_9366C.Text = "93..66C";
            this.toolStripMenuItem_9366C.Click += new System.EventHandler(this.toolStripMenuItem_9366C_Click);
            // 
            // toolStripMenuItem_93S66
            // 
            this.toolStripMenuItem_93S66.Name = "toolStripMenuItem_93S66";
            this.toolStripMenuItem_93S66.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem_93S66.Text = "93S66";
            this.toolStripMenuItem_93S66.Click += new System.EventHandler(this.toolStripMenuItem_93S66_Click);
            // 
            // toolStripMenuItem_9376
            // 
            this.toolStripMenuItem_9376.Name = "toolStripMenuItem_9376";
            this.toolStripMenuItem_9376.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem_9376.Text = "9C..76";
            this.toolStripMenuItem_9376.Click += new System.EventHandler(this.toolStripMenuItem_9376_Click);
            // 
            // toolStripMenuItem_9376A
            // 
            this.toolStripMenuItem_9376A.Name = "toolStripMenuItem_9376A";
            this.toolStripMenuItem_9376A.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem_9376A.Text = "93..76A";
            this.toolStripMenuItem_9376A.Click += new System.EventHandler(this.toolStripMenuItem_9376A_Click);
            // 
            // toolStripMenuItem_9376B
            // 
            this.toolStripMenuItem_9376B.Name = "toolStripMenuItem_9376B";
            this.toolStripMenuItem_9376B.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem_9376B.Text = "93..76B";
            this.toolStripMenuItem_9376B.Click += new System.EventHandler(this.toolStripMenuItem_9376B_Click);
            // 
            // toolStripMenuItem_9376C
            // 
            this.toolStripMenuItem_9376C.Name = "toolStripMenuItem_9376C";
            this.toolStripMenuItem_9376C.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem_9376C.Text = "93..76C";
            this.toolStripMenuItem_9376C.Click += new System.EventHandler(this.toolStripMenuItem_9376C_Click);
            // 
            // toolStripMenuItem_9386
            // 
            this.toolStripMenuItem_9386.Name = "toolStripMenuItem_9386";
            this.toolStripMenuItem_9386.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem_9386.Text = "93..86";
            this.toolStripMenuItem_9386.Click += new System.EventHandler(this.toolStripMenuItem_9386_Click);
            // 
            // toolStripMenuItem_9386A
            // 
            this.toolStripMenuItem_9386A.Name = "toolStripMenuItem_9386A";
            this.toolStripMenuItem_9386A.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem_9386A.Text = "93..86A";
            this.toolStripMenuItem_9386A.Click += new System.EventHandler(this.toolStripMenuItem_9386A_Click);
            // 
            // toolStripMenuItem_9386B
            // 
            this.toolStripMenuItem_9386B.Name = "toolStripMenuItem_9386B";
            this.toolStripMenuItem_9386B.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem_9386B.Text = "93..86B";
            this.toolStripMenuItem_9386B.Click += new System.EventHandler(this.toolStripMenuItem_9386B_Click);
            // 
            // toolStripMenuItem_9386C
            // 
            this.toolStripMenuItem_9386C.Name = "toolStripMenuItem_9386C";
            this.toolStripMenuItem_9386C.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItem_9386C.Text = "93..86C";
            this.toolStripMenuItem_9386C.Click += new System.EventHandler(this.toolStripMenuItem_9386C_Click);
            // 
            // toolStripMenuItem_FRAM
            // 
            this.toolStripMenuItem_FRAM.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_FM24series,
            this.toolStripMenuItem_FM25series});
            this.toolStripMenuItem_FRAM.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripMenuItem_FRAM.Name = "toolStripMenuItem_FRAM";
            this.toolStripMenuItem_FRAM.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_FRAM.Text = "FRAM";
            // 
            // toolStripMenuItem_FM24series
            // 
            this.toolStripMenuItem_FM24series.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_FM24CL04,
            this.toolStripMenuItem_FM24CL16,
            this.toolStripMenuItem_FM24CL32,
            this.toolStripMenuItem_FM24CL64,
            this.toolStripMenuItem_FM24CL256,
            this.toolStripMenuItem_FM24V01,
            this.toolStripMenuItem_FM24V02,
            this.toolStripMenuItem_FM24V05});
            this.toolStripMenuItem_FM24series.Name = "toolStripMenuItem_FM24series";
            this.toolStripMenuItem_FM24series.Size = new System.Drawing.Size(151, 22);
            this.toolStripMenuItem_FM24series.Text = "FM24 series";
            // 
            // toolStripMenuItem_FM24CL04
            // 
            this.toolStripMenuItem_FM24CL04.Name = "toolStripMenuItem_FM24CL04";
            this.toolStripMenuItem_FM24CL04.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItem_FM24CL04.Text = "FM24CL04";
            this.toolStripMenuItem_FM24CL04.Click += new System.EventHandler(this.toolStripMenuItem_FM24CL04_Click);
            // 
            // toolStripMenuItem_FM24CL16
            // 
            this.toolStripMenuItem_FM24CL16.Name = "toolStripMenuItem_FM24CL16";
            this.toolStripMenuItem_FM24CL16.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItem_FM24CL16.Text = "FM24CL16";
            this.toolStripMenuItem_FM24CL16.Click += new System.EventHandler(this.toolStripMenuItem_FM24CL16_Click);
            // 
            // toolStripMenuItem_FM24CL32
            // 
            this.toolStripMenuItem_FM24CL32.Name = "toolStripMenuItem_FM24CL32";
            this.toolStripMenuItem_FM24CL32.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItem_FM24CL32.Text = "FM24CL32";
            this.toolStripMenuItem_FM24CL32.Click += new System.EventHandler(this.toolStripMenuItem_FM24CL32_Click);
            // 
            // toolStripMenuItem_FM24CL64
            // 
            this.toolStripMenuItem_FM24CL64.Name = "toolStripMenuItem_FM24CL64";
            this.toolStripMenuItem_FM24CL64.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItem_FM24CL64.Text = "FM24CL64";
            this.toolStripMenuItem_FM24CL64.Click += new System.EventHandler(this.toolStripMenuItem_FM24CL64_Click);
            // 
            // toolStripMenuItem_FM24CL256
            // 
            this.toolStripMenuItem_FM24CL256.Name = "toolStripMenuItem_FM24CL256";
            this.toolStripMenuItem_FM24CL256.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItem_FM24CL256.Text = "FM24CL256";
            this.toolStripMenuItem_FM24CL256.Click += new System.EventHandler(this.toolStripMenuItem_FM24CL256_Click);
            // 
            // toolStripMenuItem_FM24V01
            // 
            this.toolStripMenuItem_FM24V01.Name = "toolStripMenuItem_FM24V01";
            this.toolStripMenuItem_FM24V01.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItem_FM24V01.Text = "FM24V01";
            this.toolStripMenuItem_FM24V01.Click += new System.EventHandler(this.toolStripMenuItem_FM24V01_Click);
            // 
            // toolStripMenuItem_FM24V02
            // 
            this.toolStripMenuItem_FM24V02.Name = "toolStripMenuItem_FM24V02";
            this.toolStripMenuItem_FM24V02.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItem_FM24V02.Text = "FM24V02";
            this.toolStripMenuItem_FM24V02.Click += new System.EventHandler(this.toolStripMenuItem_FM24V02_Click);
            // 
            // toolStripMenuItem_FM24V05
            // 
            this.toolStripMenuItem_FM24V05.Name = "toolStripMenuItem_FM24V05";
            this.toolStripMenuItem_FM24V05.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItem_FM24V05.Text = "FM24V05";
            this.toolStripMenuItem_FM24V05.Click += new System.EventHandler(this.toolStripMenuItem_FM24V05_Click);
            // 
            // toolStripMenuItem_FM25series
            // 
            this.toolStripMenuItem_FM25series.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_FM25L04,
            this.toolStripMenuItem_FM25L16,
            this.toolStripMenuItem_FM25L64,
            this.toolStripMenuItem_FM25L256,
            this.toolStripMenuItem_FM25L512,
            this.toolStripMenuItem_FM25V01,
            this.toolStripMenuItem_FM25V02,
            this.toolStripMenuItem_FM25V05,
            this.toolStripMenuItem_FM25V10,
            this.toolStripMenuItem_FM25V20});
            this.toolStripMenuItem_FM25series.Name = "toolStripMenuItem_FM25series";
            this.toolStripMenuItem_FM25series.Size = new System.Drawing.Size(151, 22);
            this.toolStripMenuItem_FM25series.Text = "FM25 series";
            // 
            // toolStripMenuItem_FM25L04
            // 
            this.toolStripMenuItem_FM25L04.Name = "toolStripMenuItem_FM25L04";
            this.toolStripMenuItem_FM25L04.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_FM25L04.Text = "FM25L04";
            this.toolStripMenuItem_FM25L04.Click += new System.EventHandler(this.toolStripMenuItem_FM25L04_Click);
            // 
            // toolStripMenuItem_FM25L16
            // 
            this.toolStripMenuItem_FM25L16.Name = "toolStripMenuItem_FM25L16";
            this.toolStripMenuItem_FM25L16.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_FM25L16.Text = "FM25L16";
            this.toolStripMenuItem_FM25L16.Click += new System.EventHandler(this.toolStripMenuItem_FM25L16_Click);
            // 
            // toolStripMenuItem_FM25L64
            // 
            this.toolStripMenuItem_FM25L64.Name = "toolStripMenuItem_FM25L64";
            this.toolStripMenuItem_FM25L64.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_FM25L64.Text = "FM25L64";
            this.toolStripMenuItem_FM25L64.Click += new System.EventHandler(this.toolStripMenuItem_FM25L64_Click);
            // 
            // toolStripMenuItem_FM25L256
            // 
            this.toolStripMenuItem_FM25L256.Name = "toolStripMenuItem_FM25L256";
            this.toolStripMenuItem_FM25L256.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_FM25L256.Text = "FM25L256";
            this.toolStripMenuItem_FM25L256.Click += new System.EventHandler(this.toolStripMenuItem_FM25L256_Click);
            // 
            // toolStripMenuItem_FM25L512
            // 
            this.toolStripMenuItem_FM25L512.Name = "toolStripMenuItem_FM25L512";
            this.toolStripMenuItem_FM25L512.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_FM25L512.Text = "FM25L512";
            this.toolStripMenuItem_FM25L512.Click += new System.EventHandler(this.toolStripMenuItem_FM25L512_Click);
            // 
            // toolStripMenuItem_FM25V01
            // 
            this.toolStripMenuItem_FM25V01.Name = "toolStripMenuItem_FM25V01";
            this.toolStripMenuItem_FM25V01.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_FM25V01.Text = "FM25V01";
            this.toolStripMenuItem_FM25V01.Click += new System.EventHandler(this.toolStripMenuItem_FM25V01_Click);
            // 
            // toolStripMenuItem_FM25V02
            // 
            this.toolStripMenuItem_FM25V02.Name = "toolStripMenuItem_FM25V02";
            this.toolStripMenuItem_FM25V02.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_FM25V02.Text = "FM25V02";
            this.toolStripMenuItem_FM25V02.Click += new System.EventHandler(this.toolStripMenuItem_FM25V02_Click);
            // 
            // toolStripMenuItem_FM25V05
            // 
            this.toolStripMenuItem_FM25V05.Name = "toolStripMenuItem_FM25V05";
            this.toolStripMenuItem_FM25V05.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_FM25V05.Text = "FM25V05";
            this.toolStripMenuItem_FM25V05.Click += new System.EventHandler(this.toolStripMenuItem_FM25V05_Click);
            // 
            // toolStripMenuItem_FM25V10
            // 
            this.toolStripMenuItem_FM25V10.Name = "toolStripMenuItem_FM25V10";
            this.toolStripMenuItem_FM25V10.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_FM25V10.Text = "FM25V10";
            this.toolStripMenuItem_FM25V10.Click += new System.EventHandler(this.toolStripMenuItem_FM25V10_Click);
            // 
            // toolStripMenuItem_FM25V20
            // 
            this.toolStripMenuItem_FM25V20.Name = "toolStripMenuItem_FM25V20";
            this.toolStripMenuItem_FM25V20.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem_FM25V20.Text = "FM25V20";
            this.toolStripMenuItem_FM25V20.Click += new System.EventHandler(this.toolStripMenuItem_FM25V20_Click);
            // 
            // toolStripMenuItem_FLASH
            // 
            this.toolStripMenuItem_FLASH.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.seriesToolStripMenuItem_GENFLASH25,
            this.toolStripMenuItem_SST25VFseries,
            this.toolStripMenuItem_SST25WFseries});
            this.toolStripMenuItem_FLASH.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripMenuItem_FLASH.Name = "toolStripMenuItem_FLASH";
            this.toolStripMenuItem_FLASH.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_FLASH.Text = "FLASH";
            // 
            // seriesToolStripMenuItem_GENFLASH25
            // 
            this.seriesToolStripMenuItem_GENFLASH25.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_GENFLASH25512,
            this.toolStripMenuItem_GENFLASH25010,
            this.toolStripMenuItem_GENFLASH25020,
            this.toolStripMenuItem_GENFLASH25040,
            this.toolStripMenuItem_GENFLASH25080,
            this.toolStripMenuItem_GENFLASH25016,
            this.toolStripMenuItem_GENFLASH25032});
            this.seriesToolStripMenuItem_GENFLASH25.Name = "seriesToolStripMenuItem_GENFLASH25";
            this.seriesToolStripMenuItem_GENFLASH25.Size = new System.Drawing.Size(172, 22);
            this.seriesToolStripMenuItem_GENFLASH25.Text = "25 series";
            this.seriesToolStripMenuItem_GENFLASH25.ToolTipText = "General Flash 25 series";
            // 
            // toolStripMenuItem_GENFLASH25512
            // 
            this.toolStripMenuItem_GENFLASH25512.Name = "toolStripMenuItem_GENFLASH25512";
            this.toolStripMenuItem_GENFLASH25512.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_GENFLASH25512.Text = "25..512";
            this.toolStripMenuItem_GENFLASH25512.ToolTipText = "512kbit (64kB)";
            this.toolStripMenuItem_GENFLASH25512.Click += new System.EventHandler(this.toolStripMenuItem_GENFLASH25512_Click);
            // 
            // toolStripMenuItem_GENFLASH25010
            // 
            this.toolStripMenuItem_GENFLASH25010.Name = "toolStripMenuItem_GENFLASH25010";
            this.toolStripMenuItem_GENFLASH25010.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_GENFLASH25010.Text = "25..010";
            this.toolStripMenuItem_GENFLASH25010.ToolTipText = "1Mbit (128kB)";
            this.toolStripMenuItem_GENFLASH25010.Click += new System.EventHandler(this.toolStripMenuItem_GENFLASH25010_Click);
            // 
            // toolStripMenuItem_GENFLASH25020
            // 
            this.toolStripMenuItem_GENFLASH25020.Name = "toolStripMenuItem_GENFLASH25020";
            this.toolStripMenuItem_GENFLASH25020.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_GENFLASH25020.Text = "25..020";
            this.toolStripMenuItem_GENFLASH25020.ToolTipText = "2Mbit (256kB)";
            this.toolStripMenuItem_GENFLASH25020.Click += new System.EventHandler(this.toolStripMenuItem_GENFLASH25020_Click);
            // 
            // toolStripMenuItem_GENFLASH25040
            // 
            this.toolStripMenuItem_GENFLASH25040.Name = "toolStripMenuItem_GENFLASH25040";
            this.toolStripMenuItem_GENFLASH25040.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_GENFLASH25040.Text = "25..040";
            this.toolStripMenuItem_GENFLASH25040.ToolTipText = "4Mbit (512kB)";
            this.toolStripMenuItem_GENFLASH25040.Click += new System.EventHandler(this.toolStripMenuItem_GENFLASH25040_Click);
            // 
            // toolStripMenuItem_GENFLASH25080
            // 
            this.toolStripMenuItem_GENFLASH25080.Name = "toolStripMenuItem_GENFLASH25080";
            this.toolStripMenuItem_GENFLASH25080.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_GENFLASH25080.Text = "25..080";
            this.toolStripMenuItem_GENFLASH25080.ToolTipText = "8Mbit (1MB)";
            this.toolStripMenuItem_GENFLASH25080.Click += new System.EventHandler(this.toolStripMenuItem_GENFLASH25080_Click);
            // 
            // toolStripMenuItem_GENFLASH25016
            // 
            this.toolStripMenuItem_GENFLASH25016.Name = "toolStripMenuItem_GENFLASH25016";
            this.toolStripMenuItem_GENFLASH25016.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_GENFLASH25016.Text = "25..016";
            this.toolStripMenuItem_GENFLASH25016.ToolTipText = "16Mbit (2MB)";
            this.toolStripMenuItem_GENFLASH25016.Click += new System.EventHandler(this.toolStripMenuItem_GENFLASH25016_Click);
            // 
            // toolStripMenuItem_GENFLASH25032
            // 
            this.toolStripMenuItem_GENFLASH25032.Name = "toolStripMenuItem_GENFLASH25032";
            this.toolStripMenuItem_GENFLASH25032.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_GENFLASH25032.Text = "25..032";
            this.toolStripMenuItem_GENFLASH25032.ToolTipText = "32Mbit (4MB)";
            this.toolStripMenuItem_GENFLASH25032.Click += new System.EventHandler(this.toolStripMenuItem_GENFLASH25032_Click);
            // 
            // toolStripMenuItem_SST25VFseries
            // 
            this.toolStripMenuItem_SST25VFseries.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_SST25VF512,
            this.toolStripMenuItem_SST25VF512A,
            this.toolStripMenuItem_SST25VF512B,
            this.toolStripMenuItem_SST25VF010,
            this.toolStripMenuItem_SST25VF010A,
            this.toolStripMenuItem_SST25VF010B,
            this.toolStripMenuItem_SST25VF020,
            this.toolStripMenuItem_SST25VF020A,
            this.toolStripMenuItem_SST25VF020B,
            this.toolStripMenuItem_SST25VF040,
            this.toolStripMenuItem_SST25VF040B,
            this.toolStripMenuItem_SST25VF080,
            this.toolStripMenuItem_SST25VF080B,
            this.toolStripMenuItem_SST25VF016,
            this.toolStripMenuItem_SST25VF016B,
            this.toolStripMenuItem_SST25VF032B});
            this.toolStripMenuItem_SST25VFseries.Name = "toolStripMenuItem_SST25VFseries";
            this.toolStripMenuItem_SST25VFseries.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItem_SST25VFseries.Text = "SST25VF series";
            // 
            // toolStripMenuItem_SST25VF512
            // 
            this.toolStripMenuItem_SST25VF512.Name = "toolStripMenuItem_SST25VF512";
            this.toolStripMenuItem_SST25VF512.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_SST25VF512.Text = "SST25VF512";
            this.toolStripMenuItem_SST25VF512.Click += new System.EventHandler(this.toolStripMenuItem_SST25VF512_Click);
            // 
            // toolStripMenuItem_SST25VF512A
            // 
            this.toolStripMenuItem_SST25VF512A.Name = "toolStripMenuItem_SST25VF512A";
            this.toolStripMenuItem_SST25VF512A.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_SST25VF512A.Text = "SST25VF512A";
            this.toolStripMenuItem_SST25VF512A.Click += new System.EventHandler(this.toolStripMenuItem_SST25VF512A_Click);
            // 
            // toolStripMenuItem_SST25VF512B
            // 
            this.toolStripMenuItem_SST25VF512B.Name = "toolStripMenuItem_SST25VF512B";
            this.toolStripMenuItem_SST25VF512B.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_SST25VF512B.Text = "SST25VF512B";
            this.toolStripMenuItem_SST25VF512B.Click += new System.EventHandler(this.toolStripMenuItem_SST25VF512B_Click);
            // 
            // toolStripMenuItem_SST25VF010
            // 
            this.toolStripMenuItem_SST25VF010.Name = "toolStripMenuItem_SST25VF010";
            this.toolStripMenuItem_SST25VF010.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_SST25VF010.Text = "SST25VF010";
            this.toolStripMenuItem_SST25VF010.Click += new System.EventHandler(this.toolStripMenuItem_SST25VF010_Click);
            // 
            // toolStripMenuItem_SST25VF010A
            // 
            this.toolStripMenuItem_SST25VF010A.Name = "toolStripMenuItem_SST25VF010A";
            this.toolStripMenuItem_SST25VF010A.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_SST25VF010A.Text = "SST25VF010A";
            this.toolStripMenuItem_SST25VF010A.Click += new System.EventHandler(this.toolStripMenuItem_SST25VF010A_Click);
            // 
            // toolStripMenuItem_SST25VF010B
            // 
            this.toolStripMenuItem_SST25VF010B.Name = "toolStripMenuItem_SST25VF010B";
            this.toolStripMenuItem_SST25VF010B.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_SST25VF010B.Text = "SST25VF010B";
            this.toolStripMenuItem_SST25VF010B.Click += new System.EventHandler(this.toolStripMenuItem_SST25VF010B_Click);
            // 
            // toolStripMenuItem_SST25VF020
            // 
            this.toolStripMenuItem_SST25VF020.Name = "toolStripMenuItem_SST25VF020";
            this.toolStripMenuItem_SST25VF020.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_SST25VF020.Text = "SST25VF020";
            this.toolStripMenuItem_SST25VF020.Click += new System.EventHandler(this.toolStripMenuItem_SST25VF020_Click);
            // 
            // toolStripMenuItem_SST25VF020A
            // 
            this.toolStripMenuItem_SST25VF020A.Name = "toolStripMenuItem_SST25VF020A";
            this.toolStripMenuItem_SST25VF020A.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_SST25VF020A.Text = "SST25VF020A";
            this.toolStripMenuItem_SST25VF020A.Click += new System.EventHandler(this.toolStripMenuItem_SST25VF020A_Click);
            // 
            // toolStripMenuItem_SST25VF020B
            // 
            this.toolStripMenuItem_SST25VF020B.Name = "toolStripMenuItem_SST25VF020B";
            this.toolStripMenuItem_SST25VF020B.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_SST25VF020B.Text = "SST25VF020B";
            this.toolStripMenuItem_SST25VF020B.Click += new System.EventHandler(this.toolStripMenuItem_SST25VF020B_Click);
            // 
            // toolStripMenuItem_SST25VF040
            // 
            this.toolStripMenuItem_SST25VF040.Name = "toolStripMenuItem_SST25VF040";
            this.toolStripMenuItem_SST25VF040.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_SST25VF040.Text = "SST25VF040";
            this.toolStripMenuItem_SST25VF040.Click += new System.EventHandler(this.toolStripMenuItem_SST25VF040_Click);
            // 
            // toolStripMenuItem_SST25VF040B
            // 
            this.toolStripMenuItem_SST25VF040B.Name = "toolStripMenuItem_SST25VF040B";
            this.toolStripMenuItem_SST25VF040B.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_SST25VF040B.Text = "SST25VF040B";
            this.toolStripMenuItem_SST25VF040B.Click += new System.EventHandler(this.toolStripMenuItem_SST25VF040B_Click);
            // 
            // toolStripMenuItem_SST25VF080
            // 
            this.toolStripMenuItem_SST25VF080.Name = "toolStripMenuItem_SST25VF080";
            this.toolStripMenuItem_SST25VF080.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_SST25VF080.Text = "SST25VF080";
            this.toolStripMenuItem_SST25VF080.Click += new System.EventHandler(this.toolStripMenuItem_SST25VF080_Click);
            // 
            // toolStripMenuItem_SST25VF080B
            // 
            this.toolStripMenuItem_SST25VF080B.Name = "toolStripMenuItem_SST25VF080B";
            this.toolStripMenuItem_SST25VF080B.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_SST25VF080B.Text = "SST25VF080B";
            this.toolStripMenuItem_SST25VF080B.Click += new System.EventHandler(this.toolStripMenuItem_SST25VF080B_Click);
            // 
            // toolStripMenuItem_SST25VF016
            // 
            this.toolStripMenuItem_SST25VF016.Name = "toolStripMenuItem_SST25VF016";
            this.toolStripMenuItem_SST25VF016.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_SST25VF016.Text = "SST25VF016";
            this.toolStripMenuItem_SST25VF016.Click += new System.EventHandler(this.toolStripMenuItem_SST25VF016_Click);
            // 
            // toolStripMenuItem_SST25VF016B
            // 
            this.toolStripMenuItem_SST25VF016B.Name = "toolStripMenuItem_SST25VF016B";
            this.toolStripMenuItem_SST25VF016B.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_SST25VF016B.Text = "SST25VF016B";
            this.toolStripMenuItem_SST25VF016B.Click += new System.EventHandler(this.toolStripMenuItem_SST25VF016B_Click);
            // 
            // toolStripMenuItem_SST25VF032B
            // 
            this.toolStripMenuItem_SST25VF032B.Name = "toolStripMenuItem_SST25VF032B";
            this.toolStripMenuItem_SST25VF032B.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_SST25VF032B.Text = "SST25VF032B";
            this.toolStripMenuItem_SST25VF032B.Click += new System.EventHandler(this.toolStripMenuItem_SST25VF032B_Click);
            // 
            // toolStripMenuItem_SST25WFseries
            // 
            this.toolStripMenuItem_SST25WFseries.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_SST25WF512,
            this.toolStripMenuItem_SST25WF010,
            this.toolStripMenuItem_SST25WF020,
            this.toolStripMenuItem_SST25WF040,
            this.toolStripMenuItem_SST25WF080});
            this.toolStripMenuItem_SST25WFseries.Name = "toolStripMenuItem_SST25WFseries";
            this.toolStripMenuItem_SST25WFseries.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItem_SST25WFseries.Text = "SST25WF series";
            // 
            // toolStripMenuItem_SST25WF512
            // 
            this.toolStripMenuItem_SST25WF512.Name = "toolStripMenuItem_SST25WF512";
            this.toolStripMenuItem_SST25WF512.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_SST25WF512.Text = "SST25WF512";
            this.toolStripMenuItem_SST25WF512.Click += new System.EventHandler(this.toolStripMenuItem_SST25WF512_Click);
            // 
            // toolStripMenuItem_SST25WF010
            // 
            this.toolStripMenuItem_SST25WF010.Name = "toolStripMenuItem_SST25WF010";
            this.toolStripMenuItem_SST25WF010.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_SST25WF010.Text = "SST25WF010";
            this.toolStripMenuItem_SST25WF010.Click += new System.EventHandler(this.toolStripMenuItem_SST25WF010_Click);
            // 
            // toolStripMenuItem_SST25WF020
            // 
            this.toolStripMenuItem_SST25WF020.Name = "toolStripMenuItem_SST25WF020";
            this.toolStripMenuItem_SST25WF020.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_SST25WF020.Text = "SST25WF020";
            this.toolStripMenuItem_SST25WF020.Click += new System.EventHandler(this.toolStripMenuItem_SST25WF020_Click);
            // 
            // toolStripMenuItem_SST25WF040
            // 
            this.toolStripMenuItem_SST25WF040.Name = "toolStripMenuItem_SST25WF040";
            this.toolStripMenuItem_SST25WF040.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_SST25WF040.Text = "SST25WF040";
            this.toolStripMenuItem_SST25WF040.Click += new System.EventHandler(this.toolStripMenuItem_SST25WF040_Click);
            // 
            // toolStripMenuItem_SST25WF080
            // 
            this.toolStripMenuItem_SST25WF080.Name = "toolStripMenuItem_SST25WF080";
            this.toolStripMenuItem_SST25WF080.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_SST25WF080.Text = "SST25WF080";
            this.toolStripMenuItem_SST25WF080.Click += new System.EventHandler(this.toolStripMenuItem_SST25WF080_Click);
            // 
            // toolStripDropDownButton_vpp
            // 
            this.toolStripDropDownButton_vpp.AutoSize = false;
            this.toolStripDropDownButton_vpp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton_vpp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_VppOff,
            this.toolStripMenuItem_Vpp1v8,
            this.toolStripMenuItem_Vpp2v5,
            this.toolStripMenuItem_Vpp3v3,
            this.toolStripMenuItem_Vpp5v});
            this.toolStripDropDownButton_vpp.Image = global::HID_DIAG.Properties.Resources.vpp_off_48;
            this.toolStripDropDownButton_vpp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripDropDownButton_vpp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton_vpp.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
            this.toolStripDropDownButton_vpp.Name = "toolStripDropDownButton_vpp";
            this.toolStripDropDownButton_vpp.Size = new System.Drawing.Size(78, 51);
            this.toolStripDropDownButton_vpp.Text = "Zmień napięcie programujące (zasilanie pamięci).";
            // 
            // toolStripMenuItem_VppOff
            // 
            this.toolStripMenuItem_VppOff.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripMenuItem_VppOff.Image = global::HID_DIAG.Properties.Resources.vpp_off_48;
            this.toolStripMenuItem_VppOff.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem_VppOff.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.toolStripMenuItem_VppOff.Name = "toolStripMenuItem_VppOff";
            this.toolStripMenuItem_VppOff.Size = new System.Drawing.Size(332, 54);
            this.toolStripMenuItem_VppOff.Text = "Napięcie programujące wyłączone.";
            this.toolStripMenuItem_VppOff.ToolTipText = "Wyłącz zasilanie pamięci (zaznacz tą opcje jeżeli programujesz w układzie, gdzie p" +
    "amięć jest już zasilana).";
            this.toolStripMenuItem_VppOff.Click += new System.EventHandler(this.wyłaczoneToolStripMenuItem_Click);
            // 
            // toolStripMenuItem_Vpp1v8
            // 
            this.toolStripMenuItem_Vpp1v8.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripMenuItem_Vpp1v8.Image = global::HID_DIAG.Properties.Resources.vpp_1v8_48;
            this.toolStripMenuItem_Vpp1v8.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem_Vpp1v8.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.toolStripMenuItem_Vpp1v8.Name = "toolStripMenuItem_Vpp1v8";
            this.toolStripMenuItem_Vpp1v8.Size = new System.Drawing.Size(332, 54);
            this.toolStripMenuItem_Vpp1v8.Text = "Zasilanie pamięci +1,8V";
            this.toolStripMenuItem_Vpp1v8.ToolTipText = "Pamięć zostanie zasilona napięciem +1,8V.";
            this.toolStripMenuItem_Vpp1v8.Click += new System.EventHandler(this.zasilanie18VToolStripMenuItem_Click);
            // 
            // toolStripMenuItem_Vpp2v5
            // 
            this.toolStripMenuItem_Vpp2v5.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripMenuItem_Vpp2v5.Image = global::HID_DIAG.Properties.Resources.vpp_2v5_48;
            this.toolStripMenuItem_Vpp2v5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem_Vpp2v5.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.toolStripMenuItem_Vpp2v5.Name = "toolStripMenuItem_Vpp2v5";
            this.toolStripMenuItem_Vpp2v5.Size = new System.Drawing.Size(332, 54);
            this.toolStripMenuItem_Vpp2v5.Text = "Zasilanie pamięci +2,5V";
            this.toolStripMenuItem_Vpp2v5.ToolTipText = "Pamięć zostanie zasilona napięciem +2,5V.";
            this.toolStripMenuItem_Vpp2v5.Click += new System.EventHandler(this.zasilanie25VToolStripMenuItem_Click);
            // 
            // toolStripMenuItem_Vpp3v3
            // 
            this.toolStripMenuItem_Vpp3v3.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripMenuItem_Vpp3v3.Image = global::HID_DIAG.Properties.Resources.vpp_3v3_48;
            this.toolStripMenuItem_Vpp3v3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem_Vpp3v3.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.toolStripMenuItem_Vpp3v3.Name = "toolStripMenuItem_Vpp3v3";
            this.toolStripMenuItem_Vpp3v3.Size = new System.Drawing.Size(332, 54);
            this.toolStripMenuItem_Vpp3v3.Text = "Zasilanie pamięci +3,3V";
            this.toolStripMenuItem_Vpp3v3.ToolTipText = "Pamięć zostanie zasilona napięciem +3,3V.";
            this.toolStripMenuItem_Vpp3v3.Click += new System.EventHandler(this.zasilanie33VToolStripMenuItem_Click);
            // 
            // toolStripMenuItem_Vpp5v
            // 
            this.toolStripMenuItem_Vpp5v.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripMenuItem_Vpp5v.Image = global::HID_DIAG.Properties.Resources.vpp_5v_48;
            this.toolStripMenuItem_Vpp5v.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem_Vpp5v.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.toolStripMenuItem_Vpp5v.Name = "toolStripMenuItem_Vpp5v";
            this.toolStripMenuItem_Vpp5v.Size = new System.Drawing.Size(332, 54);
            this.toolStripMenuItem_Vpp5v.Text = "Zasilanie pamięci +5V";
            this.toolStripMenuItem_Vpp5v.ToolTipText = "Pamięć zostanie zasilona napięciem +5V.";
            this.toolStripMenuItem_Vpp5v.Click += new System.EventHandler(this.zasilanie5VToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Margin = new System.Windows.Forms.Padding(3, 0, 7, 0);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 54);
            // 
            // toolStripButton_memoryRead
            // 
            this.toolStripButton_memoryRead.AutoSize = false;
            this.toolStripButton_memoryRead.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_memoryRead.Enabled = false;
            this.toolStripButton_memoryRead.Image = global::HID_DIAG.Properties.Resources.read_memory_48;
            this.toolStripButton_memoryRead.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_memoryRead.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_memoryRead.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
            this.toolStripButton_memoryRead.Name = "toolStripButton_memoryRead";
            this.toolStripButton_memoryRead.Size = new System.Drawing.Size(51, 51);
            this.toolStripButton_memoryRead.Text = "Odczytaj zawartość pamięci do bufora.";
            this.toolStripButton_memoryRead.Click += new System.EventHandler(this.toolStripButton_memoryRead_Click);
            // 
            // toolStripButton_memoryWrite
            // 
            this.toolStripButton_memoryWrite.AutoSize = false;
            this.toolStripButton_memoryWrite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_memoryWrite.Enabled = false;
            this.toolStripButton_memoryWrite.Image = global::HID_DIAG.Properties.Resources.write_memory_48;
            this.toolStripButton_memoryWrite.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_memoryWrite.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_memoryWrite.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
            this.toolStripButton_memoryWrite.Name = "toolStripButton_memoryWrite";
            this.toolStripButton_memoryWrite.Size = new System.Drawing.Size(51, 51);
            this.toolStripButton_memoryWrite.Text = "Zapisz bufor do komórek pamięci.";
            this.toolStripButton_memoryWrite.Click += new System.EventHandler(this.toolStripButton_memoryWrite_Click);
            // 
            // toolStripButton_memoryErase
            // 
            this.toolStripButton_memoryErase.AutoSize = false;
            this.toolStripButton_memoryErase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_memoryErase.Enabled = false;
            this.toolStripButton_memoryErase.Image = global::HID_DIAG.Properties.Resources.clear_memory_48;
            this.toolStripButton_memoryErase.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_memoryErase.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_memoryErase.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
            this.toolStripButton_memoryErase.Name = "toolStripButton_memoryErase";
            this.toolStripButton_memoryErase.Size = new System.Drawing.Size(51, 51);
            this.toolStripButton_memoryErase.Text = "Wyczyść pamięć (zapisuje same 0xFF).";
            this.toolStripButton_memoryErase.Click += new System.EventHandler(this.toolStripButton_memoryErase_Click);
            // 
            // toolStripButton_memoryCheckErase
            // 
            this.toolStripButton_memoryCheckErase.AutoSize = false;
            this.toolStripButton_memoryCheckErase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_memoryCheckErase.Enabled = false;
            this.toolStripButton_memoryCheckErase.Image = global::HID_DIAG.Properties.Resources.clear_memory_test_481;
            this.toolStripButton_memoryCheckErase.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_memoryCheckErase.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_memoryCheckErase.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
            this.toolStripButton_memoryCheckErase.Name = "toolStripButton_memoryCheckErase";
            this.toolStripButton_memoryCheckErase.Size = new System.Drawing.Size(51, 51);
            this.toolStripButton_memoryCheckErase.Text = "Test czystości.";
            this.toolStripButton_memoryCheckErase.Click += new System.EventHandler(this.toolStripButton_memoryCheckErase_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 54);
            // 
            // toolStripButton_swapBytes
            // 
            this.toolStripButton_swapBytes.AutoSize = false;
            this.toolStripButton_swapBytes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_swapBytes.Image = global::HID_DIAG.Properties.Resources.swap_bytes_48;
            this.toolStripButton_swapBytes.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_swapBytes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_swapBytes.Name = "toolStripButton_swapBytes";
            this.toolStripButton_swapBytes.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.toolStripButton_swapBytes.Size = new System.Drawing.Size(51, 51);
            this.toolStripButton_swapBytes.Text = "Zamień kolejność bajtów w słowie (swap bytes).";
            this.toolStripButton_swapBytes.Click += new System.EventHandler(this.toolStripButton_swapBytes_Click);
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.toolStrip1);
            this.panel2.Controls.Add(this.menuStrip1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(684, 78);
            this.panel2.TabIndex = 6;
            // 
            // timer_firstConnect
            // 
            this.timer_firstConnect.Interval = 1000;
            this.timer_firstConnect.Tick += new System.EventHandler(this.timer_firstConnect_Tick);
            // 
            // timer_writeDataTimeout
            // 
            this.timer_writeDataTimeout.Interval = 3000;
            this.timer_writeDataTimeout.Tick += new System.EventHandler(this.timer_writeDataTimeout_Tick);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 611);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximumSize = new System.Drawing.Size(700, 1500);
            this.MinimumSize = new System.Drawing.Size(650, 300);
            this.Name = "Main";
            this.Text = "Form1";
            this.Closed += new System.EventHandler(this.Form1_Closed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
