/*
 * Holds the state of the main window of a HID device tool: the device object, child windows, three
 * worker threads, and bool flags and counters shared by the rest of this partial class. None of
 * these fields has an initializer, so each starts at its C# default (false, zero or null) until
 * other code sets it.
 */
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Be.Windows.Forms;
using System.DirectoryServices;

namespace HID_DIAG
{
    public partial class Main : Form
    {
        HID_USB            _deviceHID;
        FirmwareUpgrade    _fwUpgradeForm;
        AboutBox           _aboutForm;
        MemoryProcess      _memoryProcessForm;
        /// <summary>
        /// Three separate Thread fields keep the read, write and clear work each on its own thread,
        /// apart from the UI thread.
        /// </summary>
        Thread             readDataAsyncThread;
        Thread             writeDataAsyncThread;
        Thread             clearDataAsyncThread;

        bool _deviceConnected;
        bool _wmDeviceChange;
        bool _firmwareCompatibility;

        ToolStripMenuItem  _toolStripMenuItemLast;
        ToolStripMenuItem  _toolStripMenuItemCurent;

        int  _receivedDataReportsCounter;
        int  _receivedStatusNo;
        int  _timeCounter100ms;

        string _fileOpenedName;
        string _fileSavedName;
        bool   _fileOpenedFromHdd;

        byte   _cmdH;
        byte   _cmdL;

        byte   _cmdMemType;
        byte   _cmdMemSymbol;

        /// <summary>
        /// Windows' WM_DEVICECHANGE message, which WndProc hands to the HID layer.
        /// </summary>
        const int WM_DEVICECHANGE = 0x0219;

        VPP _Vpp;
        BUS _Bus;

        long _memSize;
        bool _verifiInProgress;
        bool _eraseCheckInProgress;

        bool _flagDataReadyToDisplay;
        bool _flagRead;
        bool _flagStart;
        bool _flagStop;
        bool _flagManageAbility;
        bool _flagStatusOK;
        bool _flagStatusFALSE;
        bool _flagStatusTIMEOUT;
        bool _flagVerifi;
        bool _flagClearByteProvider;
        bool _flagByteProviderChanged;

        bool _flagMemOperationFinished;
        bool _flagStopOperationInProgress;

        /// <summary>
        /// volatile makes each read fetch the latest value, so a thread sees another thread's
        /// writes to these counters.
        /// </summary>
        volatile uint  _timeout;
        volatile uint  _timeoutConterInTimer;
    }
}
