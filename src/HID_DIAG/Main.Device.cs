/*
 * Drives a USB HID memory programmer from the main form. It serves referenced assemblies from
 * embedded resources, connects when the form loads, and reacts to plug and unplug flags that
 * timerEvents polls. On each connect it starts a background receive loop that parses incoming
 * reports by their first byte. The write and erase workers send commands through USB_WriteCmd and
 * wait on status flags that this loop sets. The worker threads do not touch controls. Instead they
 * set _statusText, the progress bytes and flags such as _flagManageAbility,
 * _flagDataReadyToDisplay and _flagMemOperationFinished, which timer1_Tick consumes on the UI
 * thread. _flagRead is the handshake that lets the receive loop read one more report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using HID_DIAG.HidLibrary;

namespace HID_DIAG
{
    public partial class Main : Form
    {
        /// <summary>
        /// Status bar text. The worker and receive threads only write it, and timer1_Tick copies it
        /// to toolStripStatusLabel1 on every tick. DeviceConnectedEvent writes its own message only
        /// while this is empty.
        /// </summary>
        String _statusText = "";
        /// <summary>
        /// STATUSBAR: Konstruktor formy
        /// </summary>
        public Main()
        {
            //obsługa resources
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
            // The resolve handler is attached before InitializeComponent, so it is already in
            // place when the designer code needs a referenced assembly.
            InitializeComponent();

        }

        /// <summary>
        /// Runs when the runtime cannot bind an assembly. It returns the assembly built from an
        /// embedded resource, or null so that the bind failure stands.
        /// </summary>
        System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // The simple name is the text before the first comma, or the name without ".dll". For
            // example, "Foo.Bar, Culture=neutral" and "Foo.Bar.dll" both give "Foo.Bar".
            string resourceName = args.Name.Contains(',') ? args.Name.Substring(0, args.Name.IndexOf(',')) : args.Name.Replace(".dll", "");

            // Dots become underscores to match the generated resource property names, so "Foo.Bar"
            // is looked up as "Foo_Bar".
            resourceName = resourceName.Replace(".", "_");

            // Requests for satellite resource assemblies (".resources", now "_resources") are
            // declined here, so they are never looked up among this assembly's own resources.
            if (resourceName.EndsWith("_resources"))
                return null;

            // A new ResourceManager is built on each call, always over the Properties.Resources
            // table of the executing assembly.
            var rm = new System.Resources.ResourceManager(GetType().Namespace + ".Properties.Resources", System.Reflection.Assembly.GetExecutingAssembly());

            // If no resource has this name, GetObject returns null and so does the handler, and the
            // runtime reports the assembly as not found. Every referenced DLL that is not deployed
            // next to the exe must therefore be embedded under its mangled name.
            byte[] assemblyData = (byte[])rm.GetObject(resourceName);
            if (assemblyData == null)
                return null;
            // The embedded bytes are loaded as an assembly and handed back to the runtime as the
            // result of the bind.
            return System.Reflection.Assembly.Load(assemblyData);
        }

        /// <summary>
        /// Socket pictures are loaded once from resources. _imgDIP8 starts out as the same bitmap
        /// as _imgDIP8_nc.
        /// </summary>
        System.Drawing.Bitmap _imgDIP8 = global::HID_DIAG.Properties.Resources.dip8_nc;
        System.Drawing.Bitmap _imgDIP8_nc = global::HID_DIAG.Properties.Resources.dip8_nc;
        System.Drawing.Bitmap _imgDIP8_i2c = global::HID_DIAG.Properties.Resources.dip8_i2c;
        System.Drawing.Bitmap _imgDIP8_spi = global::HID_DIAG.Properties.Resources.dip8_spi;

        /// <summary>
        /// PROGRESSBAR: pamięć odczyt
        /// </summary>
        byte _memProgressRead = 100;
        /// <summary>
        /// PROGRESSBAR: pamięć zapis
        /// </summary>
        byte _memProgressWrite = 100;

        /// <summary>
        /// Flaga: pierwszy start timerTick
        /// </summary>
        bool _flagDeviceWaitForFirstConnect = true;
        /// <summary>
        /// Tablica: ostatnio odebrane
        /// </summary>
        byte[] _lastReceived = new byte[Constants.MAX_PACKET_SIZE];

        /// <summary>
        /// Bufor na odbierane dane
        /// </summary>
        List<byte> _receivedBuffer = new List<byte>();

        /// <summary>
        /// METODA: start aplikacji Main (Form)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                Startup();
            }
            catch (Exception)
            {
                throw;
            }

            // The not-found message is set before Connect, so the status bar has text if no device
            // answers. A later DeviceConnectedEvent keeps this text, because it writes its own
            // message only while _statusText is empty.
            _statusText = "Nie wykryto programatora.";
            Connect();
            // If the first attempt fails, timer_firstConnect is started instead of retrying here.
            if (!_deviceConnected)
                timer_firstConnect.Start();
        }

        /// <summary>
        /// METODA: Zamykanie aplikacji Main (Form)
        /// </summary>
        /// <param name="eventSender"></param>
        /// <param name="eventArgs"></param>
        private void Form1_Closed(object eventSender, EventArgs eventArgs)
        {
            try
            {
                // Shutdown runs after the form has closed, and any exception it throws leaves this
                // handler unchanged.
                Shutdown();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// METODA: Łączenie z urządzeniem
        /// </summary>
        /// <returns></returns>
        private bool Connect()
        {
            try
            {
                // _deviceHID.Connect decides the result. On success, USB_ResetHardware sends VPP
                // and bus values of zero, so the programmer starts from those settings before any
                // operation.
                if (_deviceHID.Connect())
                {
                    _deviceConnected = true;
                    USB_ResetHardware();
                }
                else
                {
                    _deviceConnected = false;
                }
                // ManageAbility runs on both paths so the toolbar matches the new _deviceConnected
                // value. The method returns that same flag.
                ManageAbility();
            }
            catch (Exception)
            {
                throw;
            }


            return _deviceConnected;
        }

        /// <summary>
        /// TIMER: pierwszy start
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerFirstConnect_Tick(object sender, EventArgs e)
        {
            // The tick only stops the timer, so each Start gives at most one tick.
            timerFirstConnect.Stop();
        }

        /// <summary>
        /// TIMER: Event -> urządzenie podłączone lub odłączone
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerEvents_Tick(object sender, EventArgs e)
        {
            // The HID layer raises these two flags, and polling them here runs the handlers on the
            // UI thread. Each flag is cleared before its handler runs, so one notification gives
            // one call. If both flags are set in the same tick, the connect handler runs before
            // the remove handler.
            if (_deviceHID._flagDeviceConnected)
            {
                _deviceHID._flagDeviceConnected = false;
                DeviceConnectedEvent();
            }

            if (_deviceHID._flagDeviceRemoved)
            {
                _deviceHID._flagDeviceRemoved = false;
                DeviceRemovedEvent();
            }
        }

        /// <summary>
        /// METODA: Event -> urządzenie podłączone
        /// </summary>
        private void DeviceConnectedEvent()
        {
            // A new receive thread is created on each connect and stopped again by
            // DeviceRemovedEvent. As a background thread, it does not keep the process alive after
            // the form closes.
            readDataAsyncThread = new System.Threading.Thread(ReadDataAsyncInThread);
            readDataAsyncThread.Name = "ReadDataAsyncThread";
            readDataAsyncThread.IsBackground = true;
            readDataAsyncThread.Priority = System.Threading.ThreadPriority.Highest;

            readDataAsyncThread.Start();

            _deviceConnected = true;
            //pobierz wersję firmware
            USB_ReqFirmwareVersion();
            // With _flagRead set, the receive thread reads one report. The firmware version report
            // fills _deviceHID._firmware, and the loop below waits for that.
            _flagRead = true;
            // Waits for any version byte to become non-zero, for 500 passes of Sleep(1), which is
            // at least 500 ms, while the UI thread blocks. The receive thread resets _timeout to 0
            // after each good read, so other reports arriving in the meantime restart the count. A
            // device that reports 0.0.0 looks the same as one that never answers.
            while ((_timeout < 500) && (_deviceHID._firmware[0] == 0 && _deviceHID._firmware[1] == 0 && _deviceHID._firmware[2] == 0))
            {
                _timeout++;
                System.Threading.Thread.Sleep(1);
            }

            //informacja o obsługiwaniu niekompatybilnego urządzenia
            if (_timeout >= 500)
            {
                _timeout = 0;
                MessageBox.Show("Nie rozpoznano wersji urządzenia", "Błąd!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _statusText = "Błąd: Nie rozpoznano urządzenia.";
                _firmwareCompatibility = false;
            }
            else
            {
                // Otherwise CheckFirmwareCompatibility decides compatibility from the version just
                // received.
                _firmwareCompatibility = CheckFirmwareCompatibility();
                _timeout = 0;
            }



            // Only an empty status is replaced, so the error message set above stays visible.
            if (_statusText == "")
            {
                _statusText = "Programator podłączony";
            }
            ManageAbility();
        }

        /// <summary>
        /// METODA: Event -> urządzenie odłączone
        /// </summary>
        private void DeviceRemovedEvent()
        {
            // The receive thread is stopped before CloseCommunications, and only then is the
            // toolbar updated for the disconnected state.
            _statusText = "Programator odłączony";
            //zakończ wątki komunikacyjne
            if (readDataAsyncThread.IsAlive)
                readDataAsyncThread.Abort();
            _deviceConnected = false;
            _deviceHID.CloseCommunications();
            ManageAbility();
        }

        /// <summary>
        /// METODA: Zatrzymaj wszelkie operacje jeżeli okno processu anuluje operacje
        /// </summary>
        /// <param name="setFlag">Ustaw flagę</param>
        /// <returns>TRUE>> udało się wysłać komunikat zatrzymujący operację</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        private bool StopOperationInProgress(bool setFlag)
        {
            // This acts only when the progress window exists and the user has pressed cancel
            // there. The receive and erase threads both call this one at a time, and clearing
            // _flagCanceledOperation afterwards makes sure 0xF5 is sent only once per cancel click.
            if (_memoryProcessForm != null && _memoryProcessForm._flagCanceledOperation)
            {
                // setFlag goes into _flagStopOperationInProgress, which the write, erase and
                // receive paths poll to end their work. Both callers pass true.
                _flagStopOperationInProgress = setFlag;
                //Zatrzymanie operacji dla urządzenia
                _cmdH = Constants.USB_CMDH_STOP_OPERATION;
                _cmdL = 0;
                USB_WriteCmd(_cmdH, _cmdL);
                _memoryProcessForm._flagCanceledOperation = false;
                // True tells the caller that the stop command went out, so it marks the operation
                // as finished.
                return true;
            }

            return false;
        }

        /// <summary>
        /// METODA WĄTKU: wejściowa metoda wątku Receive
        /// </summary>
        private void ReadDataAsyncInThread()
        {
            // One report buffer is reused for the whole life of the thread, and each successful
            // ReadData call refills it.
            byte[] receivedReport = new byte[Constants.MAX_PACKET_SIZE];
            // programmedReportsFound counts blank-check reports that contain a non-0xFF byte. It
            // lives for the whole life of the thread and is reset only when a stopped blank check
            // ends.
            int programmedReportsFound = 0;
            // The loop has no exit of its own. It ends only when the thread is aborted or the
            // process ends.
            while (true)
            {
                //nieprzerwany start wątku
                //reakcja na zatrzymanie operacji w procesie "Operation in progress"
                if (StopOperationInProgress(true))
                {
                    // While a write or erase worker is alive, a cancel also clears _flagRead, so
                    // this loop stops reading and the worker ends through
                    // _flagStopOperationInProgress. The same finish flags as a normal end are then
                    // raised for timer1_Tick.
                    _statusText = "Anulowano operacje.";
                    if ((writeDataAsyncThread != null && writeDataAsyncThread.IsAlive) || (clearDataAsyncThread != null && clearDataAsyncThread.IsAlive))
                        _flagRead = false;
                    _flagStop = true;                 //czas zakończony
                    _flagDataReadyToDisplay = true;   //dane do wyświetlenia
                    _flagManageAbility = true;        //włącz/wyłącz kontrolki wg statusu operacji
                    _receivedStatusNo = 0;            //wyzerowanie licznika statusów
                    _flagMemOperationFinished = true; //operacja na pamięci ukończona
                }

                // _flagRead is a one-shot permit. Each pass reads at most one report and clears
                // the flag, and only the handlers below or a worker set it again. While it is
                // clear, the thread idles in 1 ms sleeps.
                if (_flagRead)
                {
                    if (_deviceHID.ReadData(receivedReport))
                    {
                        // Every good read resets _timeout, which restarts the wait counter in
                        // DeviceConnectedEvent.
                        _timeout = 0;
                        _flagRead = false;
                    }
                    else
                    {
                        // A failed read still clears the flag, and the previous contents of
                        // receivedReport are not handled again.
                        _flagRead = false;
                        continue;
                    }
                }
                else
                {
                    System.Threading.Thread.Sleep(1);
                    continue;
                }

                // The first byte names the report kind: command, status, memory data or firmware
                // version. Any other kind is read and ignored.
                switch (receivedReport[0])
                {
                    case Constants.USB_RAPORT_NO_COMMAND:
                        {
                            // The device has aborted because of excess supply current. The buffer
                            // and report counter are dropped, reading stops, and the finish flags
                            // are raised as at a normal end. The progress form fields, the
                            // erase-check flag, the stop flag and the HID queue flush are changed
                            // only when a progress form exists.
                            if (receivedReport[1] == Constants.USB_CMDH_VPP_PROBLEM) //info od firmware: przerwanie operacji ze względu na zbyt duży pobór prądu!
                            {
                                //wyczyść bufor
                                _receivedBuffer.Clear();
                                _receivedDataReportsCounter = 0;

                                _flagRead = false;                //przerwij odczytywanie
                                _flagStop = true;                 //czas zakończony
                                _timeCounter100ms = 0;            //zeruj timer
                                _flagDataReadyToDisplay = true;   //dane do wyświetlenia
                                _flagManageAbility = true;        //włącz/wyłącz kontrolki wg statusu operacji
                                _receivedStatusNo = 0;            //wyzerowanie licznika statusów
                                _flagMemOperationFinished = true; //operacja na pamięci ukończona
                                if (_memoryProcessForm != null)
                                {
                                    _memoryProcessForm._labelTitleText = "BŁĄD! - przerwano operacje.";
                                    _memoryProcessForm._labelStatusText = "Zbyt duży pobór prądu.";
                                    _memoryProcessForm._buttonQuitEnabled = true;
                                    _memoryProcessForm._autoCloseChecked = false;
                                    _memoryProcessForm._buttonQuitText = "OK";
                                    _memoryProcessForm._flagVppProblem = true;
                                    _statusText = "Przerwano operacje (zbyt duży pobór prądu)";
                                    _eraseCheckInProgress = false;
                                    _flagStopOperationInProgress = false;
                                    _deviceHID.FlushQuene();
                                }
                            }

                            // Start of a memory dump: the buffer and report counter are reset and
                            // timing starts. The title shows whether a verify, a blank check or a
                            // plain read is running. _memoryProcessForm must already exist when
                            // this report arrives.
                            if (receivedReport[1] == Constants.USB_CMDH_SEND_MEM_BUFFER_START) //info od firmware: start transmisji danych z pamięci
                            {
                                //wyczyść bufor
                                _receivedBuffer.Clear();
                                _receivedDataReportsCounter = 0;

                                _flagStart = true;                //rozpocznij odliczanie czasu
                                _flagManageAbility = true;        //włącz/wyłącz kontrolki wg statusu operacji
                                if (_verifiInProgress)
                                    _memoryProcessForm._labelTitleText = "Weryfikacja...";
                                else if (_eraseCheckInProgress)
                                    _memoryProcessForm._labelTitleText = "Test czystości...";
                                else
                                    _memoryProcessForm._labelTitleText = "Odczytywanie...";
                                _statusText = "Odczytywanie...";
                                // Reading is re-armed so that the data reports following this
                                // command are received.
                                _flagRead = true;                 //odczytuj dane
                            }

                            // End of the dump: timing stops, and _flagDataReadyToDisplay makes
                            // timer1_Tick hand the buffer on, to VerifiData when _flagVerifi is
                            // set.
                            if (receivedReport[1] == Constants.USB_CMDH_SEND_MEM_BUFFER_STOP) //info od firmware: koniec transmisji danych z pamięci
                            {
                                _flagStop = true;                 //czas zakończony
                                _flagDataReadyToDisplay = true;   //dane do wyświetlenia
                                _flagManageAbility = true;        //włącz/wyłącz kontrolki wg statusu operacji
                                _receivedStatusNo = 0;            //wyzerowanie licznika statusów

                                // Each data report counts as 32 bytes. The total is turned into
                                // bits and divided by 1024 while it divides evenly. Example: 256
                                // reports are 8192 bytes, or 65536 b; that divides once to 64 kb,
                                // and 64 does not divide, so the text says 64kb. With 3 reports,
                                // 768 b does not divide and stays in b.
                                int bytesTransfered = 32 * _receivedDataReportsCounter;	//policz ile bajtów odczytano

                                // Elapsed time is the number of timer1_Tick ticks counted while
                                // _flagStart was set, times 100 ms. For example, 25 ticks give
                                // 2500 ms, shown as 2.5 s.
                                int millisecTransfered = _timeCounter100ms * 100;
                                _timeCounter100ms = 0;

                                double secOperationTimeSpan = millisecTransfered / 1000.0;
                                bytesTransfered *= 8;
                                String bprefix = "b";
                                if (bytesTransfered % 1024 == 0)
                                {
                                    bytesTransfered = bytesTransfered / 1024;
                                    bprefix = "kb";
                                }
                                if (bytesTransfered % 1024 == 0)
                                {
                                    bytesTransfered = bytesTransfered / 1024;
                                    bprefix = "Mb";
                                }
                                _statusText = String.Format("Odczytano pamięć ( {0:0.0} s )", secOperationTimeSpan);
                                if (_verifiInProgress)
                                {
                                    _memoryProcessForm._labelTitleText = "Weryfikacja [ 100% ]";
                                    _verifiInProgress = false;
                                }
                                else
                                {
                                    // Here _flagStopOperationInProgress may have been set by the
                                    // data handler below on a programmed report, or by a cancel.
                                    // Either way the blank check ends with the not-blank message.
                                    // Otherwise every report contained only 0xFF and the memory is
                                    // reported blank.
                                    if (_eraseCheckInProgress)
                                    {
                                        if (_flagStopOperationInProgress)
                                        {
                                            _flagStopOperationInProgress = false;
                                            // programmedReportsFound is reset only here, so the
                                            // next blank check can again send a stop on its first
                                            // programmed report.
                                            programmedReportsFound = 0;
                                            _memoryProcessForm._labelTitleText = "Test czystości - BŁĄD.";
                                            _memoryProcessForm._labelStatusText = "Pamięć posiada zapisane komórki.";
                                            _memoryProcessForm._buttonQuitEnabled = true;
                                            _memoryProcessForm._autoCloseChecked = false;
                                            _memoryProcessForm._buttonQuitText = "OK";
                                            _statusText = "Anulowano dalszy test czystości.";
                                            _eraseCheckInProgress = false;
                                            _deviceHID.FlushQuene();
                                        }
                                        else
                                        {
                                            _memoryProcessForm._labelTitleText = "Test czystości OK [ 100% ]";
                                            _memoryProcessForm._labelStatusText = "Pamięć jest czysta.";
                                            _memoryProcessForm._buttonQuitEnabled = true;
                                            _memoryProcessForm._autoCloseChecked = false;
                                            _memoryProcessForm._buttonQuitText = "OK";
                                            _eraseCheckInProgress = false;
                                        }
                                    }
                                    else
                                    {
                                        _memoryProcessForm._labelTitleText = "Odczytano [ 100% ]";
                                        _memoryProcessForm._labelStatusText = "Przeczytano " + bytesTransfered + bprefix + " w czasie " + String.Format("{0:0.0}s", secOperationTimeSpan);
                                        _memoryProcessForm._buttonQuitEnabled = true;
                                        _memoryProcessForm._buttonQuitText = "OK";
                                    }
                                }
                                // A stop still pending here, from a cancelled read or verify, is
                                // cleared and reported as a cancelled read.
                                if (_flagStopOperationInProgress)
                                {
                                    _flagStopOperationInProgress = false;
                                    _statusText = "Anulowano odczyt pamięci";
                                }
                                // _flagMemOperationFinished makes timer1_Tick send zero VPP and
                                // bus settings after the operation.
                                _flagMemOperationFinished = true; //operacja na pamięci ukończona
                            }
                            break;
                        }
                    // OK, FALSE and TIMEOUT set the flags that the erase waits in
                    // WriteDataAsyncInThread and ClearDataAsyncInThread poll. After one of these
                    // final statuses, reading stops until someone sets _flagRead again. WAIT and
                    // IDLE only re-arm _flagRead, so the next status is read. _receivedStatusNo
                    // counts statuses and is zeroed at stop and at cancel.
                    case Constants.USB_RAPORT_NO_STATUS:
                        {
                            if (receivedReport[1] == Constants.USB_STATUS_OK)	//status: OK
                            {
                                _receivedStatusNo++;
                                _flagStatusOK = true;
                            }
                            if (receivedReport[1] == Constants.USB_STATUS_WAIT)	//status: start odczytu
                            {
                                _timeout = 0;
                                _flagRead = true;
                                _receivedStatusNo++;
                            }
                            if (receivedReport[1] == Constants.USB_STATUS_IDLE)  // - odczytanie statusu
                            {
                                _flagRead = true;
                            }
                            if (receivedReport[1] == Constants.USB_STATUS_FALSE)	//status: FALSE
                            {
                                _receivedStatusNo++;
                                _flagStatusFALSE = true;
                            }
                            if (receivedReport[1] == Constants.USB_STATUS_TIMEOUT)  //status: TIMEOUT
                            {
                                _receivedStatusNo++;
                                _flagStatusTIMEOUT = true;
                            }
                        }
                        break;
                    // Each data report adds every byte after the id to _receivedBuffer, but counts
                    // as 32 bytes for progress and speed. Example: with _memSize 8192, report 64
                    // gives 64*32*100/8192 = 25 percent. _memSize must be non-zero.
                    case Constants.USB_RAPORT_NO_DATA:      //odczytane dane z pamięci
                        {
                            _receivedDataReportsCounter++;	//policz odebrane pakety - 32 bajty danych
                            _memProgressRead = (byte)((_receivedDataReportsCounter * 32 * 100) / _memSize);

                            for (int i = 1; i < Constants.MAX_PACKET_SIZE; i++)
                                _receivedBuffer.Add(receivedReport[i]);

                            int bytesTransfered = 32 * _receivedDataReportsCounter;	//policz ile bajtów odczytano
                            int millisecTransfered = (_timeCounter100ms * 100);
                            // Bytes per millisecond times 8 gives kilobits per second. For
                            // example, 4096 bytes in 2000 ms show as 16.4 kb/s. Until the first
                            // tick has been counted the speed stays 0, so there is no division by
                            // zero.
                            double kbpsOperationSpeed = 0;
                            if (millisecTransfered > 0)
                                kbpsOperationSpeed = (((double)bytesTransfered / millisecTransfered) * 8.0); // [Kbit/s]

                            // While a stop is pending, the progress form labels are not updated,
                            // but the status bar text still is.
                            if (!_flagStopOperationInProgress)
                            {
                                if (_verifiInProgress)
                                {
                                    _memoryProcessForm._labelTitleText = "Weryfikowanie [ " + _memoryProcessForm._progressBarValue + "% ]";
                                    _memoryProcessForm._labelStatusText = String.Format("Odczytywanie... ({0:0.0} kb/s)", kbpsOperationSpeed);
                                }
                                else if (_eraseCheckInProgress)
                                {
                                    _memoryProcessForm._labelTitleText = "Test czystości [ " + _memoryProcessForm._progressBarValue + "% ]";
                                    _memoryProcessForm._labelStatusText = String.Format("Odczytywanie... ({0:0.0} kb/s)", kbpsOperationSpeed);
                                    // A report counts as programmed if any payload byte differs
                                    // from 0xFF. The break counts each report at most once.
                                    for (int i = 1; i < Constants.MAX_PACKET_SIZE; i++)
                                    {
                                        if (receivedReport[i] != 0xff)
                                        {
                                            programmedReportsFound++;
                                            break;
                                        }
                                    }
                                    // The stop command is sent only on the first programmed
                                    // report. Raising the counter to 2 keeps later programmed
                                    // reports from sending it again. _flagStopOperationInProgress
                                    // makes the buffer-stop branch above report the memory as not
                                    // blank.
                                    if (programmedReportsFound == 1)
                                    {
                                        //Sygnał - stop operations
                                        _cmdH = Constants.USB_CMDH_STOP_OPERATION;
                                        _cmdL = 0;
                                        USB_WriteCmd(_cmdH, _cmdL);
                                        programmedReportsFound++;
                                        _flagStopOperationInProgress = true;
                                    }
                                }
                                else
                                {
                                    _memoryProcessForm._labelTitleText = "Odczytywanie [ " + _memoryProcessForm._progressBarValue + "% ]";
                                    _memoryProcessForm._labelStatusText = String.Format("Odczytywanie... ({0:0.0} kb/s)", kbpsOperationSpeed);
                                }
                            }
                            _statusText = String.Format("Odczytywanie... ({0:0.0} kb/s)", kbpsOperationSpeed);
                            // Reading is re-armed after each data report, so the stream continues
                            // until the buffer-stop command report.
                            _flagRead = true;                 //odczytuj dane
                        }
                        break;
                    // Bytes 1 to 3 hold the major, minor and hardware version, and
                    // DeviceConnectedEvent polls these for a non-zero value. _flagRead is not
                    // re-armed after this report.
                    case Constants.USB_RAPORT_NO_FIRMWARE_VERSION:
                        {
                            _deviceHID._firmware[0] = receivedReport[1];	//Major Firmware Version
                            _deviceHID._firmware[1] = receivedReport[2];	//Minor Firmware Version
                            _deviceHID._firmware[2] = receivedReport[3];	//Hardware Version
                            break;
                        }
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// METODA WĄTKU: wejściowa metoda wątku Save
        /// </summary>
        private void WriteDataAsyncInThread(bool clear, int ktora_sekwencja)
        {
            // Nothing is sent unless a memory type and symbol are chosen. Unless clear is set, the
            // hex buffer must also hold data. With clear set, 0xFF is written in place of the
            // buffer contents.
            if (!MEM_CheckSelected()) return;
            if (!clear)
                if (!MEM_CheckBuffor()) return;

            // ktora_sekwencja selects the steps. 1 erases, writes and verifies; 2 erases and
            // writes; 3 writes and verifies; any other value only writes.
            int millisec_operation = 0;
            //Ogólna sekwencja: [operacje czyszczenia] -> zapisz -> [weryfikuj]

            if ((ktora_sekwencja == 1) || (ktora_sekwencja == 2))
            {
                _memoryProcessForm._labelTitleText = "Czyszczenie pamięci...";
                _memoryProcessForm._labelStatusText = "Czekaj";
                _memoryProcessForm._waitingDotsEnabled = true;
                _memoryProcessForm._buttonQuitEnabled = true;
                _memoryProcessForm._buttonQuitText = "Anuluj";
                _memoryProcessForm._progressBarValue = 0;
                _memoryProcessForm._progressBarColor = System.Drawing.Color.Orange;
                _statusText = "Czyszczenie pamięci...";

                _memProgressWrite = 0;
                _flagStart = true;              //rozpocznij odliczanie czasu
                _flagManageAbility = true;      //włącz/wyłącz kontrolki wg statusu operacji

                // The erase command is the memory type code plus 32, with the chip symbol as the
                // low byte. The write below uses plus 16, and the verify read uses the type code
                // unchanged.
                _cmdH = (byte)(_cmdMemType + 32);
                _cmdL = _cmdMemSymbol;
                // command erase + WĄTEK do czekania na wynik w gui
                USB_WriteCmd(_cmdH, _cmdL);
                // With _flagRead set, the receive thread reads the status. It keeps re-arming on
                // WAIT and IDLE until OK, FALSE or TIMEOUT arrives.
                _flagRead = true;				// rozpoczynamy oczekiwanie na dane
                // Polls every 100 ms and ends only on a final status or a pending stop. On a stop,
                // the method returns with the status flags and progress form fields left as they
                // are.
                while (!_flagStatusOK && !_flagStatusFALSE && !_flagStatusTIMEOUT)
                {
                    if (_flagStopOperationInProgress)
                    {
                        _statusText = "Anulowano dalsze czyszczenie pamięci.";
                        _flagStopOperationInProgress = false;
                        return;
                    }
                    System.Threading.Thread.Sleep(100);
                }

                // Each status flag is cleared as it is consumed, so the next wait starts with all
                // three clear.
                if (_flagStatusOK)
                {
                    _flagStatusOK = false;
                    _memProgressWrite = 100;
                    _statusText = "Wyczyszczono pamięć";
                    _memoryProcessForm._labelTitleText = "Wyczyszczono pamięć.";
                    _memoryProcessForm._labelStatusText = "Pamięc jest pusta.";
                    _memoryProcessForm._waitingDotsEnabled = false;
                    _memoryProcessForm._progressBarValue = 100;
                }
                else
                {
                    // FALSE and TIMEOUT both end the whole sequence before writing. Timing stops,
                    // and _flagMemOperationFinished lets timer1_Tick zero the hardware settings.
                    if (_flagStatusFALSE)
                    {
                        _flagStatusFALSE = false;
                        _statusText = "Nie udało się wyczyścić pamięci";
                        Program.ShowError("Błąd czyszczenia pamięci");
                        _memoryProcessForm._labelTitleText = "Błąd.";
                        _memoryProcessForm._labelStatusText = "Nie udało się wyczyścić pamięci.";
                        _memoryProcessForm._waitingDotsEnabled = false;
                        _memoryProcessForm._autoCloseChecked = false;
                        _memoryProcessForm._buttonQuitText = "OK";
                        _memoryProcessForm._buttonQuitEnabled = true;
                        _memoryProcessForm._progressBarValue = 0;
                        _memProgressWrite = 0;
                        _flagStop = true;                 //zatrzymaj timer
                        _timeCounter100ms = 0;            //zeruj timer
                        _flagManageAbility = true;        //włącz/wyłącz kontrolki wg statusu operacji
                        _flagMemOperationFinished = true; //operacja na pamięci ukończona
                        return;
                    }
                    else
                    {
                        if (_flagStatusTIMEOUT)
                        {
                            _flagStatusTIMEOUT = false;
                            _statusText = "Błąd komunikacji z pamięcią.";
                            Program.ShowError("Błąd czyszczenia pamięci.");
                            _memoryProcessForm._labelTitleText = "Błąd komunikacji z pamięcią.";
                            _memoryProcessForm._labelStatusText = "Bład czyszczenia pamięci.";
                            _memoryProcessForm._waitingDotsEnabled = false;
                            _memoryProcessForm._autoCloseChecked = false;
                            _memoryProcessForm._buttonQuitText = "OK";
                            _memoryProcessForm._buttonQuitEnabled = true;
                            _memoryProcessForm._progressBarValue = 0;
                            _memProgressWrite = 0;
                            _flagStop = true;                 //zatrzymaj timer
                            _timeCounter100ms = 0;            //zeruj timer
                            _flagManageAbility = true;        //włącz/wyłącz kontrolki wg statusu operacji
                            _flagMemOperationFinished = true; //operacja na pamięci ukończona
                            return;
                        }
                    }
                }
                // Timing is stopped and reset, and the thread pauses 500 ms before the write
                // commands start.
                _flagStop = true;                 //zatrzymaj timer
                millisec_operation = _timeCounter100ms * 100;	 // [ms]
                _timeCounter100ms = 0;
                System.Threading.Thread.Sleep(500);
            }

            _statusText = "Zapisywanie...";
            _memoryProcessForm._labelTitleText = "Zapisywanie...";
            _memoryProcessForm._labelStatusText = "Czekaj...";
            _memoryProcessForm._progressBarValue = 0;
            _memoryProcessForm._progressBarColor = System.Drawing.Color.Red;
            _flagStart = true;              // rozpocznij odliczanie czasu

            // The write is announced by the type code plus 16 and then the buffer-start command.
            // Data reports follow, and the buffer-stop command closes the transfer.
            _cmdH = (byte)(_cmdMemType + 16);
            _cmdL = _cmdMemSymbol;
            USB_WriteCmd(_cmdH, _cmdL);		//	AA + { dane + rozmiar pamięci w KB }
            USB_WriteCmd(Constants.USB_CMDH_SEND_MEM_BUFFER_START, 0x00);		//	B1 + 0
            byte[] transmitReport = new byte[Constants.MAX_PACKET_SIZE];
            long i = 0, gora = 0;			// i-zegar

            // Number of 32-byte reports to send. When the hex buffer is at least the memory size,
            // this is _memSize/32 rounded down; otherwise it is the buffer length over 32 rounded
            // up. Example: 100 bytes into a 256-byte memory gives 3 remainder 4, so 4 reports.
            // hexBox1.ByteProvider must exist here even when clear is set.
            long transferDataSteps;
            if (_memSize <= hexBox1.ByteProvider.Length)
            {
                transferDataSteps = _memSize / 32;
            }
            else
            {
                transferDataSteps = hexBox1.ByteProvider.Length / 32;
                if ((hexBox1.ByteProvider.Length % 32) > 0)
                    transferDataSteps++;
            }

            // Only bytes 1 to 32 change between reports. Byte 0 stays the data report id, and any
            // bytes past index 32 keep their initial zeros.
            transmitReport[0] = Constants.USB_RAPORT_NO_DATA;				// 3 - wskazanie danych
            for (gora = 0; gora < transferDataSteps; gora++)
            {
                // A pending stop ends the transfer between two reports, in which case the
                // buffer-stop command is not sent.
                if (_flagStopOperationInProgress)
                {
                    _statusText = "Anulowano dalsze zapisywanie pamięci.";
                    _flagStopOperationInProgress = false;
                    return;
                }
                // Progress uses the index of the report about to be sent. It reads 0 for the first
                // report and 100 only after the loop; report 2 of 4 gives 200/4 = 50.
                _memProgressWrite = (byte)((gora * 100) / transferDataSteps);
                for (i = 0; i < 32; i++)
                {
                    // The last report is padded: in the 100-byte example, report 3 carries bytes
                    // 96 to 99 followed by 28 bytes of 0xFF.
                    if (clear)
                        transmitReport[i + 1] = 0xFF;
                    else
                    if ((i + gora * 32) < hexBox1.ByteProvider.Length)
                        transmitReport[i + 1] = hexBox1.ByteProvider.ReadByte(i + gora * 32);
                    else
                        transmitReport[i + 1] = 0xFF;
                }
                _deviceHID.WriteData(transmitReport);
                // Speed counts only the reports before this one (32*gora) and uses the same
                // bytes/ms*8 kilobit formula as reading.
                int bajtow = 32 * (int)gora;
                millisec_operation = _timeCounter100ms * 100;
                double kbps_operationSpeed = 0;
                if (millisec_operation > 0)
                {
                    kbps_operationSpeed = (((double)bajtow / millisec_operation) * 8); // [Kbit/s]
                }
                _statusText = String.Format("Zapisywanie... ({0:0.0} kb/s)", kbps_operationSpeed);
                // The title shows _progressBarValue, which timer1_Tick copies from
                // _memProgressWrite, so it can be a tick behind.
                _memoryProcessForm._labelTitleText = "Zapisywanie [ " + _memoryProcessForm._progressBarValue + "% ]";
                _memoryProcessForm._labelStatusText = String.Format("Zapisywanie... ({0:0.0} kb/s)", kbps_operationSpeed);
            }

            USB_WriteCmd(Constants.USB_CMDH_SEND_MEM_BUFFER_STOP, 0x00);		// B2 + 0 - zakończono

            _memoryProcessForm._labelTitleText = "Zapisano [ 100% ]";
            _memoryProcessForm._labelStatusText = "Zapisano pamięć.";
            _memoryProcessForm._progressBarValue = 100;

            _memProgressWrite = 100;
            _flagStop = true;                 //zatrzymaj timer
            millisec_operation = _timeCounter100ms * 100;	 // [ms]
            _timeCounter100ms = 0;

            // Verification reuses the read path. After an 800 ms pause, the read command is sent
            // with _flagVerifi and _verifiInProgress set. The receive thread then refills
            // _receivedBuffer, and timer1_Tick calls VerifiData once the buffer-stop report
            // arrives. On this path the receive thread, not this method, raises
            // _flagMemOperationFinished.
            if ((ktora_sekwencja == 1) || (ktora_sekwencja == 3))
            {
                System.Threading.Thread.Sleep(800);

                _statusText = "Weryfikacja...";
                _memoryProcessForm._labelTitleText = "Weryfikacja...";
                _memoryProcessForm._labelStatusText = "Czekaj...";
                _memoryProcessForm._progressBarValue = 0;
                _memoryProcessForm._progressBarColor = System.Drawing.Color.Green;

                _flagVerifi = true;             // rozpoczynamy weryfikację
                _verifiInProgress = true;       // weryfikacja w toku
                _cmdH = _cmdMemType;
                _cmdL = _cmdMemSymbol;
                // command read + WĄTEK do czekania na wynik w gui
                USB_WriteCmd(_cmdH, _cmdL);
                _flagRead = true;				// rozpoczynamy oczekiwanie na dane
            }
            else
            {
                // Without verification the sequence ends here, and the finish flag is raised
                // directly.
                _memoryProcessForm._buttonQuitEnabled = true;
                _memoryProcessForm._buttonQuitText = "OK";
                _memoryProcessForm._labelStatusText = "Zapisano pamięć (bez weryfikacji).";
                _statusText = "Zapisano pamięć (bez weryfikacji).";
                _flagMemOperationFinished = true; //operacja na pamięci ukończona
            }

            // The closing pause and _flagManageAbility run on both paths, so the controls are
            // refreshed about half a second after the last command.
            System.Threading.Thread.Sleep(500);
            _flagManageAbility = true;      //włącz/wyłącz kontrolki wg statusu operacji
        }
        /// <summary>
        /// Thread entry without arguments. The sequence number comes from
        /// sekwencjaZapisuToolStrip(0), and the buffer contents are written rather than 0xFF.
        /// </summary>
        private void WriteDataAsyncInThread()
        {
            int ktora_sekwencja = sekwencjaZapisuToolStrip(0);
            WriteDataAsyncInThread(false, ktora_sekwencja);
        }

        /// <summary>
        /// METODA WĄTKU: wejściowa metoda Clear
        /// </summary>
        private void ClearDataAsyncInThread()
        {
            if (!MEM_CheckSelected()) return;	// jeżeli coś nie wybrane przerywamy

            _statusText = "Czyszczenie...";
            _memoryProcessForm._labelTitleText = "Czyszczenie...";
            _memoryProcessForm._labelStatusText = "Czekaj";
            _memoryProcessForm._waitingDotsEnabled = true;
            _memoryProcessForm._progressBarValue = 0;
            _memoryProcessForm._progressBarColor = System.Drawing.Color.Orange;
            _memoryProcessForm._progressBarVisible = true;

            _memProgressWrite = 0;
            _flagStart = true;              // rozpocznij odliczanie czasu
            _flagManageAbility = true;      // włącz/wyłącz kontrolki s wg statusu operacji

            // Sends the same erase command, the type code plus 32, as the erase step of the write
            // sequence.
            _cmdH = (byte)(_cmdMemType + 32);
            _cmdL = _cmdMemSymbol;
            // command erase + WĄTEK do czekania na wynik w gui
            USB_WriteCmd(_cmdH, _cmdL);
            _flagRead = true;				// rozpoczynamy oczekiwanie na dane
            // Unlike the erase step of the write sequence, this loop calls StopOperationInProgress
            // itself. A cancel click sends the stop command, sets the stop flag, and the check
            // below returns on that same pass.
            while (!_flagStatusOK && !_flagStatusFALSE && !_flagStatusTIMEOUT)
            {

                //reakcja na zatrzymanie operacji w procesie "Operation in progress"
                if (StopOperationInProgress(true))
                {
                    _statusText = "Anulowano operacje.";
                    if ((writeDataAsyncThread != null && writeDataAsyncThread.IsAlive) || (clearDataAsyncThread != null && clearDataAsyncThread.IsAlive))
                        _flagRead = false;
                    _flagStop = true;                 //czas zakończony
                    _flagDataReadyToDisplay = true;   //dane do wyświetlenia
                    _flagManageAbility = true;        //włącz/wyłącz kontrolki wg statusu operacji
                    _receivedStatusNo = 0;            //wyzerowanie licznika statusów
                    _flagMemOperationFinished = true; //operacja na pamięci ukończona
                }

                if (_flagStopOperationInProgress)
                {
                    _statusText = "Anulowano dalsze czyszczenie pamięci.";
                    _flagStopOperationInProgress = false;
                    return;
                }
                System.Threading.Thread.Sleep(100);
            }

            if (_flagStatusOK)
            {
                _flagStatusOK = false;
                // _flagClearByteProvider makes timer1_Tick call ClearByteProvider on the UI thread
                // after a successful erase.
                _flagClearByteProvider = true;
                _statusText = "Wyczyszczono pamięć";
                if (_memoryProcessForm != null)
                {
                    _memoryProcessForm._labelTitleText = "Wyczyszczono pamięć.";
                    _memoryProcessForm._labelStatusText = "Pamięc jest pusta.";
                    _memoryProcessForm._waitingDotsEnabled = false;
                    _memoryProcessForm._progressBarValue = 100;
                }
                _memProgressWrite = 100;
                _flagStop = true;                 //zatrzymaj timer
                _timeCounter100ms = 0;            //zeruj timer
                _flagManageAbility = true;        //włącz/wyłącz kontrolki wg statusu operacji
                _flagMemOperationFinished = true; //operacja na pamięci ukończona
            }
            else if (_flagStatusFALSE)
            {
                _flagStatusFALSE = false;
                _statusText = "Nie udało się wyczyścić pamięci";
                Program.ShowError("Błąd czyszczenia pamięci");
                _memoryProcessForm._labelTitleText = "Błąd.";
                _memoryProcessForm._labelStatusText = "Nie udało się wyczyścić pamięci.";
                _memoryProcessForm._waitingDotsEnabled = false;
                _memoryProcessForm._autoCloseChecked = false;
                _memoryProcessForm._progressBarValue = 0;
                _flagStop = true;                 //zatrzymaj timer
                _timeCounter100ms = 0;            //zeruj timer
                _flagManageAbility = true;        //włącz/wyłącz kontrolki wg statusu operacji
                _flagMemOperationFinished = true; //operacja na pamięci ukończona
            }
            else if (_flagStatusTIMEOUT)
            {
                _flagStatusTIMEOUT = false;
                _statusText = "Błąd komunikacji z pamięcią.";
                Program.ShowError("Błąd czyszczenia pamięci.");
                _memoryProcessForm._labelTitleText = "Błąd komunikacji z pamięcią.";
                _memoryProcessForm._labelStatusText = "Błąd czyszczenia pamięci.";
                _memoryProcessForm._waitingDotsEnabled = false;
                _memoryProcessForm._autoCloseChecked = false;
                _memoryProcessForm._progressBarValue = 0;
                _flagStop = true;                 //zatrzymaj timer
                _timeCounter100ms = 0;            //zeruj timer
                _flagManageAbility = true;        //włącz/wyłącz kontrolki wg statusu operacji
                _flagMemOperationFinished = true; //operacja na pamięci ukończona
            }

            // The quit button becomes OK on every path that gets past the wait loop, but not after
            // a cancel return.
            _memoryProcessForm._buttonQuitEnabled = true;
            _memoryProcessForm._buttonQuitText = "OK";
        }

        /// <summary>
        /// METODA: Wysyłanie polecenia i danych do urządzenia
        /// </summary>
        /// <param name="CMDH">Polecenie High byte</param>
        /// <param name="CMDL">Polecenie Low byte</param>
        private void USB_WriteCmd(byte CMDH, byte CMDL)
        {
            // Each command is one full-size report. Byte 0 is the command report id, byte 1 the
            // high command byte and byte 2 the low one; the rest stays zero as allocated.
            byte[] txBuff = new byte[Constants.MAX_PACKET_SIZE];
            txBuff[0] = Constants.USB_RAPORT_NO_COMMAND;
            txBuff[1] = CMDH;
            txBuff[2] = CMDL;
            _deviceHID.WriteData(txBuff);
        }

        /// <summary>
        /// METODA: Wysyłanie polecenia i danych do urządzenia
        /// </summary>
        /// <param name="STATUS">Polecenie High byte</param>
        private void USB_WriteStatus(byte STATUS)
        {
            // A status report from the host: the id in byte 0, the status in byte 1, and zeros
            // after that.
            byte[] txBuff = new byte[Constants.MAX_PACKET_SIZE];
            txBuff[0] = Constants.USB_RAPORT_NO_STATUS;
            txBuff[1] = STATUS;
            _deviceHID.WriteData(txBuff);
        }

        /// <summary>
        /// METODA: Żądaj wersji firmware z urządzenia
        /// </summary>
        private void USB_ReqFirmwareVersion()
        {
            // The answer comes back as a firmware version report, which ReadDataAsyncInThread
            // stores into _deviceHID._firmware.
            _cmdH = Constants.USB_CMDH_READ_FIRMWARE_VERSION;
            _cmdL = 0;
            USB_WriteCmd(_cmdH, _cmdL);
        }

        /// <summary>
        /// METODA: Ustaw parametry zasilania pamięci
        /// </summary>
        private void USB_SetHardware()
        {
            // Sends the supply setting and then the bus setting as two commands, each enum value
            // cast to the low byte. USB_ResetHardware sends the same pair with 0.
            _cmdH = Constants.USB_CMDH_SET_HARDWARE_VPP;
            _cmdL = (byte)_Vpp;
            USB_WriteCmd(_cmdH, _cmdL);

            _cmdH = Constants.USB_CMDH_SET_HARDWARE_BUS;
            _cmdL = (byte)_Bus;
            USB_WriteCmd(_cmdH, _cmdL);
        }

        /// <summary>
        /// METODA: Ustaw parametry hardware na zero
        /// </summary>
        private void USB_ResetHardware()
        {
            // Sent after a successful Connect and, through _flagMemOperationFinished, after each
            // finished memory operation.
            _cmdH = Constants.USB_CMDH_SET_HARDWARE_VPP;
            _cmdL = 0;
            USB_WriteCmd(_cmdH, _cmdL);

            _cmdH = Constants.USB_CMDH_SET_HARDWARE_BUS;
            _cmdL = 0;
            USB_WriteCmd(_cmdH, _cmdL);
        }

        /// <summary>
        /// METODA: Sprawdzenie wybranych opcji z ToolBar przed odczytem i zapisem
        /// </summary>
        /// <returns>TRUE - wykonaj operację</returns>
        private bool MEM_CheckSelected()
        {
            // A zero in either code means nothing is chosen, and the message names the first
            // missing choice.
            if (_cmdMemType == 0)
            {
                Program.ShowMessage("Wybierz typ pamięci!");
                return false;
            }
            if (_cmdMemSymbol == 0)
            {
                Program.ShowMessage("Wybierz symbol pamięci!");
                return false;
            }

            return true;
        }

        /// <summary>
        /// METODA: Sprawdzenie wybranych opcji z ToolBar przed odczytem i zapisem
        /// </summary>
        /// <returns>TRUE - wykonaj operację</returns>
        private bool MEM_CheckBuffor()
        {
            // A missing byte provider means no file was loaded, and a zero-length one means an
            // empty buffer. Either case stops a write that uses buffer data.
            if (hexBox1.ByteProvider == null)
            {
                Program.ShowMessage("Nie wczytano pliku do buforu.");
                return false;
            }
            else if ((hexBox1.ByteProvider != null) && (hexBox1.ByteProvider.Length == 0))
            {
                Program.ShowMessage("Bufor pusty.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// TIMER: Obsługa zegara
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            //wyświetlanie komunikatu statusu
            toolStripStatusLabel1.Text = _statusText;

            //zakończono operację na pamięci
            if (_flagMemOperationFinished == true)
            {
                // This is the UI-thread side of the flag handshake. Each flag is cleared before it
                // is acted on, so a flag a worker raises again during this tick is handled on the
                // next one. Here the end of any memory operation zeroes the VPP and bus settings.
                _flagMemOperationFinished = false;
                USB_ResetHardware();
            }

            //sprawdź czy odliczać czas
            if (_flagStart)
            {
                // _timeCounter100ms counts ticks while timing runs. The workers and the receive
                // thread multiply it by 100 to get milliseconds, so their times hold only for a
                // 100 ms interval.
                _timeCounter100ms++;
            }

            // A tick that sees both _flagStart and _flagStop still counts once before timing
            // stops.
            if (_flagStop)
            {
                _flagStart = false;
                _flagStop = false;
            }

            //włącz/wyłącz kontrolki
            if (_flagManageAbility == true)
            {
                _flagManageAbility = false;
                ManageAbility();
            }

            // Write progress is shown only while the write thread is alive and timing runs. At any
            // other time it is reset to 0, so the next write starts from zero.
            if (writeDataAsyncThread != null && writeDataAsyncThread.IsAlive && _flagStart)
            {
                if (_memoryProcessForm != null)
                {
                    _memoryProcessForm._progressBarVisible = true;
                    _memoryProcessForm._progressBarValue = _memProgressWrite;
                }
                progressBar1.Enabled = true;
                progressBar1.Value = _memProgressWrite;
            }
            else
            {
                _memProgressWrite = 0;
            }

            // Read progress is shown while data reports have been counted. The counter is cleared
            // below once the data is displayed, and at each buffer start.
            if (_receivedDataReportsCounter > 0)
            {
                if (_memoryProcessForm != null)
                {
                    _memoryProcessForm._progressBarVisible = true;
                    _memoryProcessForm._progressBarValue = _memProgressRead;
                    _memoryProcessForm._progressBarColor = System.Drawing.Color.Green;
                }
                progressBar1.Enabled = true;
                progressBar1.Value = _memProgressRead;
            }

            // After a read ends, progress is reset, and _receivedBuffer goes to VerifiData if the
            // write sequence started a verify, or straight to LoadData otherwise. A good verify
            // also loads the read-back data; a failed one does not, and the bar turns purple.
            if (_flagDataReadyToDisplay == true)
            {
                _flagDataReadyToDisplay = false;

                _memProgressRead = 0;
                progressBar1.Value = _memProgressRead;
                progressBar1.Enabled = false;
                _receivedDataReportsCounter = 0;

                //weryfikacja
                if (_flagVerifi)
                {
                    _flagVerifi = false;
                    if (VerifiData())
                    {
                        LoadData(ref _receivedBuffer);
                        _statusText = "Weryfikacja OK";
                        if (_memoryProcessForm != null)
                        {
                            _memoryProcessForm._progressBarVisible = true;
                            _memoryProcessForm._progressBarValue = 100;
                            _memoryProcessForm._progressBarColor = System.Drawing.Color.Green;
                            _memoryProcessForm._labelTitleText = "Weryfikacja [ 100% ]";
                            _memoryProcessForm._labelStatusText = "Weryfikacja OK";
                            _memoryProcessForm._buttonQuitEnabled = true;
                            _memoryProcessForm._buttonQuitText = "OK";
                        }
                    }
                    else
                    {
                        _statusText = "Błąd weryfikacji.";
                        if (_memoryProcessForm != null)
                        {
                            _memoryProcessForm._progressBarVisible = true;
                            _memoryProcessForm._progressBarValue = 100;
                            _memoryProcessForm._progressBarColor = System.Drawing.Color.Purple;
                            _memoryProcessForm._labelTitleText = "Błąd";
                            _memoryProcessForm._labelStatusText = "Błąd weryfikacji.";
                            _memoryProcessForm._buttonQuitEnabled = true;
                            _memoryProcessForm._buttonQuitText = "OK";
                        }
                    }
                }
                else
                {
                    LoadData(ref _receivedBuffer);
                }
            }

            // The erase thread uses this flag to have the hex view emptied on the UI thread.
            if (_flagClearByteProvider)
            {
                ClearByteProvider();
            }
        }

        /// <summary>
        /// Enables or disables all four memory toolbar buttons together.
        /// </summary>
        private void TaskBarMemOperations(bool enabled)
        {
            if (enabled)
            {
                toolStripButton_memoryCheckErase.Enabled = true;
                toolStripButton_memoryErase.Enabled = true;
                toolStripButton_memoryRead.Enabled = true;
                toolStripButton_memoryWrite.Enabled = true;

            }
            else
            {
                toolStripButton_memoryCheckErase.Enabled = false;
                toolStripButton_memoryErase.Enabled = false;
                toolStripButton_memoryRead.Enabled = false;
                toolStripButton_memoryWrite.Enabled = false;
            }
        }

        /// <summary>
        /// Metoda: zarządzanie widoczoscią i odblokowywaniem kontrolek na podstawie statusu operacji
        /// </summary>
        private void ManageAbility()
        {
            // The memory buttons need both a connected device and compatible firmware; the update
            // menu needs only a connected device, so incompatible firmware gets only that menu.
            if (_deviceConnected && _firmwareCompatibility)
            {
                TaskBarMemOperations(true);
                aktualizacjeToolStripMenuItem.Enabled = true;
            }
            else if (_deviceConnected)
            {
                //Na razie mamy włączony tylko moduł aktualizacji neizależny ino urządzenia, a w przyszłości pomyślimy o korekcji danych w buforze
                aktualizacjeToolStripMenuItem.Enabled = true;

            }
            else
            {   //urządzenie niepodłączone
                // When disconnected, only the memory buttons are turned off;
                // aktualizacjeToolStripMenuItem keeps its last state.
                TaskBarMemOperations(false);
            }

            // zapiszJakoToolStripMenuItem needs only a loaded buffer. zapiszToolStripMenuItem also
            // needs _fileOpenedName to be set.
            if (hexBox1.ByteProvider == null)
            {
                zapiszJakoToolStripMenuItem.Enabled = false;
                zapiszToolStripMenuItem.Enabled = false;
            }
            else
            {
                zapiszJakoToolStripMenuItem.Enabled = true;
                if (_fileOpenedName != null)
                {
                    zapiszToolStripMenuItem.Enabled = true;
                }
            }

            // The supply button icon follows _Vpp, and a value not listed leaves the current icon.
            switch (_Vpp)
            {
                case VPP.VPP_0:
                    toolStripDropDownButton_vpp.Image = global::HID_DIAG.Properties.Resources.vpp_off_48;
                    break;
                case VPP.VPP_1V8:
                    toolStripDropDownButton_vpp.Image = global::HID_DIAG.Properties.Resources.vpp_1v8_48;
                    break;
                case VPP.VPP_2V5:
                    toolStripDropDownButton_vpp.Image = global::HID_DIAG.Properties.Resources.vpp_2v5_48;
                    break;
                case VPP.VPP_3V3:
                    toolStripDropDownButton_vpp.Image = global::HID_DIAG.Properties.Resources.vpp_3v3_48;
                    break;
                case VPP.VPP_5V0:
                    toolStripDropDownButton_vpp.Image = global::HID_DIAG.Properties.Resources.vpp_5v_48;
                    break;
                default:
                    break;
            }

            //zaznacz czcionkę ze wskazaniem na wybrany rodzaj pamięci
            if (_toolStripMenuItemCurent != _toolStripMenuItemLast)
            {
                // Moves the check mark from the previously chosen memory item to the current one.
                // Keeping it in _toolStripMenuItemLast means only these two items are touched.
                // _toolStripMenuItemCurent must not be null once it differs from
                // _toolStripMenuItemLast.
                if (_toolStripMenuItemLast != null)
                    _toolStripMenuItemLast.Checked = false;
                _toolStripMenuItemCurent.Checked = true;
                _toolStripMenuItemLast = _toolStripMenuItemCurent;
            }

        }

        /// <summary>
        /// METODA: Aktualizacja sumy kontrolnej w pasku statusu
        /// </summary>
        private void UpdateCrcHash()
        {
            // With no buffer the CRC label keeps its previous text. Otherwise Crc32.hashCrc32
            // computes it from hexBox1.
            if (hexBox1.ByteProvider == null) return;

            toolStripStatusLabel2.Text = Crc32.hashCrc32(ref hexBox1);

        }

    }


}
