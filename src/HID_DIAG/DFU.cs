using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace HID_DIAG
{
    /// <summary>
    /// What a firmware upgrade needs on the PC side: the STMicroelectronics DfuSe library files
    /// beside the program, and the firmware image as text.
    /// </summary>
    static class DFU
    {
        static readonly string[] _libraries = { "STDFU.dll", "STTubeDevice30.dll" };

        /// <summary>
        /// True when every DFU library file stands beside the program; otherwise names the missing
        /// ones and returns false.
        /// </summary>
        public static bool CheckLibraries()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            string[] missing = _libraries.Where(name => !File.Exists(Path.Combine(folder, name))).ToArray();
            if (missing.Length == 0)
                return true;

            Program.ShowError("Brak bibliotek DFU potrzebnych do aktualizacji: " + string.Join(", ", missing));
            return false;
        }

        /// <summary>
        /// Writes the bytes of an Intel HEX file into a text file as hex, 16 bytes a line.
        /// </summary>
        public static void DFUHexToTxt(string inName, string outName)
        {
            if (!File.Exists(inName))
            {
                Program.ShowError("Plik nie istnieje: " + inName);
                return;
            }

            List<string> hexLines = File.ReadAllLines(inName).ToList();
            List<byte> bytes = new List<byte>();
            if (!FileParse.HexToBin(ref hexLines, ref bytes))
            {
                Program.ShowError("Otwarcie pliku nie powiodlo sie: " + inName);
                return;
            }

            StringBuilder text = new StringBuilder();
            for (int i = 0; i < bytes.Count; i += 16)
                text.AppendLine(string.Join(" ", bytes.GetRange(i, Math.Min(16, bytes.Count - i)).Select(b => b.ToString("X2"))));
            File.WriteAllText(outName, text.ToString());
        }
    }
}
