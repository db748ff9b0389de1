// Stand-in for HidSharp, written for this project: no USB, a simulated NorlaRia programmer
// (SimulatedProgrammer.cs) behind the members the program's HID layer calls.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace HidSharp
{
    /// <summary>The list of HID devices: always holds the one simulated programmer.</summary>
    public class DeviceList
    {
        private static readonly DeviceList _local = new DeviceList();
        private readonly HidDevice _device = new HidDevice();

        protected DeviceList()
        {
        }

        public static DeviceList Local
        {
            get { return _local; }
        }

        /// <summary>Never raised: the simulated device never goes away.</summary>
#pragma warning disable CS0067
        public event EventHandler<DeviceListChangedEventArgs> Changed;
#pragma warning restore CS0067

        public HidDevice GetHidDeviceOrNull(int? vendorID = null, int? productID = null)
        {
            bool vendorMatches = vendorID == null || vendorID == SimulatedProgrammer.VendorId;
            bool productMatches = productID == null || productID == SimulatedProgrammer.ProductId;
            return vendorMatches && productMatches ? _device : null;
        }
    }

    public class DeviceListChangedEventArgs : EventArgs
    {
    }

    public class HidDevice
    {
        internal HidDevice()
        {
        }

        /// <summary>Opens a new stream on the simulated programmer; always succeeds.</summary>
        public bool TryOpen(out HidStream stream)
        {
            stream = new HidStream(new ProgrammerSession(SimulatedProgrammer.Shared));
            return true;
        }
    }

    /// <summary>One open connection: reports written go to the programmer, its answers are read back.</summary>
    public class HidStream : IDisposable
    {
        private readonly object _sync = new object();
        private readonly ProgrammerSession _session;
        private int _readTimeout = 3000;
        private bool _closed;

        internal HidStream(ProgrammerSession session)
        {
            _session = session;
        }

        /// <summary>Milliseconds a Read waits for a report; Timeout.Infinite (-1) waits forever.</summary>
        public int ReadTimeout
        {
            get { lock (_sync) { return _readTimeout; } }
            set
            {
                if (value < Timeout.Infinite)
                {
                    throw new ArgumentOutOfRangeException(nameof(value));
                }
                lock (_sync) { _readTimeout = value; }
            }
        }

        /// <summary>Waits for the next input report and copies it (at most count bytes) into buffer.</summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            CheckRange(buffer, offset, count);
            lock (_sync)
            {
                ThrowIfClosed();
                int timeout = _readTimeout;
                Stopwatch waited = Stopwatch.StartNew();
                byte[] report;
                while (!_session.TryTakeInput(out report))
                {
                    int remaining = Timeout.Infinite;
                    if (timeout != Timeout.Infinite)
                    {
                        remaining = timeout - (int)waited.ElapsedMilliseconds;
                        if (remaining <= 0)
                        {
                            throw new TimeoutException("No input report arrived within the read timeout.");
                        }
                    }
                    Monitor.Wait(_sync, remaining);
                    if (_closed)
                    {
                        throw new IOException("The stream was closed while reading.");
                    }
                }
                int length = Math.Min(count, report.Length);
                Buffer.BlockCopy(report, 0, buffer, offset, length);
                return length;
            }
        }

        /// <summary>Hands one output report to the programmer.</summary>
        public void Write(byte[] buffer, int offset, int count)
        {
            CheckRange(buffer, offset, count);
            byte[] report = new byte[ProgrammerSession.ReportLength];
            Buffer.BlockCopy(buffer, offset, report, 0, Math.Min(count, report.Length));
            lock (_sync)
            {
                ThrowIfClosed();
                _session.HandleOutput(report);
                Monitor.PulseAll(_sync);
            }
        }

        /// <summary>Closes the stream; a Read blocked in another thread throws IOException.</summary>
        public void Close()
        {
            lock (_sync)
            {
                _closed = true;
                Monitor.PulseAll(_sync);
            }
        }

        public void Dispose()
        {
            Close();
        }

        private void ThrowIfClosed()
        {
            if (_closed)
            {
                throw new ObjectDisposedException(nameof(HidStream));
            }
        }

        private static void CheckRange(byte[] buffer, int offset, int count)
        {
            if (buffer == null || offset < 0 || count < 0 || count > buffer.Length - offset)
            {
                throw new ArgumentException("The buffer range is invalid.");
            }
        }
    }
}
