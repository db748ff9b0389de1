// Stand-in for HidSharp, written for this project: no USB, a simulated NorlaRia programmer:
// one process-wide device holding the chips, one protocol session per open stream.
using System;
using System.Collections.Generic;

namespace HidSharp
{
    /// <summary>The simulated device: one memory per (type, symbol), erased at start, kept process-wide.</summary>
    internal sealed class SimulatedProgrammer
    {
        internal const int VendorId = 0x0483;
        internal const int ProductId = 0x5750;
        internal static readonly SimulatedProgrammer Shared = new SimulatedProgrammer();

        private readonly object _sync = new object();
        private readonly Dictionary<int, int> _sizes = new Dictionary<int, int>();
        private readonly Dictionary<int, byte[]> _memories = new Dictionary<int, byte[]>();

        /// <summary>The chip supply last set by command 0xF1, in tenths of a volt; 0 is off.</summary>
        internal volatile byte Supply;

        private SimulatedProgrammer()
        {
            // Type 0x11 EEPROM
            AddSizes(0x11, 128, 0x02, 0x20, 0x40, 0x41);
            AddSizes(0x11, 256, 0x03, 0x21, 0x42, 0x43);
            AddSizes(0x11, 512, 0x04, 0x22, 0x44, 0x45);
            AddSizes(0x11, 1024, 0x05, 0x23, 0x46, 0x47);
            AddSizes(0x11, 2048, 0x06, 0x24, 0x48, 0x49);
            AddSizes(0x11, 4096, 0x07, 0x25);
            AddSizes(0x11, 8192, 0x08, 0x26);
            AddSizes(0x11, 16384, 0x09, 0x27);
            AddSizes(0x11, 32768, 0x0A, 0x28);
            AddSizes(0x11, 65536, 0x0B, 0x29);
            AddSizes(0x11, 131072, 0x0C, 0x0D, 0x0E, 0x2A);
            // Type 0x12 FLASH
            AddSizes(0x12, 65536, 0x01, 0x02);
            AddSizes(0x12, 131072, 0x03, 0x04);
            AddSizes(0x12, 262144, 0x05, 0x06);
            AddSizes(0x12, 524288, 0x07, 0x08);
            AddSizes(0x12, 1048576, 0x09, 0x0A);
            AddSizes(0x12, 2097152, 0x0B, 0x0C);
            AddSizes(0x12, 4194304, 0x0D);
            // Type 0x13 FRAM
            AddSizes(0x13, 512, 0x01, 0x10);
            AddSizes(0x13, 2048, 0x02, 0x11);
            AddSizes(0x13, 4096, 0x03);
            AddSizes(0x13, 8192, 0x04, 0x12);
            AddSizes(0x13, 16384, 0x07, 0x15);
            AddSizes(0x13, 32768, 0x05, 0x08, 0x13, 0x16);
            AddSizes(0x13, 65536, 0x09, 0x14, 0x17);
            AddSizes(0x13, 131072, 0x18);
            AddSizes(0x13, 262144, 0x19);
            // Type 0x14 generic flash
            AddSizes(0x14, 65536, 0x01);
            AddSizes(0x14, 131072, 0x02);
            AddSizes(0x14, 262144, 0x03);
            AddSizes(0x14, 524288, 0x04);
            AddSizes(0x14, 1048576, 0x05);
            AddSizes(0x14, 2097152, 0x06);
            AddSizes(0x14, 4194304, 0x07);
        }

        /// <summary>The chip's memory (created erased on first use), or null for an unknown chip.</summary>
        internal byte[] GetMemory(int type, int symbol)
        {
            int key = (type << 8) | symbol;
            lock (_sync)
            {
                byte[] memory;
                int size;
                if (!_memories.TryGetValue(key, out memory) && _sizes.TryGetValue(key, out size))
                {
                    memory = new byte[size];
                    Erase(memory);
                    _memories.Add(key, memory);
                }
                return memory;
            }
        }

        internal void Erase(byte[] memory)
        {
            lock (_sync)
            {
                for (int i = 0; i < memory.Length; i++)
                {
                    memory[i] = 0xFF;
                }
            }
        }

        /// <summary>Copies up to count bytes between a chip and a report, under the device lock.</summary>
        internal void Copy(byte[] source, int sourceOffset, byte[] target, int targetOffset, int count)
        {
            lock (_sync) { Buffer.BlockCopy(source, sourceOffset, target, targetOffset, count); }
        }

        private void AddSizes(int type, int size, params int[] symbols)
        {
            foreach (int symbol in symbols)
            {
                _sizes.Add((type << 8) | symbol, size);
            }
        }
    }

    /// <summary>The protocol state of one stream; the owning HidStream serializes every call.</summary>
    internal sealed class ProgrammerSession
    {
        internal const int ReportLength = 33;
        private const int DataLength = 32;
        private const byte CommandReport = 0x01, StatusReport = 0x02, DataReport = 0x03, VersionReport = 0x04;

        private readonly SimulatedProgrammer _device;
        private readonly Queue<byte[]> _input = new Queue<byte[]>();
        private byte[] _dump;        // chip being read, its data reports made one per Read
        private int _dumpOffset;
        private byte[] _write;       // chip being written by data reports
        private int _writeOffset;

        internal ProgrammerSession(SimulatedProgrammer device)
        {
            _device = device;
        }

        internal void HandleOutput(byte[] report)
        {
            if (report[0] == DataReport)
            {
                StoreData(report);
                return;
            }
            if (report[0] != CommandReport)
            {
                return;
            }
            int command = report[1];
            switch (command)
            {
                case 0xF3:
                    _input.Enqueue(MakeReport(VersionReport, 1, 2, 1));
                    return;
                case 0xF5: // stop: a running dump answers 0xB2 next, a write ends
                    _dumpOffset = int.MaxValue;
                    _write = null;
                    return;
                case 0xB1:
                    _writeOffset = 0;
                    return;
                case 0xB2:
                    _write = null;
                    return;
                case 0xF1:
                    _device.Supply = report[2];
                    return;
                case 0xF2: // bus and bootloader jump: nothing to simulate
                case 0xF4:
                    return;
            }
            // Read 0x11..0x14, write 0x21..0x24, erase 0x31..0x34; the low nibble picks the memory type.
            int action = command & 0xF0;
            byte[] memory = action >= 0x10 && action <= 0x30
                ? _device.GetMemory(0x10 | (command & 0x0F), report[2])
                : null;
            if (memory == null)
            {
                return;
            }
            switch (action)
            {
                case 0x10:
                    _input.Enqueue(MakeReport(CommandReport, 0xB1));
                    _dump = memory;
                    _dumpOffset = 0;
                    break;
                case 0x20:
                    _write = memory;
                    _writeOffset = 0;
                    break;
                case 0x30:
                    _device.Erase(memory);
                    _input.Enqueue(MakeReport(StatusReport, 0x11));
                    break;
            }
        }

        /// <summary>Queued answers come first; otherwise the next report of a running dump.</summary>
        internal bool TryTakeInput(out byte[] report)
        {
            if (_input.Count > 0)
            {
                report = _input.Dequeue();
                return true;
            }
            if (_dump == null)
            {
                report = null;
                return false;
            }
            if (_dumpOffset >= _dump.Length)
            {
                _dump = null;
                report = MakeReport(CommandReport, 0xB2);
                return true;
            }
            report = MakeReport(DataReport);
            _device.Copy(_dump, _dumpOffset, report, 1, Math.Min(DataLength, _dump.Length - _dumpOffset));
            _dumpOffset += DataLength;
            return true;
        }

        private void StoreData(byte[] report)
        {
            int count = _write == null ? 0 : Math.Min(DataLength, _write.Length - _writeOffset);
            if (count > 0)
            {
                _device.Copy(report, 1, _write, _writeOffset, count);
            }
            _writeOffset += DataLength;
        }

        private static byte[] MakeReport(byte type, params byte[] payload)
        {
            byte[] report = new byte[ReportLength];
            report[0] = type;
            Buffer.BlockCopy(payload, 0, report, 1, payload.Length);
            return report;
        }
    }
}
