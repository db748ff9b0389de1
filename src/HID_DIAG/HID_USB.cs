using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using HidSharp;
using HID_DIAG.HidLibrary;

namespace HID_DIAG
{
    /// <summary>
    /// The USB HID link to the programmer (Constants.vid, Constants.pid) through HidSharp. Every
    /// report is Constants.MAX_PACKET_SIZE bytes with the report type in byte 0.
    /// </summary>
    class HID_USB
    {
        /// <summary>
        /// How long FlushQuene waits for one more waiting report, in milliseconds.
        /// </summary>
        const int FlushReadTimeout = 10;

        /// <summary>
        /// Firmware version bytes, filled by Main's receive thread from the 0x04 report.
        /// </summary>
        public byte[] _firmware = new byte[3];
        public volatile bool _flagDeviceConnected;
        public volatile bool _flagDeviceRemoved;

        public IntPtr deviceNotificationHandle;
        public DeviceManagement MyDeviceManagement = new DeviceManagement();

        IntPtr _formHandle;
        volatile HidStream _stream;

        public HID_USB(IntPtr formHandle)
        {
            _formHandle = formHandle;
        }

        /// <summary>
        /// Opens the programmer; false when none is plugged in. Main's timerEvents_Tick turns the
        /// raised _flagDeviceConnected into DeviceConnectedEvent.
        /// </summary>
        public bool Connect()
        {
            HidDevice device = DeviceList.Local.GetHidDeviceOrNull(Constants.vid, Constants.pid);
            HidStream stream;
            if (device == null || !device.TryOpen(out stream))
                return false;

            // The receive thread reads only when it expects a report, so a read waits for it.
            stream.ReadTimeout = Timeout.Infinite;
            _stream = stream;
            Array.Clear(_firmware, 0, _firmware.Length);
            if (deviceNotificationHandle == IntPtr.Zero)
                MyDeviceManagement.RegisterForDeviceNotifications(_formHandle, DeviceListChanged, ref deviceNotificationHandle);
            _flagDeviceConnected = true;
            return true;
        }

        /// <summary>
        /// Waits for the next input report; false when the stream fails or is closed.
        /// </summary>
        public bool ReadData(byte[] report)
        {
            HidStream stream = _stream;
            if (stream == null)
                return false;
            try
            {
                return stream.Read(report, 0, Constants.MAX_PACKET_SIZE) > 0;
            }
            catch (Exception ex) when (IsStreamFailure(ex))
            {
                return false;
            }
        }

        public bool WriteData(byte[] report)
        {
            HidStream stream = _stream;
            if (stream == null)
                return false;
            try
            {
                stream.Write(report, 0, Constants.MAX_PACKET_SIZE);
                return true;
            }
            catch (Exception ex) when (IsStreamFailure(ex))
            {
                return false;
            }
        }

        /// <summary>
        /// Drops the input reports that are already waiting.
        /// </summary>
        public void FlushQuene()
        {
            HidStream stream = _stream;
            if (stream == null)
                return;

            byte[] report = new byte[Constants.MAX_PACKET_SIZE];
            stream.ReadTimeout = FlushReadTimeout;
            try
            {
                while (stream.Read(report, 0, report.Length) > 0)
                {
                }
            }
            catch (Exception ex) when (IsStreamFailure(ex))
            {
            }
            finally
            {
                stream.ReadTimeout = Timeout.Infinite;
            }
        }

        public void CloseCommunications()
        {
            HidStream stream = _stream;
            _stream = null;
            if (stream != null)
                stream.Close();
        }

        /// <summary>
        /// What a read or write throws when the stream fails, times out or is closed.
        /// </summary>
        static bool IsStreamFailure(Exception ex)
        {
            return ex is IOException || ex is TimeoutException || ex is ObjectDisposedException;
        }

        /// <summary>
        /// WM_DEVICECHANGE, handed on by Main.WndProc.
        /// </summary>
        public void OnDeviceChange(Message m)
        {
            CheckDevicePresence();
        }

        void DeviceListChanged(object sender, DeviceListChangedEventArgs e)
        {
            CheckDevicePresence();
        }

        /// <summary>
        /// The open programmer gone raises _flagDeviceRemoved; the programmer back while closed is
        /// connected again.
        /// </summary>
        void CheckDevicePresence()
        {
            bool present = DeviceList.Local.GetHidDeviceOrNull(Constants.vid, Constants.pid) != null;
            if (_stream != null && !present)
                _flagDeviceRemoved = true;
            else if (_stream == null && present)
                Connect();
        }
    }
}
